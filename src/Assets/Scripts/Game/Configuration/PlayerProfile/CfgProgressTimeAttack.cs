/*
 * Counts time attack plays along with parked, crashed, too slow and pay-and-go totals, saved as
 * five int attributes.
 */
using System;
using System.Xml.Serialization;

namespace CarParkingGame.Game.Configuration.PlayerProfile
{
    [Serializable]
    public class CfgProgressTimeAttack
    {
        [XmlAttribute("pl")] public int Played;
        [XmlAttribute("pa")] public int Parked;
        [XmlAttribute("cr")] public int Crashed;
        [XmlAttribute("ts")] public int TooSlow;
        [XmlAttribute("pg")] public int PayAndGo;
    }
}
