// Stand-in for the game's analytics: prints the screens and events it is given.
using UnityEngine;

namespace CarParkingGame.Game
{
    public static class AnalyticsManager
    {
        public const string CategoryAds = "Ads";
        public const string CategoryDayByDay = "DayByDay";
        public const string CategoryFreeRide = "FreeRide";
        public const string CategoryIap = "Iap";
        public const string CategoryTestDrive = "TestDrive";
        public const string CategoryTimeAttack = "TimeAttack";

        public static void LogScreen(string screenName)
        {
            Debug.Log("Analytics: screen " + screenName);
        }

        public static void LogEvent(string category, string action, string label, long value = 1)
        {
            Debug.Log(string.Format("Analytics: event {0} / {1} / {2} / {3}", category, action, label, value));
        }
    }
}
