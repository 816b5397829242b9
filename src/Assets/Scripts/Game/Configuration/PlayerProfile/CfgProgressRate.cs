/*
 * Holds the rate section's counters and flags. Run starts at 1 and Parked at 15, and XML loading
 * keeps these defaults when an attribute is missing.
 */
using System;
using System.Xml.Serialization;

namespace CarParkingGame.Game.Configuration.PlayerProfile
{
    [Serializable]
    public class CfgProgressRate
    {
        [XmlAttribute("a")] public int Later;
        [XmlAttribute("d")] public bool Rated;
        [XmlAttribute("l")] public bool Liked;
        [XmlAttribute("r")] public int Run = 1;
        [XmlAttribute("p")] public int Parked = 15;
    }
}
