/*
 * Checks currencies, fuel and the daily reward through scripted GameRun sessions. Most of them
 * start from the first car with 1000 of the first currency and 100 of the second, which a test may
 * edit first. Store purchases are expected to fail and leave the balances as they were. Gold
 * (Currency2 in the assertions) buys a full tank, or falls short and opens ShortOnMoneyWindow,
 * while videos grant gold or fuel for free. Fuel comes back over a cooldown that also counts time
 * away, and the day-by-day reward can be claimed once a day, restarts after a missed day and
 * grants a car on day thirty.
 */
using System;
using System.Linq;
using Xunit;

namespace CarParkingGame.Tests
{
    public class EconomyTests
    {
        /// <summary>
        /// The profile edit is applied before any Play, so the first session already starts from
        /// the edited values.
        /// </summary>
        private static GameRun With(Action<CarParkingGame.Game.Configuration.PlayerProfile.CfgProfile> edit)
        {
            var run = GameRun.WithFirstCar(1000, 100);
            run.EditProfile(edit);
            return run;
        }

        [Fact]
        public void PurchaseEndsUnpaidWithTheCurrencyUnchanged()
        {
            var run = With(p => { });
            var output = run.Play("wait 5;click ToolbarCurrencyWidget ActionOpenStore;wait 2;click StoreWindow _getCurrency1;wait 1;click Cash1 OnPointerClick;wait 2;click Cash2 OnPointerClick;wait 2;click StarterPackWidget CallShowStarterPackWindow;wait 2;click StarterPackWindow CallBuy;wait 2;screen");
            // All three purchase attempts must fail, and the toolbar still reading 1000 | 100
            // shows that a failed purchase grants nothing.
            Assert.Contains("OnPurchaseFailed: FAIL. Product: 'rcps16.cur1.iap1'", output);
            Assert.Contains("OnPurchaseFailed: FAIL. Product: 'rcps16.cur1.iap2'", output);
            Assert.Contains("OnPurchaseFailed: FAIL. Product: 'rcps16.sp.basic'", output);
            Assert.Contains("ToolbarCurrencyWidget labels: 1000 | 100", output);
            Assert.Equal(1000UL, run.Profile.Inventory.Currency1);
        }

        [Fact]
        public void StarterPackOfferIsHiddenByMaybeLater()
        {
            var output = With(p => { }).Play("wait 5;screen;click StarterPackWidget CallShowStarterPackWindow;wait 2;screen;click StarterPackWindow CallMaybeLater;wait 2;screen");
            Assert.Contains("widget: StarterPackWidget Bonus=-75%", output);
            Assert.Contains("windows: StarterPackWindow", output);
            Assert.Contains("StarterPackWindow labels: Starter Pack", output);
            // LastIndexOf plus 10, the length of "windows: -", cuts the output right after the
            // last appearance of that text. If it never appears, the cut is the first 9 characters
            // and EndsWith fails.
            Assert.EndsWith("windows: -", output.Substring(0, output.LastIndexOf("windows: -") + 10));
        }

        [Fact]
        public void VideoGrantsTheServersFreeGold()
        {
            var run = With(p => { });
            var output = run.Play("wait 5;click ToolbarCurrencyWidget ActionOpenStore;wait 2;click _freeCurrency2 OnPointerClick;wait 2;click CollectVideoRewardWindow _collectReward;wait 2;screen");
            // The video adds 8 to the starting 100, giving 108, while the first currency stays at
            // 1000.
            Assert.Contains("ToolbarCurrencyWidget labels: 1000 | 108", output);
            Assert.Equal(108UL, run.Profile.Inventory.Currency2);
        }

