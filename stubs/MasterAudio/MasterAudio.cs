// Stand-in for the Master Audio plug-in (DarkTonic.MasterAudio): keeps its volumes and prints each sound and
// playlist it plays.
using UnityEngine;

namespace DarkTonic.MasterAudio
{
    /// <summary>
    /// Plays no audio, unlike the Master Audio plug-in: each sound or playlist only prints a line,
    /// marked when muted.
    /// </summary>
    public class PlaySoundResult
    {
    }

    public class MasterAudio : MonoBehaviour
    {
        private static bool _muted;

        public static float MasterVolumeLevel { get; set; } = 1f;

        public static float PlaylistMasterVolume { get; set; } = 1f;

        public static void MuteEverything()
        {
            _muted = true;
        }

        public static void UnmuteEverything()
        {
            _muted = false;
        }

        public static PlaySoundResult PlaySound(string sType)
        {
            Print("sound " + sType + " at volume " + MasterVolumeLevel);
            return new PlaySoundResult();
        }

        public static void StartPlaylist(string playlistName)
        {
            Print("playlist " + playlistName + " at volume " + PlaylistMasterVolume);
        }

        public static void StopAllPlaylists()
        {
            Print("playlists stopped");
        }

        private static void Print(string line)
        {
            Debug.Log("MasterAudio: " + line + (_muted ? " (muted)" : string.Empty));
        }
    }
}
