/*
 * Holds one boolean flag, saved as element f1 in the profile.
 */
using System;
using System.Xml.Serialization;

namespace CarParkingGame.Game.Configuration.PlayerProfile
{
    [Serializable]
    public class CfgFixes
    {
        [XmlElement("f1")] public bool Fix1;
    }
}
