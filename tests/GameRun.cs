using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace CarParkingGame.Tests
{
    /// <summary>Runs the example host as a user would: a fresh process, commands on its standard input.</summary>
    public sealed class GameRun
    {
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
                var error = process.StandardError.ReadToEndAsync();
                var output = process.StandardOutput.ReadToEndAsync();
                process.StandardInput.Write(commands.Replace(";", "\n") + "\n");
                process.StandardInput.Close();
                Assert.True(process.WaitForExit(120000), "the game did not end");
                Assert.Equal("", error.Result);
                Assert.DoesNotContain("Exception:", output.Result);
                return output.Result;
            }
        }

        /// <summary>A new player's first start: past the day's reward, on the main menu.</summary>
        public const string ToMainMenu = "wait 5;click Days0 OnPointerClick;wait 2;";
    }
}
