/*
 * Counts currency spent, earned and bought, one int per currency and action, saved as short XML
 * attributes; these are ints while the inventory balances are ulong.
 */
using System;
using System.Xml.Serialization;

namespace CarParkingGame.Game.Configuration.PlayerProfile
{
    [Serializable]
    public class CfgProgressCurrency
    {
        [XmlAttribute("c1s")] public int Currency1Spend;
        [XmlAttribute("c2s")] public int Currency2Spend;
        [XmlAttribute("c1e")] public int Currency1Earn;
        [XmlAttribute("c2e")] public int Currency2Earn;
        [XmlAttribute("c1b")] public int Currency1Buy;
        [XmlAttribute("c2b")] public int Currency2Buy;
    }
}