        [Fact]
        public void RefuelFillsTheTankForGold()
        {
            var run = With(p => p.Inventory.Fuel = 4);
            var output = run.Play("wait 5;click ToolbarWidget _fuel;wait 2;screen;click RefuelWindow _fillTank;wait 2;click ConfirmPaymentWindow _yes;wait 2;screen");
            // From 4 fuel the full tank costs 20 gold, so paying leaves 100 - 20 = 80 and fuel at
            // 10.
            Assert.Contains("RefuelWindow FillTank_Cost=20", output);
            Assert.Contains("ToolbarWidget labels: 10 | 1", output);
            Assert.Equal(10, run.Profile.Inventory.Fuel);
            Assert.Equal(80UL, run.Profile.Inventory.Currency2);
        }

        [Fact]
        public void FuelBarShowsTheLastChangeWhenTwoOverlap()
        {
            var run = With(p => p.Inventory.Fuel = 1);
            // The short waits of 0.4, 0.3 and 0.2 make the refill and the start of the level
            // overlap. Fuel ends at 8 after filling to 10, and 8 / 10 gives the 0.8 the bar must
            // show.
            var output = run.Play("wait 5;click _play OnPointerClick;wait 3;click _drive OnPointerClick;wait 3;click Level1 OnPointerClick;wait 5;click TimeAttackStartWindow _startButton;wait 1;click RefuelWindow _fillTank;wait 1;click ConfirmPaymentWindow _yes;wait 0.4;click RefuelWindow _ready;wait 0.3;click TimeAttackStartWindow _startButton;wait 0.2;screen");
            Assert.Contains("ToolbarWidget._fuelBar=0.8", output);
            Assert.Equal(8, run.Profile.Inventory.Fuel);
        }

        [Fact]
        public void RefuelShortOfGoldBuysNothing()
        {
            var run = With(p => { p.Inventory.Fuel = 4; p.Inventory.Currency2 = 5; });
            var output = run.Play("wait 5;click ToolbarWidget _fuel;wait 2;click RefuelWindow _fillTank;wait 2;screen");
            // With fuel 4 the fill costs 20 (see RefuelFillsTheTankForGold), and only 5 gold is
            // held, so ShortOnMoneyWindow opens over RefuelWindow and fuel stays at 4.
            Assert.Contains("windows: RefuelWindow, ShortOnMoneyWindow", output);
            Assert.Equal(4, run.Profile.Inventory.Fuel);
        }

        [Fact]
        public void FreeFuelVideoFillsUpToTheFullTankOnly()
        {
            var run = With(p => p.Inventory.Fuel = 8);
            run.Play("wait 5;click ToolbarWidget _fuel;wait 2;click RefuelWindow _freeGas;wait 2");
            // Starting from 8, the video brings fuel to 10 and no higher.
            Assert.Equal(10, run.Profile.Inventory.Fuel);
        }

        [Fact]
        public void WaitingTheRefreshTimeAddsOnePoint()
        {
            // The cooldown ends 300 s after setup. After 5 s the timer reads 04:5x, and after 290
            // s more it reads 00:0x. Ten seconds later a point is added (8 → 9) and a new
            // countdown shows 07:5x. Only the leading digits are matched because the clock drifts
            // with real time.
            var run = With(p => { p.Inventory.Fuel = 8; p.Variables.AutoRefuelCooldown = DateTime.Now.AddSeconds(300); });
            var output = run.Play("wait 5;screen;wait 290;screen;wait 10;screen");
            Assert.Contains("ToolbarWidget labels: 8 | 1 | 04:5", output);
            Assert.Contains("ToolbarWidget labels: 8 | 1 | 00:0", output);
            Assert.Contains("ToolbarWidget labels: 9 | 1 | 07:5", output);
            Assert.Equal(9, run.Profile.Inventory.Fuel);
        }

        [Fact]
        public void TimeAwayCountsTowardsTheRefillAcrossARestart()
        {
            // The cooldown ran out 500 s before the start, and fuel goes from 7 to 9 at startup,
            // so the time away counts for more than one point.
            var run = With(p => { p.Inventory.Fuel = 7; p.Variables.AutoRefuelCooldown = DateTime.Now.AddSeconds(-500); });
            run.Play("wait 5");
            Assert.Equal(9, run.Profile.Inventory.Fuel);
        }

