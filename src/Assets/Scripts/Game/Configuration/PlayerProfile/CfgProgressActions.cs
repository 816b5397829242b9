/*
 * Stores two boolean flags, saved as attributes a1 and a2 of the profile's act element.
 */
using System;
using System.Xml.Serialization;

namespace CarParkingGame.Game.Configuration.PlayerProfile
{
    [Serializable]
    public class CfgProgressActions
    {
        [XmlAttribute("a1")]
        public bool HideSpecialOfferBasic;

        [XmlAttribute("a2")]
        public bool HideSpecialOfferTestedCar;
    }
}
