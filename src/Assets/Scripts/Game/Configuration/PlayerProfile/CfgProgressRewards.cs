/*
 * Holds two reward counters, saved as attributes col and car of element rew.
 */
using System;
using System.Xml.Serialization;

namespace CarParkingGame.Game.Configuration.PlayerProfile
{
    [Serializable]
    public class CfgProgressRewards
    {
        [XmlAttribute("col")] public int Collected;
        [XmlAttribute("car")] public int Cars;
    }
}