        [Fact]
        public void DaysRewardIsCollectedOnceADay()
        {
            var run = new GameRun();
            // After the first session Currency1 is 1000 and DaysCount is 1, and a second session
            // the same day shows no DayByDayRewardWindow.
            run.Play(GameRun.ToMainMenu);
            Assert.Equal(1000UL, run.Profile.Inventory.Currency1);
            var again = run.Play("wait 5;screen");
            Assert.DoesNotContain("DayByDayRewardWindow", again);
            Assert.Equal(1, run.Profile.DayByDay.DaysCount);

            // Moving the last claim back one day makes day two claimable. Clicking Days0 gives
            // button_click_error, while Days1 pays, raising Currency1 from 1000 to 3000 and
            // DaysCount to 2.
            run.EditProfile(p => p.DayByDay.LastClaimedReward = DateTime.Now.AddDays(-1));
            var tomorrow = run.Play("wait 5;click Days0 OnPointerClick;wait 1;screen;click Days1 OnPointerClick;wait 2;screen");
            Assert.Contains("button_click_error", tomorrow);
            Assert.Equal(3000UL, run.Profile.Inventory.Currency1);
            Assert.Equal(2, run.Profile.DayByDay.DaysCount);
        }

        [Fact]
        public void MissedDayStartsTheCountAgain()
        {
            // With the last claim three days back and a count of 5, the count resets to 1 and
            // Days0 raises Currency1 from 1000 to 2000.
            var run = With(p => { p.DayByDay.LastClaimedReward = DateTime.Now.AddDays(-3); p.DayByDay.DaysCount = 5; });
            run.Play("wait 5;click Days0 OnPointerClick;wait 2");
            Assert.Equal(1, run.Profile.DayByDay.DaysCount);
            Assert.Equal(2000UL, run.Profile.Inventory.Currency1);
        }

        [Fact]
        public void ThirtiethDayUnlocksTheExclusiveCar()
        {
            // A count of 29 and yesterday's claim make this claim the thirtieth, and DayCar must
            // add car id 12 and set CarUnlocked.
            var run = With(p => { p.DayByDay.LastClaimedReward = DateTime.Now.AddDays(-1); p.DayByDay.DaysCount = 29; });
            run.Play("wait 5;click DayCar OnPointerClick;wait 2");
            Assert.Contains(run.Profile.Cars, c => c.Id == 12);
            Assert.True(run.Profile.DayByDay.CarUnlocked);
        }

        [Fact]
        public void LevelUpShowsItsWindowWhoseCollectGrantsGold()
        {
            // Experience 850 is set so that a single parked finish raises the player to level 2.
            // Collecting the level-up reward takes Currency2 from 100 to 115, and fuel is 10 again
            // after a level was started.
            var run = With(p => { p.Inventory.Experience = 850; p.Inventory.Fuel = 10; });
            var output = run.Play("wait 5;click _play OnPointerClick;wait 3;click _drive OnPointerClick;wait 3;click Level1 OnPointerClick;wait 5;click TimeAttackStartWindow _startButton;wait 3;click TimeAttackPlayWindow OnPointerDown;wait 1;axis Accelerate 1;wait 2;axis Accelerate 0;axis Brake 1;wait 3;trigger ParkingPlace(Clone) enter pWFL pWFR pWRL pWRR pF pR;wait 5;screen;click PlayerLevelUpWindow _collectReward;wait 2;screen");
            Assert.Contains("windows: TimeAttackFinishWindow, PlayerLevelUpWindow", output);
            var profile = run.Profile;
            Assert.Equal(2, profile.Inventory.Level);
            Assert.Equal(115UL, profile.Inventory.Currency2);
            Assert.Equal(10, profile.Inventory.Fuel);
        }
    }
}
