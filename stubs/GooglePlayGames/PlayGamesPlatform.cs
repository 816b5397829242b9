// Stand-in for the Google Play Games plug-in (GooglePlayGames): the platform that Activate makes Social.Active.
// It signs the local player in and keeps achievements and scores in memory (UnityEngine.SocialPlatforms.Local).
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : Local
    {
        private static PlayGamesPlatform _instance;
        private string _defaultLeaderboard;

        /// <summary>
        /// Prints the plug-in's own notices.
        /// </summary>
        public static bool DebugLogEnabled { get; set; }

        /// <summary>
        /// Makes the platform once; later calls keep it (and the player's achievements and scores).
        /// </summary>
        public static void InitializeInstance(PlayGamesClientConfiguration configuration)
        {
            if (_instance != null)
            {
                if (DebugLogEnabled) Debug.LogWarning("PlayGamesPlatform already initialized. Ignoring this call.");
                return;
            }

            // The configuration is ignored here; the plug-in builds its client from it.
            _instance = new PlayGamesPlatform();
        }

        /// <summary>
        /// Makes the platform Social.Active.
        /// </summary>
        public static PlayGamesPlatform Activate()
        {
            Social.Active = _instance ?? (_instance = new PlayGamesPlatform());
            return _instance;
        }

        public void SignOut()
        {
            _localUser.authenticated = false;
            Print("signed out");
        }

        /// <summary>
        /// The leaderboard that ShowLeaderboardUI shows.
        /// </summary>
        public void SetDefaultLeaderboardForUI(string leaderboardId)
        {
            _defaultLeaderboard = leaderboardId;
        }

        public override void ShowLeaderboardUI()
        {
            if (_defaultLeaderboard == null)
            {
                base.ShowLeaderboardUI();
                return;
            }

            Print("leaderboard UI: " + Leaderboard(_defaultLeaderboard));
        }
    }
}
