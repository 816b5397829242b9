/*
 * Sells the next level of the upgrade picked in UpgradesPartsWidget. It learns the selection from
 * the UpgradeChanged event while enabled and from SelectedUpgrade on each show. RefreshWidget then
 * looks up the next level's cost in both currencies, or swaps the buy buttons for a select button
 * once the level is at the top. The buy buttons open a confirmation or short-on-money window whose
 * callback is BuyWithCurrency1 or BuyWithCurrency2. Those methods deduct the cost, raise the car's
 * level, save, refresh the widgets that depend on it and report the purchase.
 */
namespace CarParkingGame.Interface
{
    using UiSolution.Binding;
    using UiSolution.Components;
    using UiSolution.Interface;
    using UnityEngine;
    using UnityEngine.UI;

    public class UpgradesPurchaseWidget : UisWidgetMove
    {
        [SerializeField] private TextBinder _title;
        [SerializeField] private Button _cur1Button;
        [SerializeField] private Button _cur2Button;
        [SerializeField] private Button _selectButton;
        [SerializeField] private VideoButton _videoHelper;
        [SerializeField] private GameObject _premiumVideoAddon;

        private int _currency1Cost;
        private int _currency2Cost;

        private UpgradesPartsWidget.UpgradeType _selectedUpgradeType;

        /// <summary>
        /// These are read-only balance views that the buy actions compare against the costs cast to
        /// ulong.
        /// </summary>
        private ulong OwnedCurrency1 { get { return Game.GameConfig.Instance.Profile.Inventory.Currency1ReadOnly; } }
        private ulong OwnedCurrency2 { get { return Game.GameConfig.Instance.Profile.Inventory.Currency2ReadOnly; } }

        [BindableProperty]
        public int Bind_Currency1Cost
        {
            get { return _currency1Cost; }
            // The setters push the new value to the bound UI through OnBindablePropertyChanged;
            // assigning the field directly would leave the displayed prices unchanged.
            set
            {
                _currency1Cost = value;
                OnBindablePropertyChanged("Bind_Currency1Cost", value);
            }
        }

        [BindableProperty]
        public int Bind_Currency2Cost
        {
            get { return _currency2Cost; }
            set
            {
                _currency2Cost = value;
                OnBindablePropertyChanged("Bind_Currency2Cost", value);
            }
        }

        private void OnEnable()
        {
            UpgradesPartsWidget.UpgradeChanged += UpgradesPartsWidgetOnUpgradeChanged;

            // Listeners are added on every enable. OnDisable clears them all, which stops a button
            // from firing its action twice after the widget is re-enabled.
            _cur1Button.onClick.AddListener(ActionBuyCurrency1);
            _cur2Button.onClick.AddListener(ActionBuyCurrency2);
            _selectButton.onClick.AddListener(ActionSelect);

            // Each button also plays the click sound through a separate listener.
            _cur1Button.onClick.AddListener(Game.AudioManager.PlayButtonClick);
            _cur2Button.onClick.AddListener(Game.AudioManager.PlayButtonClick);
            _selectButton.onClick.AddListener(Game.AudioManager.PlayButtonClick);
        }

        private void OnDisable()
        {
            UpgradesPartsWidget.UpgradeChanged -= UpgradesPartsWidgetOnUpgradeChanged;

            // RemoveAllListeners clears every listener on these buttons, including any added
            // outside this class.
            _cur1Button.onClick.RemoveAllListeners();
            _cur2Button.onClick.RemoveAllListeners();
            _selectButton.onClick.RemoveAllListeners();
        }

        public override void OnAwake()
        {
            base.OnAwake();
            // The premium video add-on starts hidden, and nothing in this class activates it
            // again.
            _premiumVideoAddon.SetActive(false);
        }

