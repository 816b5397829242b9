// Stand-in for Unity's Application, Debug, Input, Screen and WWW (UnityEngine): the player's environment.
using System;
using System.Globalization;
using System.IO;
using System.Net.Http;

namespace UnityEngine
{
    public enum RuntimePlatform { OSXPlayer = 1, WindowsPlayer = 2, IPhonePlayer = 8, Android = 11 }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public enum SystemLanguage
    {
        Chinese = 6, English = 10, French = 14, German = 15, Italian = 21, Japanese = 22, Korean = 23, Polish = 27,
        Portuguese = 28, Russian = 30, Spanish = 34, Turkish = 37, ChineseTraditional = 41, Unknown = 42
    }

    public static class Application
    {
        public static string identifier { get { return "com.carparkinggame"; } }

        public static bool isPlaying { get { return true; } }

        /// <summary>
        /// Always Android here, whatever the host; Unity reports the platform actually running.
        /// </summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }

        public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }

        public static int targetFrameRate { get; set; }

        /// <summary>PERSISTENT_DATA_PATH, else ./persistent.</summary>
        public static string persistentDataPath
        {
            get
            {
                var path = Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH");
                path = Path.GetFullPath(string.IsNullOrEmpty(path) ? "persistent" : path);
                Directory.CreateDirectory(path);
                return path;
            }
        }

        /// <summary>The language of the current UI culture.</summary>
        public static SystemLanguage systemLanguage
        {
            get
            {
                var culture = CultureInfo.CurrentUICulture;
                switch (culture.TwoLetterISOLanguageName)
                {
                    case "zh": return culture.Name.Contains("Hant") || culture.Name.EndsWith("HK") || culture.Name.EndsWith("TW") ? SystemLanguage.ChineseTraditional : SystemLanguage.Chinese;
                    case "en": return SystemLanguage.English;
                    case "fr": return SystemLanguage.French;
                    case "de": return SystemLanguage.German;
                    case "it": return SystemLanguage.Italian;
                    case "ja": return SystemLanguage.Japanese;
                    case "ko": return SystemLanguage.Korean;
                    case "pl": return SystemLanguage.Polish;
                    case "pt": return SystemLanguage.Portuguese;
                    case "ru": return SystemLanguage.Russian;
                    case "es": return SystemLanguage.Spanish;
                    case "tr": return SystemLanguage.Turkish;
                    default: return culture.TwoLetterISOLanguageName == "iv" ? SystemLanguage.English : SystemLanguage.Unknown;
                }
            }
        }

        /// <summary>
        /// Only prints the URL; Unity opens it with the system's browser or handler.
        /// </summary>
        public static void OpenURL(string url) { Console.WriteLine("OpenURL: " + url); }

        /// <summary>Sends OnApplicationQuit and ends the loop.</summary>
        public static void Quit() { Engine.Quit(); }
    }

    public static class Debug
    {
        public static bool isDebugBuild { get { return true; } }

        public static void Log(object message) { Console.WriteLine(message); }

        public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }

        public static void LogError(object message) { Console.WriteLine("Error: " + message); }

        public static void LogException(Exception exception) { Console.WriteLine("Exception: " + exception); }
    }

    public enum KeyCode { None = 0, Escape = 27 }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
    }

    public static class Input
    {
        /// <summary>True for Escape in the frame the host pressed back.</summary>
        public static bool GetKeyDown(KeyCode key) { return key == KeyCode.Escape && Engine.BackPressed; }

        /// <summary>
        /// No touch ever arrives in this stub; Unity reports the screen's touches.
        /// </summary>
        public static int touchCount { get { return 0; } }

        public static Touch[] touches { get { return new Touch[0]; } }
    }

    public static class Screen
    {
        public static int width { get; private set; } = 1280;

        public static int height { get; private set; } = 720;

        /// <summary>
        /// The size changes at once here; Unity applies a resolution change only after the current
        /// frame ends.
        /// </summary>
        public static void SetResolution(int w, int h, bool fullscreen)
        {
            width = w;
            height = h;
        }
    }

    /// <summary>Fetches a URL when made: file:// from disk, http(s) over the network.</summary>
    public class WWW : CustomYieldInstruction
    {
        /// <summary>
        /// The download finishes or fails inside the constructor, blocking, so isDone is always
        /// true. Unity's WWW downloads in the background and isDone stays false until the download
        /// ends.
        /// </summary>
        public WWW(string url)
        {
            this.url = url;
            try
            {
                var uri = new Uri(url);
                if (uri.IsFile) bytes = File.ReadAllBytes(uri.LocalPath);
                else
                    using (var client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) })
                        bytes = client.GetByteArrayAsync(uri).GetAwaiter().GetResult();
            }
            catch (Exception e)
            {
                error = e.Message;
                bytes = new byte[0];
            }
        }

        public string url { get; private set; }

        public byte[] bytes { get; private set; }

        public string error { get; private set; }

        public string text { get { return System.Text.Encoding.UTF8.GetString(bytes); } }

        public bool isDone { get { return true; } }

        public override bool keepWaiting { get { return false; } }
    }
}
