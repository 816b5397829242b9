/*
 * Wraps MasterAudio behind static calls for one-shot sounds, global mute, master volume and
 * background music. Sound and playlist names come from the nested string tables and are passed to
 * MasterAudio unchanged. Music state lives in two static fields shared by SetMusicVolume,
 * StartPlaylist and StopPlaylist. One is the last requested playlist name and the other is whether
 * this class believes music is playing. Together they let a music volume raised from zero resume
 * the remembered playlist.
 */
using DarkTonic.MasterAudio;

namespace CarParkingGame.Game
{
    public static class AudioManager
    {
        /// <summary>
        /// Names passed to MasterAudio.PlaySound, either directly or through PlaySound(string).
        /// </summary>
        public static class Sounds
        {
            public static string Achievement           = "achievement"           ;
            public static string ButtonClick           = "button_click"          ;
            public static string ButtonClickError      = "button_click_error"    ;
            public static string Currency1             = "currency1_sound"       ;
            public static string Currency2             = "currency2_sound"       ;
            public static string CustomRims            = "custom_rims"           ;
            public static string CustomPlates          = "custom_lplates"        ;
            public static string CustomRepaint         = "custom_repaint"        ;
            public static string ParkSuccess           = "park_success"          ;
            public static string TaBeep1               = "ta_beep1"              ;
            public static string TaBeep2               = "ta_beep2"              ;
            public static string WindowLevelUp         = "window_level_up"       ;
        }

        public static class Playlists
        {
            public static string Menu         = "menu_playlist";
            public static string Game         = "game_playlist";
        }

        /// <summary>
        /// Last name accepted by StartPlaylist, kept even when music volume is zero so
        /// SetMusicVolume can start it later.
        /// </summary>
        private static string _currentPlaylistName;
        /// <summary>
        /// Set only by StartPlaylist when it actually starts a playlist and cleared by
        /// StopPlaylist; MasterAudio's own playlist state is never consulted.
        /// </summary>
        private static bool _isMusicPlaying;

        public static void Mute(bool mute)
        {
            if (mute)
            {
                MasterAudio.MuteEverything();
            }
            else
            {
                MasterAudio.UnmuteEverything();
            }
        }

        public static void PlayButtonClick()
        {
            MasterAudio.PlaySound(Sounds.ButtonClick);
        }

        public static void PlayButtonClickError()
        {
            MasterAudio.PlaySound(Sounds.ButtonClickError);
        }

        public static void PlaySound(string name)
        {
            MasterAudio.PlaySound(name);
        }

        public static void SetAudioVolume(float volume)
        {
            MasterAudio.MasterVolumeLevel = volume;
        }

        public static void SetMusicVolume(float volume)
        {
            MasterAudio.PlaylistMasterVolume = volume;

            // An exact comparison, so any positive volume, however small, takes the else branch.
            // Example: StartPlaylist(Playlists.Game) at volume 0 only records the name; a later
            // SetMusicVolume(0.5f) finds no music playing and starts game_playlist.
            if (volume == 0)
            {
                StopPlaylist();
            }
            else if (!_isMusicPlaying)
            {
                StartPlaylist(_currentPlaylistName);
            }
        }

        public static void StartPlaylist(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return;
            }

            // Repeating a call for the playlist already playing does nothing, so the playlist is
            // not restarted.
            if (_currentPlaylistName == name && _isMusicPlaying)
            {
                return;
            }

            _currentPlaylistName = name;

            if (MasterAudio.PlaylistMasterVolume > 0)
            {
                _isMusicPlaying = true;
                MasterAudio.StartPlaylist(name);
            }
        }

        public static void StopPlaylist()
        {
            _isMusicPlaying = false;
            MasterAudio.StopAllPlaylists();
        }
    }
}
