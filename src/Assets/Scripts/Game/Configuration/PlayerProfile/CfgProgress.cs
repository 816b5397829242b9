/*
 * Groups the player's progress counters into short-named XML elements and holds the unlocked and
 * unclaimed achievement ids. The id lists are ignored by XML. CfgProfile.BeforeSerialization joins
 * them into the two comma-separated strings, and AfterDeserialization splits them back.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CarParkingGame.Game.Configuration.PlayerProfile
{
    [Serializable]
    public class CfgProgress
    {
        [XmlElement("cur")] public CfgProgressCurrency Currency = new CfgProgressCurrency();
        [XmlElement("cus")] public CfgProgressCustomization Customization = new CfgProgressCustomization();
        [XmlElement("tun")] public CfgProgressTuning Tuning = new CfgProgressTuning();
        [XmlElement("tat")] public CfgProgressTimeAttack TimeAttack = new CfgProgressTimeAttack();
        [XmlElement("frd")] public CfgProgressFreeRide FreeRide = new CfgProgressFreeRide();
        [XmlElement("oth")] public CfgProgressOther Other = new CfgProgressOther();
        [XmlElement("rat")] public CfgProgressRate Rate = new CfgProgressRate();
        [XmlElement("rew")] public CfgProgressRewards Rewards=new CfgProgressRewards();
        [XmlElement("act")] public CfgProgressActions Actions = new CfgProgressActions();

        /// <summary>
        /// Holds the joined ids only as of the last BeforeSerialization call; later changes to the
        /// lists are not reflected until it runs again.
        /// </summary>
        [XmlElement("ulach")]
        public string XmlUnlockedAchievements = string.Empty;

        [XmlElement("ucach")]
        public string XmlUnclaimedAchievements = string.Empty;

        [XmlIgnore] public List<string> UnlockedAchievements = new List<string>();
        [XmlIgnore] public List<string> UnclaimedAchievements = new List<string>();
    }
}
