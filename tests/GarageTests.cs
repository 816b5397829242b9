/*
 * Drives the garage through whole game runs, each in its own process through GameRun, and checks
 * both the printed screen text and the profile file the run leaves behind. Most tests begin from
 * GameRun.WithFirstCar, so the player already owns car 1 and holds the cash and gold given. Some
 * tests play a second run on the same data folder, which works only because one run's saved
 * profile is read by the next.
 */
using System.Linq;
using Xunit;

namespace CarParkingGame.Tests
{
    public class GarageTests
    {
        [Fact]
        public void NewProfileIsOfferedTheTestDrive()
        {
            // A fresh GameRun has no profile, so the game makes a new one whose test-drive time is
            // not yet used up; that is why the garage opens on FirstTestDriveWindow rather than on
            // the collect window.
            var output = new GameRun().Play(GameRun.ToMainMenu + "click _play OnPointerClick;wait 3;screen");
            Assert.Contains("scene: Garage", output);
            Assert.Contains("windows: FirstTestDriveWindow", output);
        }

        [Fact]
        public void FirstCarIsCollectedSavedAndShownInTheGarage()
        {
            var run = new GameRun();
            // Setting TestDriveTimeLeft to 0 skips the test drive, so entering the garage offers
            // CollectFirstCarWindow instead. The profile edited here is the one the short first
            // run inside EditProfile creates.
            run.EditProfile(p => p.Variables.TestDriveTimeLeft = 0);
            // The first screen command runs before the unlock click and the second after it, so
            // the output holds both the collect window and the garage with the car standing still.
            var output = run.Play("wait 5;click Days0 OnPointerClick;wait 2;click _play OnPointerClick;wait 3;screen;click CollectFirstCarWindow _unlockCar;wait 3;screen");
            Assert.Contains("windows: CollectFirstCarWindow", output);
            Assert.Contains("cars: Car_1 speed=0", output);
            Assert.Contains("widget: BottomGarageMenuWidget", output);
            Assert.Equal(1, run.Profile.Variables.PickedCarId);
            Assert.Equal(new[] { 1 }, run.Profile.Cars.Select(c => (int)c.Id));
        }

        [Fact]
        public void SecondCarIsBoughtWithCashAndSelected()
        {
            // Worked numbers: the run starts with 30000 cash and the test expects 5000 after
            // buying car 2, so the cash price taken is 25000.
            var run = GameRun.WithFirstCar(30000);
            var output = run.Play("wait 5;click _play OnPointerClick;wait 3;click _cars OnPointerClick;wait 2;click PickButton_2 OnPointerClick;wait 2;click CarPurchaseWidget _cur1Button;wait 2;screen;click ConfirmPaymentWindow _yes;wait 2;screen");
            Assert.Contains("windows: ConfirmPaymentWindow", output);
            Assert.Contains("cars: Car_2", output);
            // The toolbar shows cash and then gold, matching the profile's Currency1 and
            // Currency2.
            Assert.Contains("ToolbarCurrencyWidget labels: 5000 | 0", output);
            var profile = run.Profile;
            Assert.Equal(5000UL, profile.Inventory.Currency1);
            Assert.Equal(new[] { 1, 2 }, profile.Cars.Select(c => (int)c.Id));
            Assert.Equal(2, profile.Variables.PickedCarId);
        }

        [Fact]
        public void ShortOfCashOffersGoldAndBuysNothing()
        {
            // 1000 cash is below the 25000 that the purchase above takes, so the cash button leads
            // to ShortOnMoneyWindow, and clicking the Cash1 pack there must fail rather than pay.
            var run = GameRun.WithFirstCar(1000);
            var output = run.Play("wait 5;click _play OnPointerClick;wait 3;click _cars OnPointerClick;wait 2;click PickButton_2 OnPointerClick;wait 2;click CarPurchaseWidget _cur1Button;wait 2;click Cash1 OnPointerClick;wait 2;screen;back;wait 2");
            Assert.Contains("windows: ShortOnMoneyWindow", output);
            Assert.Contains("ShortOnMoneyWindow labels: 50000 for $0.99 | 600 for $0.99 | 900 for $0.99", output);
            Assert.Contains("OnPurchaseFailed", output);
            Assert.Equal(1000UL, run.Profile.Inventory.Currency1);
            // Nothing was bought: the cash is untouched and only car 1 is owned.
            Assert.Single(run.Profile.Cars);
        }

        [Fact]
        public void ShortOfCashPaysInGoldInstead()
        {
            // With 1000 cash and 300 gold, paying in gold leaves the cash at 1000 and the gold at
            // 50, so the car costs 250 gold.
            var run = GameRun.WithFirstCar(1000, 300);
            run.Play("wait 5;click _play OnPointerClick;wait 3;click _cars OnPointerClick;wait 2;click PickButton_2 OnPointerClick;wait 2;click CarPurchaseWidget _cur1Button;wait 2;click ShortOnMoneyWindow _useCoins;wait 2;click ConfirmPaymentWindow _yes;wait 2");
            var profile = run.Profile;
            Assert.Equal(1000UL, profile.Inventory.Currency1);
            Assert.Equal(50UL, profile.Inventory.Currency2);
            Assert.Equal(2, profile.Cars.Count);
        }

        [Fact]
        public void OwnedCarIsSelectedNotBoughtAndBackWalksOut()
        {
            // The first run buys car 2 as in the test above; the second run, on the same profile,
            // picks car 1 again.
            var run = GameRun.WithFirstCar(30000);
            run.Play("wait 5;click _play OnPointerClick;wait 3;click _cars OnPointerClick;wait 2;click PickButton_2 OnPointerClick;wait 2;click CarPurchaseWidget _cur1Button;wait 2;click ConfirmPaymentWindow _yes;wait 2");
            var output = run.Play("wait 5;click _play OnPointerClick;wait 3;click _cars OnPointerClick;wait 2;click PickButton_1 OnPointerClick;wait 2;click CarPurchaseWidget _selectButton;wait 2;screen;back;wait 2;screen");
            Assert.Contains("cars: Car_1", output);
            Assert.Contains("widget: BottomGarageMenuWidget", output);
            Assert.Contains("screen: MainMenuScreen", output);
            Assert.Equal(1, run.Profile.Variables.PickedCarId);
            // The cash is still 5000 after the second run, so selecting a car that is already
            // owned takes no money.
            Assert.Equal(5000UL, run.Profile.Inventory.Currency1);
        }

        [Fact]
        public void DayByDayCarShowsItsDaysLeftInsteadOfPrices()
        {
            // 900000 cash is more than any price needs, so the days-left label and the disabled
            // button come from the car's day-by-day kind, not from a lack of money.
            var output = GameRun.WithFirstCar(900000).Play("wait 5;click _play OnPointerClick;wait 3;click _cars OnPointerClick;wait 2;click PickButton_12 OnPointerClick;wait 2;screen;click CarPurchaseWidget _cur1Button");
            Assert.Contains("CarPurchaseWidget labels: Days left: 30", output);
            Assert.Contains("_cur1Button is not interactable", output);
        }

        [Fact]
        public void StatisticsWindowShowsThePickedCarsResults()
        {
            // Even with no money at all, the statistics window opens from the garage and lists the
            // level totals.
            var output = GameRun.WithFirstCar(0).Play("wait 5;click _play OnPointerClick;wait 3;click _statistics OnPointerClick;wait 2;screen");
            Assert.Contains("windows: CarStatsWindow", output);
            Assert.Contains("LevelsTotal=75", output);
        }
    }
}
