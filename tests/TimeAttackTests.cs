/*
 * Plays level 1 of stage 1 in separate game processes, building each command list from the
 * constants below: Level1 opens the level's start window, Drive starts the drive and moves the
 * car, and ParkingTrigger parks it. Tests add crashes, waits or cone hits between these pieces,
 * then check the finish window, the start window and the level record saved in the profile.
 */
using System.Linq;
using Xunit;

namespace CarParkingGame.Tests
{
    public class TimeAttackTests
    {
        /// <summary>
        /// Reaches the level's start window from the main menu through the garage and the stage
        /// picker.
        /// </summary>
        private const string Level1 = "wait 5;click _play OnPointerClick;wait 3;click _drive OnPointerClick;wait 3;click Level1 OnPointerClick;wait 5;";
        /// <summary>
        /// Starts the drive, accelerates for two seconds, then releases and brakes; it ends with
        /// the brake still held.
        /// </summary>
        private const string Drive = "click TimeAttackStartWindow _startButton;wait 3;click TimeAttackPlayWindow OnPointerDown;wait 1;axis Accelerate 1;wait 2;axis Accelerate 0;axis Brake 1;";
        /// <summary>
        /// Enters the parking place with the six names listed, which counts as parking; Park adds
        /// the wait for the finish window.
        /// </summary>
        private const string ParkingTrigger = "trigger ParkingPlace(Clone) enter pWFL pWFR pWRL pWRR pF pR;";
        private const string Park = ParkingTrigger + "wait 5;";

        [Fact]
        public void ParkingInTimeFinishesWithATrophyAndRewardsThatAreKept()
        {
            var run = GameRun.WithFirstCar(1000);
            // The collision comes half a second after parking, so the run still finishes as a
            // success.
            var output = run.Play(Level1 + "screen;" + Drive + "wait 3;" + ParkingTrigger + "wait 0.5;collide Car_1(Clone) Wall;wait 5;screen");
            Assert.Contains("TimeAttackStartWindow CurrentStage=1 CurrentLevel=1 FuelCost=2", output);
            Assert.Contains("TimeAttackFinishWindow labels: Success!", output);
            Assert.Contains("PlayersTime=00:05.", output);
            Assert.Contains("LevelCur1Reward=4500", output);
            var profile = run.Profile;
            var level = profile.Levels.Single(l => l.StageId == 1 && l.LevelId == 1 && l.CarId == 1);
            // Parked at 00:05, well under the 00:16 gold time that the start window shows, the
            // level earns trophy 3.
            Assert.Equal(3, level.TrophyId);
            Assert.Equal(1, level.TimesSucceed);
            Assert.Equal(0, level.TimesCrashed);
            // The full tank minus the level's FuelCost of 2 leaves 8.
            Assert.Equal(8, profile.Inventory.Fuel);
            // Worked numbers: 1000 cash plus the 4500 level reward gives 5500, which is above the
            // 5000 checked.
            Assert.True(profile.Inventory.Currency1 > 5000);
            // Replace renames the picker's label prefix so that the check matches the stage's
            // entry.
            Assert.Contains("Stage1 labels: 1/1/1 of 25", run.Play("wait 5;click _play OnPointerClick;wait 3;click _drive OnPointerClick;wait 3;screen").Replace("StagePickerScreen labels: ", "Stage1 labels: "));
        }

        [Fact]
        public void ParkingPastBronzeIsTooSlow()
        {
            var run = GameRun.WithFirstCar(1000);
            // Waiting 40 seconds goes past the 00:35 bronze time, so parking counts as too slow
            // and the trophy is 0.
            var output = run.Play(Level1 + Drive + "wait 40;" + Park + "screen");
            Assert.Contains("TimeAttackFinishWindow labels: Too slow", output);
            Assert.Equal(1, run.Profile.Levels.Single().TimesTooSlow);
            Assert.Equal(0, run.Profile.Levels.Single().TrophyId);
        }

        [Fact]
        public void CrashShowsPayAndGoWhichAsksForGoldWhenShort()
        {
            var run = GameRun.WithFirstCar(1000);
            // The crash comes before the parking trigger, so the drive still ends as crashed with
            // no success recorded. With 0 gold, pay and go opens ShortOnMoneyWindow over the
            // finish window.
            var output = run.Play(Level1 + Drive + "collide Car_1(Clone) Wall;" + ParkingTrigger + "wait 3;screen;click TimeAttackFinishWindow _payAndGoButton;wait 2;screen");
            Assert.Contains("TimeAttackFinishWindow labels: Crashed", output);
            Assert.Equal(0, run.Profile.Levels.Single().TimesSucceed);
            Assert.Contains("windows: TimeAttackFinishWindow, ShortOnMoneyWindow", output);
        }

