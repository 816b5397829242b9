/*
 * Records one car the player owns: its selected customization ids, license text, chosen upgrade
 * levels and some per-car counters. Unlocked window, color and rim ids live in int lists that XML
 * ignores. They travel through the comma-separated cwin, ccol and crim attributes, which
 * CfgProfile fills and parses.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine;

namespace CarParkingGame.Game.Configuration.PlayerProfile
{
    [Serializable]
    public class CfgUnlockedCar
    {
        [XmlAttribute("id")]
        public int Id;

        [XmlIgnore]
        public List<int> UnlockedWindows = new List<int>();

        [XmlIgnore]
        public List<int> UnlockedColors = new List<int>();

        [XmlIgnore]
        public List<int> UnlockedRims = new List<int>();

        [XmlAttribute("dist2")]
        public int Distance;

        [XmlAttribute("frga")]
        public int FreeRideGames;

        [XmlAttribute("lic")]
        public int ChangedLicenceCount;

        [XmlAttribute("swin")]
        public int SelectedWindowId;

        [XmlAttribute("scol")]
        public int SelectedColorId;

        [XmlAttribute("srim")]
        public int SelectedRimId;

        [XmlAttribute("slic")]
        public string SelectedLicense;

        [XmlAttribute("sus")]
        public int SelectedUpgradeSpeed;

        [XmlAttribute("sua")]
        public int SelectedUpgradeAcceleration;

        [XmlAttribute("sub")]
        public int SelectedUpgradeBrakes;

        [XmlAttribute("sut")]
        public int SelectedUpgradeTurning;

        [XmlAttribute("cwin")]
        public string XmlUnlockedWindows;

        [XmlAttribute("ccol")]
        public string XmlUnlockedColors;

        [XmlAttribute("crim")]
        public string XmlUnlockedRims;

        /// <summary>
        /// Parameterless constructor required by XmlSerializer; it leaves the lists empty for
        /// AfterDeserialization to fill.
        /// </summary>
        public CfgUnlockedCar() { }

        /// <summary>
        /// Starts the car on its setup's default window, color and rim and adds those ids to the
        /// unlocked lists, so the selected ids are owned from creation.
        /// </summary>
        public CfgUnlockedCar(CfgCarSetup cs)
        {
            Id = cs.Id;
            SelectedWindowId = cs.DefaultWindowsId;
            SelectedColorId = cs.DefaultColorId;
            SelectedRimId = cs.DefaultRimsId;
            SelectedLicense = string.Empty;

            UnlockedWindows.Add(SelectedWindowId);
            UnlockedColors.Add(SelectedColorId);
            UnlockedRims.Add(SelectedRimId);
        }

        /// <summary>
        /// Example: upgrade levels 2, 1, 0 and 3 give 6.
        /// </summary>
        public int GetUpgradeLevel()
        {
            return SelectedUpgradeSpeed + SelectedUpgradeAcceleration + SelectedUpgradeBrakes + SelectedUpgradeTurning;
        }
    }
}
