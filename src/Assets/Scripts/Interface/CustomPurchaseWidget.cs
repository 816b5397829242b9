/*
 * Shows the price and the buy or select buttons for the car part picked in a customization picker,
 * and carries out the purchase. The pickers' static SelectCustomPart events feed the handlers,
 * which record the part type and id (or plate label), publish both currency costs through bindable
 * properties and swap between buy buttons and a select button. A buy action opens a confirm or
 * short-on-money window with a BuyWithCurrency callback, which charges the inventory, reports
 * progress and calls Bought. Bought unlocks and equips the part, refreshes the buttons, saves the
 * profile and navigates. ActionSelect only equips a part that is already owned.
 */
using System;
using CarParkingGame.UiSolution.Binding;
using CarParkingGame.UiSolution.Components;
using CarParkingGame.UiSolution.Interface;
using UnityEngine;
using UnityEngine.UI;

namespace CarParkingGame.Interface
{
    public class CustomPurchaseWidget : UisWidgetMove
    {
        [SerializeField] private TextBinder _titleBinder;
        [SerializeField] private Button _cur1Button;
        [SerializeField] private Button _cur2Button;
        [SerializeField] private Button _selectButton;
        [SerializeField] private VideoButton _videoHelper;
        [SerializeField] private GameObject _premiumVideoAddon;
        /// <summary>
        /// Raised by Bought after a window, color or rim purchase, with the type and id; buying
        /// plates does not raise it.
        /// </summary>
        public static Action<PurchaseType, int> PurchaseCustomization;

        private int _currency1Cost;
        private int _currency2Cost;

        /// <summary>
        /// Id of the selected window, color or rim. Plates use _selectedPlates instead, so which
        /// field counts depends on _selectedPurchaseType.
        /// </summary>
        private int _selectedId = 0;
        private string _selectedPlates;
        /// <summary>
        /// Decides which branch ActionSelect and Bought take; it stays Windows until a picker
        /// reports a selection.
        /// </summary>
        private PurchaseType _selectedPurchaseType = PurchaseType.Windows;

        public enum PurchaseType
        {
            Windows,
            Color,
            Rims,
            Plates
        }

        private ulong OwnedCurrency1
        {
            get { return Game.GameConfig.Instance.Profile.Inventory.Currency1ReadOnly; }
        }

        private ulong OwnedCurrency2
        {
            get { return Game.GameConfig.Instance.Profile.Inventory.Currency2ReadOnly; }
        }

        // ========================================================
        // Unity

        private void OnEnable()
        {
            // Each picker has its own static event, so this one widget serves all four pickers,
            // but only while it is enabled.
            CustomWindowsWidget.SelectCustomPart += CustomWindowsWidgetOnSelectCustomPart;
            CustomColorsWidget.SelectCustomPart += CustomColorsWidgetOnSelectCustomPart;
            CustomRimsWidget.SelectCustomPart += CustomRimsWidgetOnSelectCustomPart;
            CustomPlatesWidget.SelectCustomPart += CustomPlatesWidgetOnSelectCustomPart;

            _cur1Button.onClick.AddListener(ActionBuyCurrency1);
            _cur2Button.onClick.AddListener(ActionBuyCurrency2);
            _selectButton.onClick.AddListener(ActionSelect);

            _cur1Button.onClick.AddListener(Game.AudioManager.PlayButtonClick);
            _cur2Button.onClick.AddListener(Game.AudioManager.PlayButtonClick);
            _selectButton.onClick.AddListener(Game.AudioManager.PlayButtonClick);
        }

        private void OnDisable()
        {
            CustomWindowsWidget.SelectCustomPart -= CustomWindowsWidgetOnSelectCustomPart;
            CustomColorsWidget.SelectCustomPart -= CustomColorsWidgetOnSelectCustomPart;
            CustomRimsWidget.SelectCustomPart -= CustomRimsWidgetOnSelectCustomPart;
            CustomPlatesWidget.SelectCustomPart -= CustomPlatesWidgetOnSelectCustomPart;

            // RemoveAllListeners also drops the click-sound listeners, so OnEnable can add
            // everything again without listeners piling up over enable cycles.
            _cur1Button.onClick.RemoveAllListeners();
            _cur2Button.onClick.RemoveAllListeners();
            _selectButton.onClick.RemoveAllListeners();
        }

