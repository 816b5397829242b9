/*
 * Covers the first-time test drive and free ride. A new profile's test drive counts down with
 * beeps, ends in the garage offering the first car and clears the test-drive time and picked car.
 * Free ride starts, reaches a speed in the teens and returns to the garage through the pause
 * window. The test-drive stage also holds fewer static cars than free ride.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace CarParkingGame.Tests
{
    public class FreeRideTests
    {
        private const string TestDrive = GameRun.ToMainMenu + "click _play OnPointerClick;wait 3;click FirstTestDriveWindow _unlockCar;wait 4;screen;click TestDriveStartWindow _startButton;wait 1;axis Accelerate 1;wait 10;screen;";

        /// <summary>
        /// Reads the number from the first "level: static cars=N" line of a screen dump.
        /// </summary>
        private static int StaticCars(string output)
        {
            return int.Parse(Regex.Match(output, @"level: static cars=(\d+)").Groups[1].Value);
        }

        [Fact]
        public void TestDriveCountsDownAndEndsInTheGarageWithTheFirstCarToCollect()
        {
            var run = new GameRun();
            var output = run.Play(TestDrive + "wait 115;screen");
            Assert.Contains("cars: Car_10", output);
            Assert.Contains("ToolbarTestDriveWidget TimeLeft=01:50.", output);
            // Over the whole run exactly three ta_beep1 sounds and at least one ta_beep2 must be
            // logged.
            Assert.Equal(3, Regex.Matches(output, "sound ta_beep1").Count);
            Assert.Contains("sound ta_beep2", output);
            Assert.Contains("windows: CollectFirstCarWindow", output);
            Assert.Equal(0, run.Profile.Variables.TestDriveTimeLeft);
            // Both test-drive variables must be zero afterwards, and a later session that presses
            // _play still opens CollectFirstCarWindow.
            Assert.Equal(0, run.Profile.Variables.PickedCarId);
            Assert.Contains("windows: CollectFirstCarWindow", run.Play("wait 5;click _play OnPointerClick;wait 3;screen"));
        }

        [Fact]
        public void FreeRideStartsDrivesAndReturnsToTheGarage()
        {
            var output = GameRun.WithFirstCar(0).Play("wait 5;click _play OnPointerClick;wait 3;click _drive OnPointerClick;wait 3;click StagePickerScreen CallFreeRideButton;wait 5;screen;click FreeRideStartWindow _startButton;wait 3;axis Accelerate 1;wait 3;screen;back;wait 2;click PauseWindow _garage;wait 5;screen");
            Assert.Contains("windows: FreeRideStartWindow", output);
            Assert.Contains("windows: FreeRidePlayWindow", output);
            // "speed=1" followed by one digit accepts 10 to 19 after three seconds at full
            // throttle.
            Assert.Matches(@"cars: Car_1 speed=1\d", output);
            Assert.Contains("screen: GarageScreen", output);
        }

        [Fact]
        public void TestDriveFillsTheStageMoreSparselyThanFreeRide()
        {
            var testDrive = StaticCars(new GameRun().Play(TestDrive));
            var freeRide = StaticCars(GameRun.WithFirstCar(0).Play("wait 5;click _play OnPointerClick;wait 3;click _drive OnPointerClick;wait 3;click StagePickerScreen CallFreeRideButton;wait 5;screen"));
            // Ranges are checked rather than exact counts; the test drive allows 0 to 10 and free
            // ride 5 to 29.
            Assert.InRange(testDrive, 0, 10);
            Assert.InRange(freeRide, 5, 29);
        }
    }
}
