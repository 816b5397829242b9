/*
 * Runs the startup sequence once in the menu scene. It checks the game version with the server,
 * loads the profile, initializes the UI, ads and audio, and then shows either the main menu or the
 * new-version screen. The coroutine waits on server status and UI flags between steps, and later
 * steps rely on that order.
 */
using CarParkingGame.Game.Configuration;
using CarParkingGame.Interface;
using CarParkingGame.UiSolution.Interface;
using System.Collections;
using UnityEngine;

namespace CarParkingGame.Game.Scenes
{
    /// <summary>
    /// Manager for the menu scene.
    /// </summary>
    public class MenuSceneManager : AbstractSceneManager
    {
        // Whether the game version is accepted by the server.
        private bool _correctVersion;

        /// <summary>
        /// All initializations that are needed during the start.
        /// </summary>
        private IEnumerator Start()
        {
            DontDestroyOnLoad(gameObject);

            // The callback records whether the server accepts this version; the result is read
            // only at the end of Start.
            GameConfig.LoadGameVersionInfo(b =>
            {
                _correctVersion = b;
                if (Debug.isDebugBuild) Debug.Log("Correct version " + b);
            });
            yield return new WaitUntil(() => GameConfig.Instance.Server.ServerVersionStatus == CfgServer.ServerDataStatusType.Loaded);
            // The profile is loaded only after the version status has loaded, and its run counter
            // is raised once per start.
            GameConfig.LoadProfile();
            GameConfig.Instance.Profile.Progress.Other.Run++;
            GameConfig.LoadServerData(null);
            // Restores the Google Play sign-in when the saved profile says the player was signed
            // in.
            if (GameConfig.Instance.Profile.Settings.Social.SignedIn)
            {
                SocialManager.Instance.SignIn();
            }
            
            // UI parent initialize (must be the first)
            var ui = GetComponent<UisManager>();
            StartCoroutine(ui.Initialize());
            yield return new WaitUntil(() => UisManager.IsInitialized);

            // These windows require the UI to be initialized first.
            UisManager.Get<SettingsWindow>().SetResolution(GameConfig.Instance.Profile.Settings.Graphics.Resolution);
            UisManager.Get<AchievementsWindow>().Initialize();

            yield return new WaitUntil(() => GameConfig.Instance.Server.ServerDataStatus == CfgServer.ServerDataStatusType.Loaded);
            // UpdateProfile runs only after the server data has loaded.
            GameConfig.Instance.UpdateProfile();

            AdsManager.Initialize();
            AudioManager.SetAudioVolume(GameConfig.Instance.Profile.Settings.Sound.Sound);
            AudioManager.SetMusicVolume(GameConfig.Instance.Profile.Settings.Sound.Music);
            AudioManager.StartPlaylist(AudioManager.Playlists.Menu);

            if (_correctVersion)
            {
                GameManager.ReadyToGo = true;
                UisManager.Show<MainMenuScreen>();
            }
            else
            {
                UisManager.Show<NewVersionScreen>();
            }
            // Removes only this component; the GameObject stays alive across scenes.
            Destroy(this);
        }
    }
}
