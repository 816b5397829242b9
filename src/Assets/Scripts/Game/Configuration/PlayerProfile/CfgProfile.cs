/*
 * Forms the root of the saved player profile, grouping settings, inventory, progress, daily reward
 * state, flags and the lists of unlocked cars and levels under short XML names. Lists that XML
 * ignores are carried in comma-separated string fields. BeforeSerialization fills those strings
 * from the lists and must run before saving. AfterDeserialization rebuilds the lists from them and
 * must run once after loading. The class also looks up unlocked cars by id.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;

namespace CarParkingGame.Game.Configuration.PlayerProfile
{
    [Serializable, XmlRoot("profile")]
    public class CfgProfile
    {
        [XmlElement("var")] public CfgVariables Variables = new CfgVariables();
        [XmlElement("set")] public CfgSettings Settings = new CfgSettings();
        [XmlElement("inv")] public CfgInventory Inventory = new CfgInventory();
        [XmlElement("pro")] public CfgProgress Progress = new CfgProgress();
        [XmlElement("dbd")] public CfgDayByDay DayByDay = new CfgDayByDay();
        [XmlElement("fix")] public CfgFixes Fixes = new CfgFixes();

        /// <summary>
        /// Serialized as a cs element holding one c element per car.
        /// </summary>
        [XmlArray("cs"), XmlArrayItem("c")]
        public List<CfgUnlockedCar> Cars = new List<CfgUnlockedCar>();

        [XmlArray("ls"), XmlArrayItem("l")]
        public List<CfgUnlockedLevel> Levels = new List<CfgUnlockedLevel>();

        /// <summary>
        /// Rebuilds every Xml string from scratch, so repeated calls give the same result. Example:
        /// windows [0, 3, 7] become 0,3,7, and an empty list becomes an empty string.
        /// </summary>
        public void BeforeSerialization()
        {
            StringBuilder sb;

            for (int i = 0; i < Cars.Count; i++)
            {
                sb = new StringBuilder();

                // The first item is written without a comma so separators appear only between
                // items; the same pattern repeats for colors, rims and both achievement lists.
                for (int j = 0; j < Cars[i].UnlockedWindows.Count; j++)
                {
                    if (j == 0)
                    {
                        sb.Append(Cars[i].UnlockedWindows[j]);
                    }
                    else
                    {
                        sb.Append(",").Append(Cars[i].UnlockedWindows[j]);
                    }
                }

                Cars[i].XmlUnlockedWindows = sb.ToString();

                sb = new StringBuilder();

                for (int j = 0; j < Cars[i].UnlockedColors.Count; j++)
                {
                    if (j == 0)
                    {
                        sb.Append(Cars[i].UnlockedColors[j]);
                    }
                    else
                    {
                        sb.Append(",").Append(Cars[i].UnlockedColors[j]);
                    }
                }

                Cars[i].XmlUnlockedColors = sb.ToString();

                sb = new StringBuilder();

                for (int j = 0; j < Cars[i].UnlockedRims.Count; j++)
                {
                    if (j == 0)
                    {
                        sb.Append(Cars[i].UnlockedRims[j]);
                    }
                    else
                    {
                        sb.Append(",").Append(Cars[i].UnlockedRims[j]);
                    }
                }

                Cars[i].XmlUnlockedRims = sb.ToString();
            }

            sb = new StringBuilder();

            for (var i = 0; i < Progress.UnlockedAchievements.Count; i++)
            {
                if (i == 0)
                {
                    sb.Append(Progress.UnlockedAchievements[i]);
                }
                else
                {
                    sb.Append(",").Append(Progress.UnlockedAchievements[i]);
                }
            }

            Progress.XmlUnlockedAchievements = sb.ToString();

            sb = new StringBuilder();

            for (var i = 0; i < Progress.UnclaimedAchievements.Count; i++)
            {
                if (i == 0)
                {
                    sb.Append(Progress.UnclaimedAchievements[i]);
                }
                else
                {
                    sb.Append(",").Append(Progress.UnclaimedAchievements[i]);
                }
            }

            Progress.XmlUnclaimedAchievements = sb.ToString();
        }

        /// <summary>
        /// Appends to the lists without clearing them, so a second call duplicates every entry.
        /// RemoveEmptyEntries turns an empty string into no entries, and int.Parse throws on any
        /// non-numeric entry. A car whose cwin, ccol or crim attribute was absent keeps a null
        /// string, which makes Split throw.
        /// </summary>
        public void AfterDeserialization()
        {
            for (var i = 0; i < Cars.Count; i++)
            {
                foreach (string window in Cars[i].XmlUnlockedWindows.Split(new[] {','}, StringSplitOptions.RemoveEmptyEntries))
                {
                    Cars[i].UnlockedWindows.Add(int.Parse(window));
                }

                foreach (string color in Cars[i].XmlUnlockedColors.Split(new[] {','}, StringSplitOptions.RemoveEmptyEntries))
                {
                    Cars[i].UnlockedColors.Add(int.Parse(color));
                }

                foreach (string rim in Cars[i].XmlUnlockedRims.Split(new[] {','}, StringSplitOptions.RemoveEmptyEntries))
                {
                    Cars[i].UnlockedRims.Add(int.Parse(rim));
                }
            }

            // Achievement ids are split on commas, so an id containing a comma would come back as
            // two ids.
            foreach (string ach in Progress.XmlUnlockedAchievements.Split(new[] {','}, StringSplitOptions.RemoveEmptyEntries))
            {
                Progress.UnlockedAchievements.Add(ach);
            }

            foreach (string ach in Progress.XmlUnclaimedAchievements.Split(new[] {','}, StringSplitOptions.RemoveEmptyEntries))
            {
                Progress.UnclaimedAchievements.Add(ach);
            }
        }

        /// <summary>
        /// Takes the id from GameConfig.Instance.Profile rather than from this instance, and
        /// returns null if no unlocked car has it.
        /// </summary>
        public CfgUnlockedCar GetPickedCar()
        {
            return GetCar(GameConfig.Instance.Profile.Variables.PickedCarId);
        }

        /// <summary>
        /// Linear scan returning the first car with the id, or null.
        /// </summary>
        public CfgUnlockedCar GetCar(int id)
        {
            for (var i = 0; i < Cars.Count; i++)
            {
                if (Cars[i].Id == id)
                {
                    return Cars[i];
                }
            }

            return null;
        }
    }
}
