/*
 * Starts the game in fresh processes through GameRun and checks the start path: the version check,
 * the main menu and its buttons, the economy data from the config server with its cached fallback,
 * a newer version on the server, quitting, and the language of the labels. Some tests reuse one
 * data folder across runs to see what a run leaves for the next.
 */
using System.IO;
using CarParkingGame.Game.Configuration.PlayerProfile;
using CarParkingGame.Utils;
using Xunit;

namespace CarParkingGame.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartReachesTheMainMenuWithItsWidgetsAndCurrency()
        {
            var output = new GameRun().Play(GameRun.ToMainMenu + "screen");
            Assert.Contains("Correct version True", output);
            Assert.Contains("screen: MainMenuScreen", output);
            Assert.Contains("widget: BottomMainMenuWidget", output);
            Assert.Contains("widget: ToolbarWidget", output);
            // A new profile starts with 1000 cash and 0 gold.
            Assert.Contains("ToolbarCurrencyWidget labels: 1000 | 0", output);
            Assert.Contains("BottomMainMenuWidget labels: Play | Settings | Achievements | Profile | Credits | Quit", output);
        }

        [Fact]
        public void EconomyComesFromTheServerAndFallsBackToTheCachedCopy()
        {
            var run = new GameRun();
            const string store = GameRun.ToMainMenu + "click ToolbarCurrencyWidget ActionOpenStore;wait 2;screen";
            // The first run, with no CONFIG_SERVER_URL set, loads the economy from the server and
            // caches it in the data folder.
            Assert.Contains("StoreWindow FreeGoldAmount=8", run.Play(store));

            var unchanged = run.Play("wait 5;screen");
            // The second run finds the same config and keeps what it already has.
            Assert.Contains("LoadServerData: Config file has not changed", unchanged);

            // A file URL to a folder that does not exist makes the server unreachable, so the
            // third run must read the copy cached by the first run, with the same FreeGoldAmount.
            run.ServerUrl = "file:///nonexistent-server/";
            var offline = run.Play("wait 5;click ToolbarCurrencyWidget ActionOpenStore;wait 2;screen");
            Assert.Contains("ParseCachedServerData: loading cached gameConfig", offline);
            Assert.Contains("StoreWindow FreeGoldAmount=8", offline);
        }

        [Fact]
        public void NewerBundleOnTheServerEndsOnTheNewVersionScreen()
        {
            var server = Path.Combine(Path.GetTempPath(), "cpg-server-" + System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(server);
            // The server files are copied so that the change below leaves the shared folder alone.
            foreach (var file in Directory.GetFiles(GameRun.ServerFolder)) File.Copy(file, Path.Combine(server, Path.GetFileName(file)));
            var version = Path.Combine(server, "version_google.txt");
            var parts = File.ReadAllText(version).Split(';');
            // Only the first field of version_google.txt is raised by one, for example 4 to 5, and
            // the next two fields are kept; any field past the third is dropped.
            File.WriteAllText(version, (int.Parse(parts[0]) + 1) + ";" + parts[1] + ";" + parts[2]);

            // AbsoluteUri turns the folder path into a file URL ending in a slash.
            var output = new GameRun { ServerUrl = new System.Uri(server + "/").AbsoluteUri }.Play("wait 5;screen;click NewVersionWindow _later;wait 3;screen");

            // The raised number makes the version check fail, and NewVersionWindow's later button
            // then leads on to the main menu.
            Assert.Contains("Correct version False", output);
            Assert.Contains("screen: MainMenuScreen", output);
            Assert.Contains("screen: NewVersionScreen", output);
            Assert.Contains("windows: NewVersionWindow", output);
        }

        [Theory]
        [InlineData("_settings", "windows: SettingsWindow")]
        [InlineData("_achievements", "windows: AchievementsWindow")]
        [InlineData("_profile", "windows: ProfileWindow")]
        [InlineData("_credits", "windows: CreditsWindow")]
        [InlineData("_quit", "windows: QuitGameWindow")]
        public void MainMenuButtonsOpenTheirWindows(string button, string expected)
        {
            var output = new GameRun().Play(GameRun.ToMainMenu + "click " + button + " OnPointerClick;wait 2;screen");
            Assert.Contains(expected, output);
        }

        [Fact]
        public void BackOpensQuitWhoseYesQuitsAndSavesTheProfile()
        {
            var run = new GameRun();
            // The first back closes the credits window, the second back opens QuitGameWindow, and
            // yes quits.
            var output = run.Play(GameRun.ToMainMenu + "click _credits OnPointerClick;wait 2;back;wait 2;screen;back;wait 2;screen;click QuitGameWindow _yes;wait 3;screen");
            Assert.Contains("windows: -", output);
            Assert.Contains("windows: QuitGameWindow", output);
            // Three screen commands run but only two scene lines appear, because the last one
            // comes after the game has quit.
            Assert.Equal(2, output.Split("scene: ").Length - 1);
            var profile = Path.Combine(run.DataPath, "profile.dat");
            // The quit saved the profile with one run counted, and the next start counts a second
            // run.
            Assert.Equal(1, Serializer.Load<CfgProfile>(profile, Serializer.EncryptionType.Byte).Progress.Other.Run);

            run.Play("wait 5");
            Assert.Equal(2, Serializer.Load<CfgProfile>(profile, Serializer.EncryptionType.Byte).Progress.Other.Run);
        }

        [Fact]
        public void LabelsFollowTheLanguageSet()
        {
            var output = new GameRun().Play(GameRun.ToMainMenu + "click _settings OnPointerClick;wait 2;click SettingsWindow SetLanguage PL;wait 1;back;wait 2;screen");
            Assert.Contains("BottomMainMenuWidget labels: Graj", output);
        }
    }
}