        public override void OnAwake()
        {
            base.OnAwake();
            _premiumVideoAddon.SetActive(false);
        }

        // ========================================================
        // Bindings

        [BindableProperty]
        public int Bind_Currency1Cost
        {
            get { return _currency1Cost; }
            set
            {
                _currency1Cost = value;
                // The name string must match the property name for the binding system to route the
                // value.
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

        // ========================================================
        // Customization Listener

        private void CustomRimsWidgetOnSelectCustomPart(int id)
        {
            // The type and id are recorded first so that ActionSelect and Bought act on this rim,
            // then its costs are read from config.
            _selectedPurchaseType = PurchaseType.Rims;
            _selectedId = id;
            var rimToUnlock = Game.GameConfig.Instance.Cars.GetCarRim(id);
            Bind_Currency1Cost = rimToUnlock.CostCur1;
            Bind_Currency2Cost = rimToUnlock.CostCur2;

            // An owned rim gets only the select button and the second title; an unowned one gets
            // the two buy buttons and the first title.
            var unlocked = Game.GameManager.Car.UnlockedRims.Contains(id);
            _cur1Button.gameObject.SetActive(!unlocked);
            _cur2Button.gameObject.SetActive(!unlocked);
            _selectButton.gameObject.SetActive(unlocked);
            _titleBinder.SetTranslationCode(unlocked ? "cus_unlock_title2" : "cus_unlock_title");
        }

        private void CustomColorsWidgetOnSelectCustomPart(int id)
        {
            _selectedPurchaseType = PurchaseType.Color;
            _selectedId = id;
            var colorToUnlock = Game.GameConfig.Instance.Cars.GetCarColor(id);
            Bind_Currency1Cost = colorToUnlock.CostCur1;
            Bind_Currency2Cost = colorToUnlock.CostCur2;

            var unlocked = Game.GameManager.Car.UnlockedColors.Contains(id);
            _cur1Button.gameObject.SetActive(!unlocked);
            _cur2Button.gameObject.SetActive(!unlocked);
            _selectButton.gameObject.SetActive(unlocked);
            _titleBinder.SetTranslationCode(unlocked ? "cus_unlock_title2" : "cus_unlock_title");
        }

        private void CustomWindowsWidgetOnSelectCustomPart(int id)
        {
            _selectedPurchaseType = PurchaseType.Windows;
            _selectedId = id;
            var windowToUnlock = Game.GameConfig.Instance.Cars.GetCarWindow(id);
            Bind_Currency1Cost = windowToUnlock.CostCur1;
            Bind_Currency2Cost = windowToUnlock.CostCur2;

            var unlocked = Game.GameManager.Car.UnlockedWindows.Contains(id);
            _cur1Button.gameObject.SetActive(!unlocked);
            _cur2Button.gameObject.SetActive(!unlocked);
            _selectButton.gameObject.SetActive(unlocked);
            _titleBinder.SetTranslationCode(unlocked ? "cus_unlock_title2" : "cus_unlock_title");
        }

        /// <summary>
        /// All plates share one price from the CarPlates config, and the choice is kept as a label
        /// string, not an id.
        /// </summary>
        private void CustomPlatesWidgetOnSelectCustomPart(string label)
        {
            _selectedPurchaseType = PurchaseType.Plates;
            _selectedPlates = label;
            var platesToUnlock = Game.GameConfig.Instance.Cars.CarPlates;
            Bind_Currency1Cost = platesToUnlock.CostCur1;
            Bind_Currency2Cost = platesToUnlock.CostCur2;

            // A plate counts as owned only when it equals the car's current license or is empty,
            // so any new non-empty text shows the buy buttons. The title is not changed for
            // plates.
            var unlocked = Game.GameManager.Car.SelectedLicense.Equals(label) || string.IsNullOrEmpty(label);
            _cur1Button.gameObject.SetActive(!unlocked);
            _cur2Button.gameObject.SetActive(!unlocked);
            _selectButton.gameObject.SetActive(unlocked);
        }

        // ========================================================
        // Actions

        private void ActionBuyCurrency1()
        {
            // Example: owning 40 with a cost of 100 opens ShortOnMoneyWindow with both costs and
            // BuyWithCurrency2 as the callback. Owning 100 or more opens ConfirmPaymentWindow for
            // currency 1 only.
            if (OwnedCurrency1 < (ulong) _currency1Cost)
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
            if (OwnedCurrency2 < (ulong) _currency2Cost)
            {
                // Unlike the currency 1 path, the short-on-money window gets no purchase callback
                // here.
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
            // Equips an owned part without charging; the handlers show this button only when they
            // find the part unlocked.
            switch (_selectedPurchaseType)
            {
                case PurchaseType.Windows:
                    Game.GameManager.Car.SelectedWindowId = _selectedId;
                    break;

                case PurchaseType.Color:
                    Game.GameManager.Car.SelectedColorId = _selectedId;
                    break;

                case PurchaseType.Rims:
                    Game.GameManager.Car.SelectedRimId = _selectedId;
                    break;

                case PurchaseType.Plates:
                    Game.GameManager.Car.SelectedLicense = _selectedPlates;
                    break;
            }

            // The profile is saved before going back so the equipped part persists.
            Game.GameConfig.SaveProfile();
            UisManager.OnBack(BackPressType.Other);
        }

        /// <summary>
        /// Public so it can be passed to the payment windows as a callback. The negative cost in
        /// the second argument subtracts currency 1, and the progress report carries the spend in
        /// the currency 1 slot.
        /// </summary>
        public void BuyWithCurrency1()
        {
            Game.GameConfig.Instance.UpdateInventory(0, -_currency1Cost, 0, 0);
            Game.GameProgress.Progress.ReportProgress(new Game.GameProgress.Customization(_selectedPurchaseType, _currency1Cost, 0));
            Bought();
        }

        public void BuyWithCurrency2()
        {
            // Works like BuyWithCurrency1, but the negative cost goes in the third argument and
            // the report carries it in the currency 2 slot.
            Game.GameConfig.Instance.UpdateInventory(0, 0, -_currency2Cost, 0);
            Game.GameProgress.Progress.ReportProgress(new Game.GameProgress.Customization(_selectedPurchaseType, 0, _currency2Cost));
            Bought();
        }

        private void Bought()
        {
            // Each part branch adds the id to the unlocked set before it runs the select handler
            // again. The handler then sees the part as owned and swaps the buy buttons for the
            // select button.
            switch (_selectedPurchaseType)
            {
                case PurchaseType.Windows:
                    Game.GameManager.Car.UnlockedWindows.Add(_selectedId);
                    Game.GameManager.Car.SelectedWindowId = _selectedId;
                    CustomWindowsWidgetOnSelectCustomPart(_selectedId);
                    PurchaseCustomization.Invoke(_selectedPurchaseType, _selectedId);
                    break;

                case PurchaseType.Color:
                    Game.GameManager.Car.UnlockedColors.Add(_selectedId);
                    Game.GameManager.Car.SelectedColorId = _selectedId;
                    CustomColorsWidgetOnSelectCustomPart(_selectedId);
                    PurchaseCustomization.Invoke(_selectedPurchaseType, _selectedId);
                    break;

                case PurchaseType.Rims:
                    Game.GameManager.Car.UnlockedRims.Add(_selectedId);
                    Game.GameManager.Car.SelectedRimId = _selectedId;
                    CustomRimsWidgetOnSelectCustomPart(_selectedId);
                    PurchaseCustomization.Invoke(_selectedPurchaseType, _selectedId);
                    break;

                case PurchaseType.Plates:
                    // Plates have no unlocked set. Buying sets the license, counts the change,
                    // applies the text to the garage car and runs the handler again; the label now
                    // matches the license, so the select button shows.
                    Game.GameManager.Car.SelectedLicense = _selectedPlates;
                    Game.GameManager.Car.ChangedLicenceCount += 1;
                    UisManager.Get<GarageScreen>().Car.SetLicensePlates(_selectedPlates);
                    CustomPlatesWidgetOnSelectCustomPart(_selectedPlates);
                    Game.AudioManager.PlaySound(Game.AudioManager.Sounds.CustomPlates);
                    // The plates branch returns to the garage in customization state on its own,
                    // which is why the OnBack below skips plates.
                    UisManager.Get<GarageScreen>().SetGarageState(GarageScreen.GarageState.Customization);
                    UisManager.Show<GarageScreen>();
                    break;
            }

            // Saved once after any branch, so the unlock, the selection and the license change
            // persist together.
            Game.GameConfig.SaveProfile();

            if (_selectedPurchaseType != PurchaseType.Plates)
            {
                UisManager.OnBack(BackPressType.Other);
            }
        }
    }
}
