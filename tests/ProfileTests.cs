/*
 * Checks the player profile in this process. InProcess.StartConfig gives each test a fresh engine
 * and an empty folder, GameConfig.LoadProfile fills config.Profile from that folder, and
 * SaveProfile writes the profile back. Comparing the XmlSerializer text before a save and after a
 * load shows that every serialized field comes back, and separate tests check the text form that
 * the inventory's numbers are kept in.
 */
using System.IO;
using System.Xml.Serialization;
using CarParkingGame.Game;
using CarParkingGame.Game.Configuration.PlayerProfile;
using UnityEngine;
using Xunit;

namespace CarParkingGame.Tests
{
    [Collection("engine")]
    public class ProfileTests
    {
        private static string Xml(CfgProfile profile)
        {
            var text = new StringWriter();
            new XmlSerializer(typeof(CfgProfile)).Serialize(text, profile);
            return text.ToString();
        }

        [Fact]
        public void SavedProfileLoadsBackEqual()
        {
            // The folder is new, so this first load makes a new profile.
            var config = InProcess.StartConfig();
            GameConfig.LoadProfile();
            config.Profile.Inventory.Currency1 = 12345;
            config.Profile.Inventory.Currency2 = 67;
            config.Profile.Inventory.Experience = 420;
            config.Profile.Progress.Other.Run = 3;
            config.Profile.Settings.Language.Language = "pl-PL";
            GameConfig.SaveProfile();
            // The XML is taken after saving, so any change SaveProfile makes is part of what the
            // reload must match.
            var saved = Xml(config.Profile);

            GameConfig.LoadProfile();

            Assert.Equal(saved, Xml(config.Profile));
            Assert.Equal(12345UL, config.Profile.Inventory.Currency1);
            // The saved file never contains the type's name, so the profile is not stored as plain
            // XML.
            var file = File.ReadAllText(Path.Combine(Application.persistentDataPath, "profile.dat"));
            Assert.DoesNotContain("CfgProfile", file);
        }

        [Fact]
        public void NewProfileStartsWithFullTankAtLevelOne()
        {
            var config = InProcess.StartConfig();
            GameConfig.LoadProfile();
            Assert.Equal(CfgInventory.MaxFuel, config.Profile.Inventory.Fuel);
            Assert.Equal(1, config.Profile.Inventory.Level);
            // A new profile starts with 120 test-drive time left, which is why a first garage
            // visit offers the test drive.
            Assert.Equal(120, config.Profile.Variables.TestDriveTimeLeft);
        }

        [Fact]
        public void InventoryValuesSurviveTheirTextForm()
        {
            // ulong.MaxValue - 5 checks that a large value survives the text form without
            // overflowing, and 0 checks the empty case.
            var inventory = new CfgInventory
            {
                Currency1 = ulong.MaxValue - 5,
                Currency2 = 0,
                Fuel = 7,
                Level = 12,
                Experience = 2047
            };
            var copy = (CfgInventory)new XmlSerializer(typeof(CfgInventory)).Deserialize(
                new StringReader(ToXml(inventory)));

            Assert.Equal(ulong.MaxValue - 5, copy.Currency1);
            Assert.Equal(0UL, copy.Currency2);
            Assert.Equal(7, copy.Fuel);
            Assert.Equal(12, copy.Level);
            Assert.Equal(2047, copy.Experience);
        }

        [Fact]
        public void EditedTextFormReadsAsZero()
        {
            var text = Extensions.PrePostfix(500);
            Assert.Equal(500, text.RemovePrePostFix());
            Assert.NotEqual("500", text);
            // Changing the digits inside the wrapped text makes it read as 0, not 900, and bare
            // digits without the wrapping read as 0 as well.
            Assert.Equal(0, text.Replace("500", "900").RemovePrePostFix());
            Assert.Equal(0, "500".RemovePrePostFix());
            // The ulong form reads edited text as 0 in the same way.
            Assert.Equal(0UL, Extensions.PrePostfix(9000UL).Replace("9000", "9999").RemovePrePostFixUlong());
        }

        private static string ToXml(CfgInventory inventory)
        {
            var text = new StringWriter();
            new XmlSerializer(typeof(CfgInventory)).Serialize(text, inventory);
            return text.ToString();
        }
    }
}
