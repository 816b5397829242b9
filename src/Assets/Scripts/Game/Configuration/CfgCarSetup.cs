/*
 * Describes one car as a Unity asset: its id, its price in two currencies, default customization
 * ids, assist flags, drive type, per-level upgrade tables and stat arrays. The speed, acceleration
 * and brakes tables carry two values per level, while the turning table carries one.
 */
using System;
using UnityEngine;

namespace CarParkingGame.Game.Configuration
{
    [CreateAssetMenu(menuName = "Norsatia/Config/Car Setup", fileName = "CarSetup_Nr")]
    public class CfgCarSetup : ScriptableObject
    {
        public enum DriveType
        {
            Front,
            Rear,
            AllWheels
        }

        /// <summary>
        /// One upgrade level: its cost in each currency and the value it applies.
        /// </summary>
        [Serializable]
        public class CfgCarSetupUpgrade
        {
            public int CostCur1;
            public int CostCur2;
            public int Value;
        }

        [Serializable]
        public class CfgCarSetupUpgradeTwoValues : CfgCarSetupUpgrade
        {
            public int Value2;
        }

        public int Id;
        public bool IsActive;
        public int CostCur1;
        public int CostCur2;
        public bool IsDayByDayReward;
        public int DefaultWindowsId;
        public int DefaultColorId;
        public int DefaultRimsId;

        public bool HasTc, HasAbs, HasEsp;
        public DriveType Drive;

        public CfgCarSetupUpgradeTwoValues[] UpgradeSpeed;
        public CfgCarSetupUpgradeTwoValues[] UpgradeAcceleration;
        public CfgCarSetupUpgradeTwoValues[] UpgradeBrakes;
        public CfgCarSetupUpgrade[] UpgradeTurning;
      
        public byte[] StatsSpeed;
        public byte[] StatsAcceleration;
        public byte[] StatsBrakes;
        public byte[] StatsTurning;

        public int GetMaxUpgradeLevel()
        {
            // Subtracts one per table, so tables of 5, 5, 5 and 4 entries give 19 - 4 = 15. Every
            // table must be assigned or this throws.
            return UpgradeSpeed.Length + UpgradeAcceleration.Length + UpgradeBrakes.Length + UpgradeTurning.Length - 4;
        }
    }
}
