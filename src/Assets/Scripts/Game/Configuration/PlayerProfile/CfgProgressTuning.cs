/*
 * Holds four tuning counters saved as attributes. Overall is their sum, computed on each read and
 * never saved, so 2, 1, 3 and 0 give 6.
 */
using System;
using System.Xml.Serialization;

namespace CarParkingGame.Game.Configuration.PlayerProfile
{
    [Serializable]
    public class CfgProgressTuning
    {
        [XmlAttribute("s")] public int Speed;
        [XmlAttribute("a")] public int Acceleration;
        [XmlAttribute("b")] public int Brakes;
        [XmlAttribute("t")] public int Turning;

        [XmlIgnore]
        public int Overall
        {
            get { return Speed + Acceleration + Brakes + Turning; }
        }
    }
}
