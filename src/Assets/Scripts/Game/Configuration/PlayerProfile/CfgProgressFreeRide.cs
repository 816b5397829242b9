/*
 * Holds one counter, saved as attribute pl of element frd.
 */
using System;
using System.Xml.Serialization;

namespace CarParkingGame.Game.Configuration.PlayerProfile
{
    [Serializable]
    public class CfgProgressFreeRide
    {
        [XmlAttribute("pl")] public int Played;
    }
}
