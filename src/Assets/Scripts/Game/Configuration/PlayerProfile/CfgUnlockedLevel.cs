/*
 * Records one level result for a car, stage and level, with its trophy, time value, score, and
 * success, crash and too slow counts.
 */
using System;
using System.Xml.Serialization;

namespace CarParkingGame.Game.Configuration.PlayerProfile
{
    [Serializable]
    public class CfgUnlockedLevel
    {
        /// <summary>
        /// Ids are bytes, so each fits 0 to 255.
        /// </summary>
        [XmlAttribute("cid")] public byte CarId;
        [XmlAttribute("sid")] public byte StageId;
        [XmlAttribute("lid")] public byte LevelId;
        [XmlAttribute("tid")] public byte TrophyId;
        [XmlAttribute("timev")] public int TimeValMs;
        [XmlAttribute("scr")] public int Score;
        [XmlAttribute("tpl")] public int TimesSucceed;
        [XmlAttribute("tp2")] public int TimesCrashed;
        [XmlAttribute("tp3")] public int TimesTooSlow;

        /// <summary>
        /// Required by XmlSerializer.
        /// </summary>
        public CfgUnlockedLevel() { }

        public CfgUnlockedLevel(byte carId, byte stageId, byte levelId, byte trophyId, int timeValMs, int score)
        {
            CarId = carId;
            StageId = stageId;
            LevelId = levelId;
            TrophyId = trophyId;
            TimeValMs = timeValMs;
            Score = score;
        }

        /// <summary>
        /// Leaves trophy, time, score and all counts at zero.
        /// </summary>
        public CfgUnlockedLevel(byte carId, byte stageId, byte levelId)
        {
            CarId = carId;
            StageId = stageId;
            LevelId = levelId;
        }
    }
}
