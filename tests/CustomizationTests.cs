/*
 * Drives the garage's customization and upgrade screens through scripted GameRun sessions and
 * checks both the printed screen dumps and the saved profile. A purchase is made by picking an
 * item, pressing _cur1Button on the purchase widget and confirming. A second Play on the same run
 * checks that a bought item stays selected and is not charged again. The upgrade tests read the
 * stat bars before and after a level, and the last test shows a saved speed level changing how
 * fast the driven car goes.
 */
using System.Linq;
using Xunit;

namespace CarParkingGame.Tests
{
    public class CustomizationTests
    {
        /// <summary>
        /// Script prefix shared by every test here, put ahead of each test's own commands.
        /// </summary>
        private const string Garage = "wait 5;click _play OnPointerClick;wait 3;";

        [Fact]
        public void PaintRimsWindowsAndPlatesAreBoughtOnceAndKept()
        {
            var run = GameRun.WithFirstCar(100000);
            var output = run.Play(Garage + "click _customization OnPointerClick;wait 2;"
                + "click _paint OnPointerClick;wait 2;click PickButton_3 OnPointerClick;wait 1;click CustomPurchaseWidget _cur1Button;wait 2;click ConfirmPaymentWindow _yes;wait 2;back;wait 2;"
                + "click _rims OnPointerClick;wait 2;click PickButton_5 OnPointerClick;wait 1;click CustomPurchaseWidget _cur1Button;wait 2;click ConfirmPaymentWindow _yes;wait 2;back;wait 2;"
                + "click _windows OnPointerClick;wait 2;click PickButton_2 OnPointerClick;wait 1;click CustomPurchaseWidget _cur1Button;wait 2;click ConfirmPaymentWindow _yes;wait 2;back;wait 2;"
                + "click _plates OnPointerClick;wait 2;click CustomPlatesWidget _label PARK 42;wait 1;click CustomPurchaseWidget _cur1Button;wait 2;click ConfirmPaymentWindow _yes;wait 3;screen");
            Assert.Contains("paint=3 windows=2 rims=Rim_5 plate=PARK 42", output);
            // Single throws unless the profile holds exactly one car, so all four purchases must
            // land on the first car.
            var car = run.Profile.Cars.Single();
            Assert.Equal(3, car.SelectedColorId);
            Assert.Equal(5, car.SelectedRimId);
            Assert.Equal(2, car.SelectedWindowId);
            Assert.Equal("PARK 42", car.SelectedLicense);
            // The cost of the four purchases is taken from the result rather than fixed, so the
            // second session can check that nothing more was charged.
            var spent = 100000UL - run.Profile.Inventory.Currency1;

            // Picking paint 3 again in a new session must show Unlocked instead of a price, with
            // the balance unchanged.
            var again = run.Play(Garage + "screen;click _customization OnPointerClick;wait 2;click _paint OnPointerClick;wait 2;click PickButton_3 OnPointerClick;wait 1;screen");
            Assert.Contains("paint=3 windows=2 rims=Rim_5 plate=PARK 42", again);
            Assert.Contains("CustomPurchaseWidget labels: Unlocked", again);
            Assert.Equal(100000UL - spent, run.Profile.Inventory.Currency1);
        }

        [Fact]
        public void PreviewLeftUnboughtIsGoneAfterBack()
        {
            var output = GameRun.WithFirstCar(100000).Play(Garage + "screen;click _customization OnPointerClick;wait 2;click _paint OnPointerClick;wait 2;click PickButton_3 OnPointerClick;wait 1;screen;back;wait 2;screen");
            // The three screen commands give three cars: lines, taken before the preview, during
            // it and after back; the first and last must match.
            var cars = output.Split('\n').Where(l => l.StartsWith("cars: ")).ToList();
            Assert.Contains("paint=3", cars[1]);
            Assert.Equal(cars[0], cars[2]);
        }
    

        [Fact]
        public void UpgradeLevelIsBoughtShownInTheStatisticsAndKept()
        {
            var run = GameRun.WithFirstCar(10000);
            var output = run.Play(Garage + "click _upgrades OnPointerClick;wait 2;click UpgradesPartsWidget _upgrSpeed;wait 1;screen;click UpgradesPurchaseWidget _cur1Button;wait 2;click ConfirmPaymentWindow _yes;wait 2;screen");
            // A level costing 2000 out of 10000 leaves the 8000 asserted below.
            Assert.Contains("UpgradesPurchaseWidget Currency1Cost=2000", output);
            // Before the purchase the speed row's two bars read 0.4 and 0.44.
            Assert.Contains("_speed.Bar=0.4 _speed.UpgradeBar=0.44", output);
            Assert.Contains("SpeedUpgrade=<sprite name=upgrade> 1", output);
            Assert.Equal(1, run.Profile.Cars.Single().SelectedUpgradeSpeed);
            Assert.Equal(8000UL, run.Profile.Inventory.Currency1);
            Assert.Contains("SpeedUpgrade=<sprite name=upgrade> 1", run.Play(Garage + "screen"));
        }

        [Fact]
        public void MaxedUpgradeOffersNoPurchaseAndKeepsItsBars()
        {
            var run = GameRun.WithFirstCar(100000);
            // Level 5 is written straight into the saved profile. At that level both bars read
            // 0.62, the purchase button refuses the click and the 100000 stays untouched.
            run.EditProfile(p => p.Cars[0].SelectedUpgradeSpeed = 5);
            var output = run.Play(Garage + "click _upgrades OnPointerClick;wait 2;click UpgradesPartsWidget _upgrSpeed;wait 1;screen;click UpgradesPurchaseWidget _cur1Button");
            Assert.Contains("_speed.Bar=0.62 _speed.UpgradeBar=0.62", output);
            Assert.Contains("_cur1Button is not interactable", output);
            Assert.Equal(100000UL, run.Profile.Inventory.Currency1);
        }
    

        [Fact]
        public void BoughtLevelsReachTheDrivenCar()
        {
            const string drive = Garage + "click _drive OnPointerClick;wait 3;click Level1 OnPointerClick;wait 5;click TimeAttackStartWindow _startButton;wait 3;click TimeAttackPlayWindow OnPointerDown;wait 1;axis Accelerate 1;wait 8;screen";
            var run = GameRun.WithFirstCar(0);
            // Without upgrades the car shows speed 18 after eight seconds at full throttle, and
            // with SelectedUpgradeSpeed 5 it shows 28. The trailing space stops 18 from also
            // matching a longer number such as 180.
            Assert.Contains("cars: Car_1 speed=18 ", run.Play(drive));
            run.EditProfile(p => p.Cars[0].SelectedUpgradeSpeed = 5);
            Assert.Contains("cars: Car_1 speed=28 ", run.Play(drive));
        }
    }
}
