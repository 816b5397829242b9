/*
 * Holds the daily reward state saved in the player profile: two car unlock flags, the last claim
 * time and a day counter.
 */
using System;
using System.Xml.Serialization;
using UnityEngine;

namespace CarParkingGame.Game.Configuration.PlayerProfile
{
    [Serializable]
    public class CfgDayByDay
    {
        /// <summary>
        /// Static, so it is not saved with the profile.
        /// </summary>
        public static int DaysToUnlockCar = 30;

        [XmlElement("dcu")]
        public bool CarUnlocked;

        [XmlElement("cutw")]
        public bool CarUnlockedThisWeek;

        [XmlElement("lgs")]
        public DateTime LastClaimedReward;

        [XmlIgnore]
        private int _daysCountReadOnly;

        [SerializeField]
        private string _daysCount = string.Empty;

        [XmlIgnore]
        public int DaysCountReadOnly
        {
            get         { return _daysCountReadOnly;                           }
        }

        [XmlAttribute("dc")]
        public int DaysCount
        {
            get         { return _daysCount.RemovePrePostFix();          }
            set         { _daysCount = Extensions.PrePostfix(value); _daysCountReadOnly = value; }
        }
    }
}
