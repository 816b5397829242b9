/*
 * Plays the settings, achievements, sign-in, profile, rating and launch-argument paths through
 * separate game processes with GameRun, then reads back the printed screens and the saved profile.
 * Several tests use two runs on one data folder to show that a choice made in one run is saved and
 * applied at the next start.
 */
using Xunit;

namespace CarParkingGame.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// Drives level 1 of stage 1: it starts the level, accelerates for two seconds, brakes, and
        /// fires the parking trigger with the six names listed. This leaves the car parked and the
        /// finish window showing.
        /// </summary>
        private const string Drive = "wait 5;click _play OnPointerClick;wait 3;click _drive OnPointerClick;wait 3;click Level1 OnPointerClick;wait 5;click TimeAttackStartWindow _startButton;wait 3;click TimeAttackPlayWindow OnPointerDown;wait 1;axis Accelerate 1;wait 2;axis Accelerate 0;axis Brake 1;wait 3;trigger ParkingPlace(Clone) enter pWFL pWFR pWRL pWRR pF pR;wait 5;";

        [Fact]
        public void FirstCarEarnsItsAchievementWhoseRewardIsCollectedOnce()
        {
            var run = new GameRun();
            // The test drive and the day's reward are cleared first, so the run goes straight to
            // collecting the first car.
            run.EditProfile(p => { p.Variables.TestDriveTimeLeft = 0; p.DayByDay.LastClaimedReward = System.DateTime.Now; });
            // The reward button is clicked twice, and the second click finds it not interactable.
            var output = run.Play("wait 5;click _play OnPointerClick;wait 3;click CollectFirstCarWindow _unlockCar;wait 1;screen;click AchievementNotificationWidget CallShowAchievementsWindow;wait 2;screen;click my_first_car _rewardButton;wait 1;click my_first_car _rewardButton");
            Assert.Contains("reported achievement GPG_ACHIEVEMENT_ID_MY_FIRST_CAR progress 100", output);
            Assert.Contains("AchievementNotificationWidget labels: My first car", output);
            Assert.Contains("windows: AchievementsWindow", output);
            Assert.Contains("AchievementsWindow labels: My first car | Unlock your first car | 100%", output);
            Assert.Contains("_rewardButton is not interactable", output);
            // Gold starts at 0 for a new profile and ends at 10, so the reward was paid once.
            Assert.Equal(10UL, run.Profile.Inventory.Currency2);
        }

        [Fact]
        public void SignInFromSettingsIsRememberedAndRedoneAtStart()
        {
            var run = GameRun.WithFirstCar(0);
            // SignedIn is cleared first, so the login comes from the settings button and not from
            // the start.
            run.EditProfile(p => p.Settings.Social.SignedIn = false);
            var output = run.Play("wait 5;click _settings OnPointerClick;wait 2;click SettingsWindow _socialSignInButton;wait 1");
            Assert.Contains("Login successful!", output);
            Assert.True(run.Profile.Settings.Social.SignedIn);
            // A further run with no clicks logs in again, because the saved SignedIn flag is acted
            // on at start.
            Assert.Contains("Login successful!", run.Play("wait 5"));
        }

        [Fact]
        public void ProfileWindowCountsTheDrives()
        {
            // After a finished drive, going back to the garage shows the starter-pack offer, which
            // is dismissed before the profile window is opened.
            var output = GameRun.WithFirstCar(0).Play(Drive + "click TimeAttackFinishWindow _garageButton;wait 5;screen;click StarterPackWindow CallMaybeLater;wait 2;back;wait 2;click _profile OnPointerClick;wait 2;screen");
            Assert.Contains("windows: StarterPackWindow", output);
            Assert.Contains("StarterPackWindow labels: Special Offer", output);
            Assert.Contains("ProfileWindow Cur1Earned=", output);
            // The leading and trailing spaces stop these counts from matching a longer number such
            // as Ta_Parked=10.
            Assert.Contains(" Ta_Parked=1 Ta_Crashed=0 Ta_TooSlow=0 LevelsCompleted=1 ", output);
            Assert.Contains(" CarsUnlocked=1 CarsTotal=12 ", output);
        }

        [Fact]
        public void LanguageAndSoundSurviveARestart()
        {
            var run = GameRun.WithFirstCar(0);
            // Language and sound are changed in one run and read in the next, so the values must
            // come from the saved profile.
            run.Play("wait 5;click _settings OnPointerClick;wait 2;click SettingsWindow SetLanguage PL;click AudioSoundSlider value 0;wait 1");
            var output = run.Play("wait 5;screen;click _settings OnPointerClick;wait 2;screen");
            Assert.Contains("BottomMainMenuWidget labels: Graj", output);
            Assert.Contains("SettingsWindow ControllerScale=100 ControllerPosition=0 AudioSound=0", output);
            Assert.Equal("pl-PL", run.Profile.Settings.Language.Language);
        }

        [Fact]
        public void PauseLeadsIntoTheSettings()
        {
            // back during a drive opens PauseWindow, and its settings button stacks SettingsWindow
            // on top, so both appear in the list.
            var output = GameRun.WithFirstCar(0).Play("wait 5;click _play OnPointerClick;wait 3;click _drive OnPointerClick;wait 3;click Level1 OnPointerClick;wait 5;click TimeAttackStartWindow _startButton;wait 3;back;wait 2;click PauseWindow _settings;wait 2;screen");
            Assert.Contains("windows: PauseWindow, SettingsWindow", output);
        }

        [Fact]
        public void LikedGameLeadsToTheRatingWhichOpensTheStore()
        {
            var run = GameRun.WithFirstCar(0);
            // Parked is set to 1 so that the drive below brings up the like prompt once the level
            // is finished.
            run.EditProfile(p => p.Progress.Rate.Parked = 1);
            var output = run.Play(Drive + "click TimeAttackFinishWindow _nextButton;wait 2;screen;click LikeGameWindow _yes;wait 2;screen;click RateWindow _rate;wait 2");
            Assert.Contains("windows: LikeGameWindow", output);
            Assert.Contains("windows: RateWindow", output);
            Assert.Contains("OpenURL: market://details?id=com.carparkinggame", output);
            Assert.True(run.Profile.Progress.Rate.Rated);
        }

        [Fact]
        public void DislikedGameAsksAgainLater()
        {
            var run = GameRun.WithFirstCar(0);
            run.EditProfile(p => p.Progress.Rate.Parked = 1);
            var output = run.Play(Drive + "click TimeAttackFinishWindow _nextButton;wait 2;click LikeGameWindow _no;wait 3;screen");
            Assert.Contains("TimeAttackStartWindow CurrentStage=1 CurrentLevel=2", output);
            var rate = run.Profile.Progress.Rate;
            Assert.False(rate.Rated);
            // After the refusal, Rated stays false, the count reads 16, and the next level's start
            // window comes up instead of the rating.
            Assert.Equal(16, rate.Parked);
        }

        [Fact]
        public void TestSceneOpensTheLevelDirectly()
        {
            // The launch arguments Test 3 2 5 open car 3 on stage 2 at level 5, as the three
            // checks below show.
            var output = new GameRun().Play("wait 5;screen", "Test", "3", "2", "5");
            Assert.Contains("scene: Stage2", output);
            Assert.Contains("cars: Car_3 ", output);
            Assert.Contains("TimeAttackStartWindow CurrentStage=2 CurrentLevel=5", output);
        }
    }
}