        protected override void DoBeforeShow()
        {
            base.DoBeforeShow();
            // Syncs with the upgrade currently selected, because UpgradeChanged events raised
            // while this widget was disabled were not received.
            UpgradesPartsWidgetOnUpgradeChanged(this, new UpgradePartsArgs(UisManager.Get<UpgradesPartsWidget>().SelectedUpgrade));
        }

        private void UpgradesPartsWidgetOnUpgradeChanged(object sender, UpgradePartsArgs args)
        {
            _selectedUpgradeType = args.Upgrade;
            RefreshWidget();
        }

        private void RefreshWidget()
        {
            // When the level is maxed the costs keep their previous values; only the buttons that
            // show them are hidden.
            var maxLevel = false;
            switch (_selectedUpgradeType)
            {
                case (UpgradesPartsWidget.UpgradeType.Speed):
                    {
                        _title.SetTranslationCode("upgr_speed");
                        // A level below the last index still has a next entry. With 4 entries,
                        // levels 0 to 2 show the costs of levels 1 to 3, and level 3 counts as
                        // maxed.
                        if (Game.GameManager.Car.SelectedUpgradeSpeed < Game.GameManager.CarSetup.UpgradeSpeed.Length - 1)
                        {
                            Bind_Currency1Cost = Game.GameManager.CarSetup.UpgradeSpeed[Game.GameManager.Car.SelectedUpgradeSpeed + 1].CostCur1;
                            Bind_Currency2Cost = Game.GameManager.CarSetup.UpgradeSpeed[Game.GameManager.Car.SelectedUpgradeSpeed + 1].CostCur2;
                        }
                        else
                        {
                            maxLevel = true;
                        }
                    }
                    break;

                case (UpgradesPartsWidget.UpgradeType.Acceleration):
                    {
                        _title.SetTranslationCode("upgr_acceleration");
                        if (Game.GameManager.Car.SelectedUpgradeAcceleration < Game.GameManager.CarSetup.UpgradeAcceleration.Length - 1)
                        {
                            Bind_Currency1Cost = Game.GameManager.CarSetup.UpgradeAcceleration[Game.GameManager.Car.SelectedUpgradeAcceleration + 1].CostCur1;
                            Bind_Currency2Cost = Game.GameManager.CarSetup.UpgradeAcceleration[Game.GameManager.Car.SelectedUpgradeAcceleration + 1].CostCur2;
                        }
                        else
                        {
                            maxLevel = true;
                        }
                    }
                    break;

                case (UpgradesPartsWidget.UpgradeType.Brakes):
                    {
                        _title.SetTranslationCode("upgr_brakes");
                        if (Game.GameManager.Car.SelectedUpgradeBrakes < Game.GameManager.CarSetup.UpgradeBrakes.Length - 1)
                        {
                            Bind_Currency1Cost = Game.GameManager.CarSetup.UpgradeBrakes[Game.GameManager.Car.SelectedUpgradeBrakes + 1].CostCur1;
                            Bind_Currency2Cost = Game.GameManager.CarSetup.UpgradeBrakes[Game.GameManager.Car.SelectedUpgradeBrakes + 1].CostCur2;
                        }
                        else
                        {
                            maxLevel = true;
                        }
                    }
                    break;

                case (UpgradesPartsWidget.UpgradeType.Turning):
                    {
                        _title.SetTranslationCode("upgr_turning");
                        if (Game.GameManager.Car.SelectedUpgradeTurning < Game.GameManager.CarSetup.UpgradeTurning.Length - 1)
                        {
                            Bind_Currency1Cost = Game.GameManager.CarSetup.UpgradeTurning[Game.GameManager.Car.SelectedUpgradeTurning + 1].CostCur1;
                            Bind_Currency2Cost = Game.GameManager.CarSetup.UpgradeTurning[Game.GameManager.Car.SelectedUpgradeTurning + 1].CostCur2;
                        }
                        else
                        {
                            maxLevel = true;
                        }
                    }
                    break;
            }

            // At max level only the select button is shown, and that button just goes back.
            _cur1Button.gameObject.SetActive(!maxLevel);
            _cur2Button.gameObject.SetActive(!maxLevel);
            _selectButton.gameObject.SetActive(maxLevel);

            // The statistics widget is refreshed for the garage car and the selected upgrade type
            // after every refresh, including the one that follows a purchase.
            UisManager.Get<CarStatisticsWidget>().RefreshUpgradeStats(UisManager.Get<GarageScreen>().Car, _selectedUpgradeType);
        }

