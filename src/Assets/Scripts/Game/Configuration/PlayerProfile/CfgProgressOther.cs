/*
 * Holds four running totals (cones hit, score, distance and run), saved as int attributes of
 * element oth.
 */
using System;
using System.Xml.Serialization;

namespace CarParkingGame.Game.Configuration.PlayerProfile
{
    [Serializable]
    public class CfgProgressOther
    {
        [XmlAttribute("ch")] public int ConesHit;
        [XmlAttribute("sc")] public int Score;
        [XmlAttribute("dist")] public int Distance;
        [XmlAttribute("run")] public int Run;
    }
}
