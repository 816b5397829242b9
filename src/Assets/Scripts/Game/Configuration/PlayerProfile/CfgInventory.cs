/*
 * Stores the player's two currency balances, fuel, level and experience for the saved profile.
 * Each value is kept as a string made by Extensions.PrePostfix and decoded by RemovePrePostFix
 * whenever its public property is read. The setter also copies the plain number into a ReadOnly
 * field that XML ignores. The experience needed for the next level is derived from the level and
 * cached per level.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine;

namespace CarParkingGame.Game.Configuration.PlayerProfile
{
    [Serializable]
    public class CfgInventory
    {
        private const int PointsBase = 800;
        private const int PointsPerLevel = 50;
        private const int PointsExtraPerLevel = 3;

        /// <summary>
        /// Maps a level to the experience needed to leave it; it is filled lazily by
        /// CalculateXpToLevelUp and never cleared.
        /// </summary>
        private readonly Dictionary<int, int> _xpToLevelCache = new Dictionary<int, int>();

        [XmlIgnore]
        private ulong _cur1ReadOnly;

        [XmlIgnore]
        private ulong _cur2ReadOnly;

        [XmlIgnore]
        private int _fuelReadOnly;

        [XmlIgnore]
        private int _lvlReadOnly;

        [XmlIgnore]
        private int _xpReadOnly;

        [SerializeField]
        private string  _cur1       = string.Empty;

        [SerializeField]
        private string  _cur2       = string.Empty;

        [SerializeField]
        private string  _fuel       = string.Empty;

        [SerializeField]
        private string  _lvl        = string.Empty;

        [SerializeField]
        private string  _xp         = string.Empty;

        public static int MaxFuel           { get { return 10; } }
        /// <summary>
        /// Reads the inventory of the profile reached through GameConfig.Instance, not of any other
        /// instance of this class.
        /// </summary>
        public static int NextLevelXp       { get { return GameConfig.Instance.Profile.Inventory.CalculateXpToLevelUp(); } }

        [XmlIgnore]
        public ulong Currency1ReadOnly
        {
            get         { return _cur1ReadOnly;                              }
        }

        [XmlIgnore]
        public ulong Currency2ReadOnly
        {
            get         { return _cur2ReadOnly;                              }
        }

        [XmlIgnore]
        public int FuelReadOnly
        {
            get         { return _fuelReadOnly;                              }
        }

        [XmlIgnore]
        public int LevelReadOnly
        {
            get         { return _lvlReadOnly;                               }
        }

        [XmlIgnore]
        public int ExperienceReadOnly
        {
            get         { return _xpReadOnly;                                }
        }

        /// <summary>
        /// XmlSerializer writes these public properties as attributes because the backing strings
        /// are private. On load it assigns through the setter, which also fills the ReadOnly copy.
        /// </summary>
        [XmlAttribute("c1")]
        public ulong Currency1
        {
            get         { return _cur1.RemovePrePostFixUlong(); }
            set         { _cur1 = Extensions.PrePostfix(value); _cur1ReadOnly = value; }
        }

        [XmlAttribute("c2")]
        public ulong Currency2
        {
            get         { return _cur2.RemovePrePostFixUlong(); }
            set         { _cur2 = Extensions.PrePostfix(value); _cur2ReadOnly = value; }
        }

        [XmlAttribute("f")]
        public int Fuel
        {
            get         { return _fuel.RemovePrePostFix();                   }
            set         { _fuel = Extensions.PrePostfix(value); _fuelReadOnly = value; }
        }

        [XmlAttribute("lvl")]
        public int Level
        {
            get         { return _lvl.RemovePrePostFix();                    }
            set         { _lvl = Extensions.PrePostfix(value); _lvlReadOnly = value; }
        }

        [XmlAttribute("xp")]
        public int Experience
        {
            get         { return _xp.RemovePrePostFix();                     }
            set         { _xp = Extensions.PrePostfix(value);  _xpReadOnly = value; }
        }

        protected int CalculateXpToLevelUp()
        {
            if (!_xpToLevelCache.ContainsKey(LevelReadOnly))
            {
                _xpToLevelCache.Add(LevelReadOnly, PointsBase);

                // Adds 50*i + 3*i*i for each i from 1 to the level. Level 0 stays at 800, level 1
                // gives 800 + 53 = 853, and level 2 gives 853 + 112 = 965.
                for (int i = 1; i <= LevelReadOnly; i++)
                {
                    _xpToLevelCache[LevelReadOnly] += PointsPerLevel * i + (i * i) * PointsExtraPerLevel;
                }
            }

            return _xpToLevelCache[LevelReadOnly];
        }
    }
}