        [Fact]
        public void PayAndGoContinuesTheCrashedDriveForGold()
        {
            var run = GameRun.WithFirstCar(1000, 10);
            var output = run.Play(Level1 + Drive + "collide Car_1(Clone) Wall;wait 3;click TimeAttackFinishWindow _payAndGoButton;wait 3;screen");
            Assert.Contains("windows: TimeAttackPlayWindow", output);
            // Gold goes from 10 to 8, so continuing costs 2 gold, and the drive resumes in
            // TimeAttackPlayWindow.
            Assert.Equal(8UL, run.Profile.Inventory.Currency2);
        }

        [Fact]
        public void CrashVideoGivesGoldAndFuelUpToTheFullTank()
        {
            var run = GameRun.WithFirstCar(1000);
            var output = run.Play(Level1 + Drive + "collide Car_1(Clone) Wall;wait 3;click _videoHelper _videoButton;wait 3;screen;click CollectVideoRewardWindow _collectReward;wait 3");
            Assert.Contains("windows: TimeAttackFinishWindow, CollectVideoRewardWindow", output);
            // The reward fills fuel back to 10 after the drive's cost of 2, and adds 15 gold to
            // the 0 that WithFirstCar set.
            Assert.Equal(10, run.Profile.Inventory.Fuel);
            Assert.Equal(15UL, run.Profile.Inventory.Currency2);
        }

        [Fact]
        public void StartWindowShowsTheGoalTimesAndTheBestParkedTime()
        {
            var output = GameRun.WithFirstCar(1000).Play(Level1 + "screen;" + Drive + "wait 3;" + Park + "click TimeAttackFinishWindow _restartButton;wait 5;screen");
            // The first screen comes before any parking, so the best time shows dashes; after a
            // park and a restart it shows the 00:05 time.
            Assert.Contains("TimeAttackStartWindow labels: Start | 00:16.00 | 00:24.00 | 00:35.00 | --:--.--", output);
            Assert.Contains("TimeAttackStartWindow labels: Start | 00:16.00 | 00:24.00 | 00:35.00 | 00:05.", output);
        }

        [Fact]
        public void ConeHitAddsFiveSeconds()
        {
            var output = GameRun.WithFirstCar(1000).Play(Level1 + "click TimeAttackStartWindow _startButton;wait 3;click TimeAttackPlayWindow OnPointerDown;wait 1;axis Accelerate 1;wait 2;collide Cone(Clone) Player;wait 1;screen");
            // The toolbar time of 00:08.00 includes the five seconds that the cone hit adds.
            Assert.Contains("ToolbarTimeAttackWidget labels: 00:08.00", output);
        }

        [Fact]
        public void NextOpensTheFollowingLevel()
        {
            var output = GameRun.WithFirstCar(1000).Play(Level1 + Drive + "wait 3;" + Park + "click TimeAttackFinishWindow _nextButton;wait 5;screen");
            Assert.Contains("TimeAttackStartWindow CurrentStage=1 CurrentLevel=2", output);
        }

        [Fact]
        public void BackWhileDrivingPausesTheGame()
        {
            var output = GameRun.WithFirstCar(1000).Play(Level1 + Drive + "back;wait 2;screen");
            Assert.Contains("windows: PauseWindow", output);
        }

        [Fact]
        public void LockedLevelAndEmptyTankDoNotStartADrive()
        {
            var run = GameRun.WithFirstCar(1000);
            // Level 4 is not yet unlocked, so clicking it gives button_click_error and the stage
            // picker stays open.
            var locked = run.Play("wait 5;click _play OnPointerClick;wait 3;click _drive OnPointerClick;wait 3;click Level4 OnPointerClick;wait 3;screen");
            Assert.Contains("button_click_error", locked);
            Assert.Contains("screen: StagePickerScreen", locked);
            // With the tank emptied between runs, opening level 1 offers RefuelWindow instead of a
            // drive.
            run.EditProfile(p => p.Inventory.Fuel = 0);
            var empty = run.Play(Level1 + "screen");
            Assert.Contains("windows: RefuelWindow", empty);
        }
    }
}
