using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace CarParkingGame.Tests
{
    /// <summary>Runs the example host as a user would: a fresh process, commands on its standard input.</summary>
    public sealed class GameRun
    {
        /// <summary>
        /// Each object has its own folder, so every Play call on it shares one saved profile and
        /// output file.
        /// </summary>
        public readonly string DataPath = Path.Combine(Path.GetTempPath(), "cpg-run-" + Guid.NewGuid().ToString("N"));

        /// <summary>CONFIG_SERVER_URL for the runs, when not the stand-in's files.</summary>
        public string ServerUrl;

        public GameRun()
        {
            Directory.CreateDirectory(DataPath);
        }

        public static string ServerFolder
        {
            get { return Path.Combine(Path.GetDirectoryName(typeof(CarParkingGame.Example.Program).Assembly.Location), "server"); }
        }

        public string Play(string commands, params string[] args)
        {
            var host = typeof(CarParkingGame.Example.Program).Assembly.Location;
            var info = new ProcessStartInfo("dotnet")
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                UseShellExecute = false
            };
            info.ArgumentList.Add(host);
            foreach (var a in args) info.ArgumentList.Add(a);
            info.Environment["PERSISTENT_DATA_PATH"] = DataPath;
            if (ServerUrl != null) info.Environment["CONFIG_SERVER_URL"] = ServerUrl;
            using (var process = Process.Start(info))
            {
                // Both streams are read while the process runs. Otherwise a full pipe buffer could
                // block it and WaitForExit would time out.
                var error = process.StandardError.ReadToEndAsync();
                var output = process.StandardOutput.ReadToEndAsync();
                // Each ';' starts a new command line. Closing the input afterwards tells the game
                // that no more commands will come.
                process.StandardInput.Write(commands.Replace(";", "\n") + "\n");
                process.StandardInput.Close();
                // A run that takes longer than two minutes fails the test.
                Assert.True(process.WaitForExit(120000), "the game did not end");
                // Any text on standard error fails the run.
                Assert.Equal("", error.Result);
                File.WriteAllText(Path.Combine(DataPath, "output.txt"), output.Result);
                var at = output.Result.IndexOf("Exception:");
                // Any "Exception:" in the output fails the run. The message shows up to 1500
                // characters starting there.
                Assert.True(at < 0, at < 0 ? "" : output.Result.Substring(at, Math.Min(1500, output.Result.Length - at)));
                return output.Result;
            }
        }

        public string ProfilePath { get { return Path.Combine(DataPath, "profile.dat"); } }

        public CarParkingGame.Game.Configuration.PlayerProfile.CfgProfile Profile
        {
            get
            {
                var profile = CarParkingGame.Utils.Serializer.Load<CarParkingGame.Game.Configuration.PlayerProfile.CfgProfile>(ProfilePath, CarParkingGame.Utils.Serializer.EncryptionType.Byte);
                // The profile is loaded as saved, and AfterDeserialization is run before the tests
                // read it. EditProfile runs BeforeSerialization before saving.
                profile.AfterDeserialization();
                return profile;
            }
        }

        /// <summary>Changes the saved profile between runs (a new one is made by a first short run).</summary>
        public void EditProfile(Action<CarParkingGame.Game.Configuration.PlayerProfile.CfgProfile> edit)
        {
            // A one-second run makes the game create the profile so there is something to edit.
            if (!File.Exists(ProfilePath)) Play("wait 1");
            var profile = Profile;
            edit(profile);
            profile.BeforeSerialization();
            CarParkingGame.Utils.Serializer.Save(profile, ProfilePath, CarParkingGame.Utils.Serializer.EncryptionType.Byte);
        }

        /// <summary>A player past the test drive with the first car collected, in the garage.</summary>
        public const string FirstCar = "wait 5;click _play OnPointerClick;wait 3;click CollectFirstCarWindow _unlockCar;wait 3;";

        /// <summary>A player with the first car and the given money, past the day's reward and the test drive.</summary>
        public static GameRun WithFirstCar(ulong cash, ulong gold = 0)
        {
            var run = new GameRun();
            // The test drive is cleared and today's reward marked as claimed before the run, so
            // that FirstCar reaches the collect window directly.
            run.EditProfile(p =>
            {
                p.Variables.TestDriveTimeLeft = 0;
                p.DayByDay.LastClaimedReward = System.DateTime.Now;
            });
            run.Play(GameRun.FirstCar);
            // The money is set after the run, so whatever collecting the car grants or spends
            // doesn't change the amounts given.
            run.EditProfile(p =>
            {
                p.Inventory.Currency1 = cash;
                p.Inventory.Currency2 = gold;
            });
            return run;
        }

        /// <summary>A new player's first start: past the day's reward, on the main menu.</summary>
        public const string ToMainMenu = "wait 5;click Days0 OnPointerClick;wait 2;";
    }
}
