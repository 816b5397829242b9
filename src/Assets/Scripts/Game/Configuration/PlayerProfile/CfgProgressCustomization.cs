/*
 * Counts window, color, rim and plate customizations as four int attributes of the profile's cus
 * element.
 */
using System;
using System.Xml.Serialization;

namespace CarParkingGame.Game.Configuration.PlayerProfile
{
    [Serializable]
    public class CfgProgressCustomization
    {
        [XmlAttribute("w")] public int Windows;
        [XmlAttribute("c")] public int Colors;
        [XmlAttribute("r")] public int Rims;
        [XmlAttribute("p")] public int Plates;
    }
}