        private void ActionBuyCurrency1()
        {
            // When currency 1 is short, the short-on-money window gets both prices and the
            // currency-2 purchase as its callback.
            if (OwnedCurrency1 < (ulong)_currency1Cost)
            {
                UisManager.Get<ShortOnMoneyWindow>().Prepare(_currency1Cost, _currency2Cost, BuyWithCurrency2);
                UisManager.Show<ShortOnMoneyWindow>();
            }
            else
            {
                UisManager.Get<ConfirmPaymentWindow>().Prepare(_currency1Cost, 0, BuyWithCurrency1);
                UisManager.Show<ConfirmPaymentWindow>();
            }
        }

        private void ActionBuyCurrency2()
        {
            if (OwnedCurrency2 < (ulong)_currency2Cost)
            {
                // When currency 2 is short, the short-on-money window gets no callback, so it has
                // no purchase to carry out.
                UisManager.Get<ShortOnMoneyWindow>().Prepare(0, _currency2Cost, null);
                UisManager.Show<ShortOnMoneyWindow>();
            }
            else
            {
                UisManager.Get<ConfirmPaymentWindow>().Prepare(0, _currency2Cost, BuyWithCurrency2);
                UisManager.Show<ConfirmPaymentWindow>();
            }
        }

        private void ActionSelect()
        {
            UisManager.OnBack(BackPressType.Other);
        }

        public void BuyWithCurrency1()
        {
            // The negative delta in the second slot takes the currency-1 cost from the balance
            // before the level is raised.
            Game.GameConfig.Instance.UpdateInventory(0,-_currency1Cost, 0, 0);
            Bought();
            Game.GameProgress.Progress.ReportProgress(new Game.GameProgress.Tuning(_selectedUpgradeType, _currency1Cost, 0));
        }

        public void BuyWithCurrency2()
        {
            Game.GameConfig.Instance.UpdateInventory(0, 0, -_currency2Cost, 0);
            Bought();
            Game.GameProgress.Progress.ReportProgress(new Game.GameProgress.Tuning(_selectedUpgradeType, 0, _currency2Cost));
        }

        /// <summary>
        /// Raises the selected upgrade's level by one before SaveProfile is called, then refreshes
        /// the widgets and goes back.
        /// </summary>
        private void Bought()
        {
            switch (_selectedUpgradeType)
            {
                case (UpgradesPartsWidget.UpgradeType.Speed):
                    {
                        Game.GameManager.Car.SelectedUpgradeSpeed++;
                    }
                    break;

                case (UpgradesPartsWidget.UpgradeType.Acceleration):
                    {
                        Game.GameManager.Car.SelectedUpgradeAcceleration++;
                    }
                    break;

                case (UpgradesPartsWidget.UpgradeType.Brakes):
                    {
                        Game.GameManager.Car.SelectedUpgradeBrakes++;
                    }
                    break;

                case (UpgradesPartsWidget.UpgradeType.Turning):
                    {
                        Game.GameManager.Car.SelectedUpgradeTurning++;
                    }
                    break;
            }

            Game.GameConfig.SaveProfile();
            // The parts widget's bindings are reread after the increment. RefreshWidget then loads
            // the next level's costs, or switches to the select button if the new level is the
            // last one.
            UisManager.Get<UpgradesPartsWidget>().RefreshBindings();
            RefreshWidget();
            UisManager.OnBack(BackPressType.Other);
        }
    }
}
