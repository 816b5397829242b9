// Stand-in for the game's ad network: prints banners and shows every fullscreen ad and rewarded video as watched.
using System;
using UnityEngine;

namespace CarParkingGame.Game
{
    public class AdsManager
    {
        public enum VideoZoneType
        {
            Refuel,
            Currency
        }

        public static AdsManager Instance { get; } = new AdsManager();

        public static void Initialize()
        {
            Print("initialized");
        }

        public void ShowBanner(Action<bool> callback = null)
        {
            Print("banner shown");
            if (callback != null) callback(true);
        }

        public void HideBanner()
        {
            Print("banner hidden");
        }

        /// <summary>
        /// The callback gets true: the ad was watched.
        /// </summary>
        public void ShowFullscreen(Action<bool> callback)
        {
            Print("fullscreen ad watched");
            if (callback != null) callback(true);
        }

        /// <summary>
        /// The callback gets true: the video was watched to its end.
        /// </summary>
        public void ShowRewardedVideo(Action<bool> callback, VideoZoneType zone)
        {
            Print("rewarded video " + zone + " watched");
            if (callback != null) callback(true);
        }

        public bool IsRewardedVideoAvailable(VideoZoneType zone)
        {
            return true;
        }

        private static void Print(string line)
        {
            Debug.Log("Ads: " + line);
        }
    }
}
