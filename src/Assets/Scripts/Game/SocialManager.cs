/*
 * Wraps Google Play Games sign-in, sign-out, the achievement and leaderboard screens, and score
 * reporting behind one instance that is set in Awake. SignIn activates the Play Games platform and
 * authenticates; its callback saves the result to the profile and raises AuthenticationFinished.
 * The Show methods sign in on demand and then retry through one-shot handlers on that event.
 */
using CarParkingGame.Game.Configuration;
using CarParkingGame.Game.GameProgress;
using CarParkingGame.UiSolution.Binding;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace CarParkingGame.Game
{
    /// <summary>
    /// Social manager.
    /// </summary>
    public class SocialManager : BindableModel
    {
        #region SETTINGS

        /// <summary>
        /// Copied to PlayGamesPlatform.DebugLogEnabled on every SignIn.
        /// </summary>
        [SerializeField] private bool _debugMode;

        #endregion

        /// <summary>
        /// Assigned in Awake, so the most recent instance to wake replaces any earlier one.
        /// </summary>
        public static SocialManager Instance { get; set; }

        /// <summary>
        /// Static, so handlers outlive any one instance; it is raised after every sign-in attempt
        /// and after sign-out.
        /// </summary>
        public static event EventHandler AuthenticationFinished;
        /// <summary>
        /// True from the Authenticate call until its callback runs, which blocks overlapping
        /// sign-ins.
        /// </summary>
        public bool Authenticating { get; private set; }

        public bool Authenticated
        {
            get { return Social.Active.localUser.authenticated; }
        }

        /// <summary>
        /// Leaderboard id used both for the default leaderboard UI and for ReportLeaderboards.
        /// </summary>
        public static string DefaultLeaderboards = "YOUR_LEADERBOARD_ID";

        #region MONO

        private void Awake()
        {
            Instance = this;
        }

        #endregion

        /// <summary>
        /// Sign into the Google Play.
        /// </summary>
        public void SignIn()
        {
            // Check if already authenticated
            if (Authenticated || Authenticating)
            {
                Debug.LogWarning("Ignoring repeated call to Authenticate().");
                return;
            }

            PlayGamesPlatform.DebugLogEnabled = _debugMode;

            PlayGamesClientConfiguration config =
            new PlayGamesClientConfiguration.Builder()
            .Build();

            // The platform is initialized and activated before authenticating, so that
            // Social.localUser refers to Play Games.
            PlayGamesPlatform.InitializeInstance(config);
            PlayGamesPlatform.Activate();

            Authenticating = true;
            Social.localUser.Authenticate((bool success) =>
            {
                Authenticating = false;
                // Saved so that the next start signs in automatically if this attempt succeeded.
                GameConfig.Instance.Profile.Settings.Social.SignedIn = success;
                if (success)
                {
                    ((PlayGamesPlatform)Social.Active).SetDefaultLeaderboardForUI(DefaultLeaderboards);
                    // Achievements are loaded into AchievementsManager only after a successful
                    // sign-in.
                    Social.Active.LoadAchievements(AchievementsManager.LoadAchievementsCallback);
                    if (Debug.isDebugBuild) Debug.Log("Login successful!");
                }
                else
                {
                    Debug.LogWarning("Failed to sign in with Google Play Games.");
                }

                if (AuthenticationFinished != null)
                {
                    AuthenticationFinished(this, new EventArgs());
                }
            });
        }

        /// <summary>
        /// Sign out of the Google Play.
        /// </summary>
        public void SignOut()
        {
            ((PlayGamesPlatform)Social.Active).SignOut();

            GameConfig.Instance.Profile.Settings.Social.SignedIn = false;

            if (AuthenticationFinished != null)
            {
                AuthenticationFinished(this, new EventArgs());
            }
        }

        public void ShowAchievementsUi()
        {
            if (Authenticated)
            {
                Social.ShowAchievementsUI();
            }
            else
            {
                // Subscribes before calling SignIn, so the handler still fires if a sign-in is
                // already in progress and SignIn returns early.
                AuthenticationFinished += ShowAchievementsUiOnAuthenticationFinished;
                SignIn();
            }
        }

        public void ShowLeaderboardsUi()
        {
            if (Authenticated)
            {
                Social.ShowLeaderboardUI();
            }
            else
            {
                AuthenticationFinished += ShowLeaderboardsUiOnAuthenticationFinished;
                SignIn();
            }
        }

        public void ReportLeaderboards(int score)
        {
            if (Authenticated)
            {
                // Scores are not sent when the player is not signed in; the null callback ignores
                // the outcome.
                Social.Active.ReportScore(score, DefaultLeaderboards, null);
            }
        }

        private void ShowLeaderboardsUiOnAuthenticationFinished(object sender, EventArgs eventArgs)
        {
            // Unsubscribes first so the handler runs only once, and reopens the UI only on
            // success, so a failed sign-in does not loop.
            AuthenticationFinished -= ShowLeaderboardsUiOnAuthenticationFinished;
            if (Authenticated)
                ShowLeaderboardsUi();
        }

        private void ShowAchievementsUiOnAuthenticationFinished(object sender, EventArgs eventArgs)
        {
            // Same one-shot pattern as the leaderboard handler, here for the achievements screen.
            AuthenticationFinished -= ShowAchievementsUiOnAuthenticationFinished;
            if (Authenticated)
                ShowAchievementsUi();
        }
    }

}
