/*
 * Shows the buy or select panel for whichever car the picker last announced, and keeps that car's
 * id and both currency costs in fields. Each CarPickerWidget.SelectCar notification recomputes the
 * costs, checks ownership and sets which buttons and title are visible. A currency button opens a
 * confirm or short-on-money window. The window's callback, BuyWithCurrency1 or BuyWithCurrency2,
 * deducts the currency, unlocks and picks the car, saves, and refreshes this panel. The picker
 * subscription lasts only from OnEnable to OnDisable, so selections made while the widget is
 * disabled are not seen.
 */
namespace CarParkingGame.Interface
{
	using System;
	using UiSolution.Binding;
	using UiSolution.Interface;
	using UnityEngine;
	using UnityEngine.UI;

	public class CarPurchaseWidget : UisWidgetMove
	{
		[SerializeField] private UiSolution.Components.TextBinder _titleBinder;
		[SerializeField] private Button _cur1Button;
		[SerializeField] private Button _cur2Button;
		[SerializeField] private Button _selectButton;
		[SerializeField] private VideoButton _videoHelper;
		[SerializeField] private GameObject _dayByDayReward;
		[SerializeField] private GameObject _premiumVideoAddon;

		/// <summary>
		/// Balances are read fresh from the profile inventory on each access and compared with the
		/// cached costs before a purchase window opens.
		/// </summary>
		ulong OwnedCurrency1 => Game.GameConfig.Instance.Profile.Inventory.Currency1ReadOnly;
		ulong OwnedCurrency2 => Game.GameConfig.Instance.Profile.Inventory.Currency2ReadOnly;

		/// <summary>
		/// Raised from Bought with the id of the car that was just unlocked.
		/// </summary>
		public static Action<int> PurchaseCar;

		int _currency1Cost;
		int _currency2Cost;
		/// <summary>
		/// Car last announced by the picker, 0 until the first announcement. Buying, selecting and
		/// refreshing all act on this id.
		/// </summary>
		int _selectedId;
		
		void OnEnable()
		{
			CarPickerWidget.SelectCar += CarPickerWidgetOnSelectCar;
			_cur1Button.onClick.AddListener(ActionBuyCurrency1);
			_cur2Button.onClick.AddListener(ActionBuyCurrency2);
			_selectButton.onClick.AddListener(ActionSelect);
			_cur1Button.onClick.AddListener(Game.AudioManager.PlayButtonClick);
			_cur2Button.onClick.AddListener(Game.AudioManager.PlayButtonClick);
			_selectButton.onClick.AddListener(Game.AudioManager.PlayButtonClick);
		}

		void OnDisable()
		{
			CarPickerWidget.SelectCar -= CarPickerWidgetOnSelectCar;
			// RemoveAllListeners also drops the click-sound listeners, which is why OnEnable adds
			// every listener again each time.
			_cur1Button.onClick.RemoveAllListeners();
			_cur2Button.onClick.RemoveAllListeners();
			_selectButton.onClick.RemoveAllListeners();
		}

		public override void OnAwake()
		{
			base.OnAwake();
			// The premium video addon starts hidden, and nothing in this class turns it back on.
			_premiumVideoAddon.SetActive(false);
		}

		[BindableProperty]
		public int Bind_Currency1Cost
		{
			set
			{
				_currency1Cost = value;
				OnBindablePropertyChanged(nameof(Bind_Currency1Cost), value);
			}
			get => _currency1Cost;
		}

		[BindableProperty]
		public int Bind_Currency2Cost
		{
			set
			{
				_currency2Cost = value;
				OnBindablePropertyChanged(nameof(Bind_Currency2Cost), value);
			}
			get => _currency2Cost;
		}

		/// <summary>
		/// Days still needed before the day-by-day car unlocks. For example, 7 required days with 3
		/// counted gives 4.
		/// </summary>
		[BindableProperty] public int Bind_DaysLeft => Game.Configuration.PlayerProfile.CfgDayByDay.DaysToUnlockCar - Game.GameConfig.Instance.Profile.DayByDay.DaysCountReadOnly;
		[BindableProperty] public int Bind_DaysToUnlock => Game.Configuration.PlayerProfile.CfgDayByDay.DaysToUnlockCar;

		/// <summary>
		/// Re-runs the selection refresh only when the purchased car is the one on display, so its
		/// controls switch to Select.
		/// </summary>
		public void RefreshAfterCarPurchase(int carId)
		{
			if (_selectedId == carId)
			{
				CarPickerWidgetOnSelectCar(carId);
			}
		}

		void CarPickerWidgetOnSelectCar(int id)
		{
			_selectedId = id;
			var carSetup = Game.GameConfig.Instance.Cars.GetCarSetup(id);
			Bind_Currency1Cost = carSetup.CostCur1;
			Bind_Currency2Cost = carSetup.CostCur2;
			var bought = false;
			// Linear scan of the profile's owned cars. bought becomes true at the first matching
			// id.
			for (var i = 0; i < Game.GameConfig.Instance.Profile.Cars.Count; i++)
			{
				if (Game.GameConfig.Instance.Profile.Cars[i].Id != id)
					continue;
				bought = true;
				break;
			}

			// Exactly one set of controls is visible. An owned car shows Select. An unowned
			// day-by-day reward shows the reward panel. Any other unowned car shows both currency
			// buttons.
			_dayByDayReward.SetActive(!bought && carSetup.IsDayByDayReward);
			_cur1Button.gameObject.SetActive(!bought && !carSetup.IsDayByDayReward);
			_cur2Button.gameObject.SetActive(!bought && !carSetup.IsDayByDayReward);
			_selectButton.gameObject.SetActive(bought);
			if (bought)
			{
				_titleBinder.SetTranslationCode("cus_unlock_title2");
			}
			else if (carSetup.IsDayByDayReward)
			{
				_titleBinder.SetTranslationCode("cus_unlock_title3");
			}
			else
			{
				_titleBinder.SetTranslationCode("cus_unlock_title");
			} 
		}

		void ActionBuyCurrency1()
		{
			// Clicks are ignored while a car is loading.
			if (Game.GameManager.LoadingCar)
				return;
			// When currency 1 is short, the shortage window gets both costs and BuyWithCurrency2
			// as its action. Otherwise a confirm window charges currency 1 only.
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

		void ActionBuyCurrency2()
		{
			if (Game.GameManager.LoadingCar)
				return;
			if (OwnedCurrency2 < (ulong) _currency2Cost)
			{
				// When currency 2 is short, the shortage window gets no action to run.
				UisManager.Get<ShortOnMoneyWindow>().Prepare(0, _currency2Cost, null);
				UisManager.Show<ShortOnMoneyWindow>();
			}
			else
			{
				UisManager.Get<ConfirmPaymentWindow>().Prepare(0, _currency2Cost, BuyWithCurrency2);
				UisManager.Show<ConfirmPaymentWindow>();
			}
		}

		void ActionSelect()
		{
			if (Game.GameManager.LoadingCar)
				return;
			// The byte cast keeps only the low eight bits of the id, so 260 would be stored as 4.
			Game.GameConfig.Instance.Profile.Variables.PickedCarId = (byte) _selectedId;
			Game.GameConfig.SaveProfile();
			UisManager.OnBack(BackPressType.Other);
		}

		public void BuyWithCurrency1()
		{
			// A negated cost is passed to UpdateInventory. Currency 1 goes in the second slot and
			// currency 2 in the third, as BuyWithCurrency2 shows.
			Game.GameConfig.Instance.UpdateInventory(0, -_currency1Cost, 0, 0);
			Bought();
			Game.GameProgress.Progress.ReportProgress(new Game.GameProgress.UnlockCar(_currency1Cost, 0, _selectedId));
		}

		public void BuyWithCurrency2()
		{
			Game.GameConfig.Instance.UpdateInventory(0, 0, -_currency2Cost, 0);
			Bought();
			Game.GameProgress.Progress.ReportProgress(new Game.GameProgress.UnlockCar(0, _currency2Cost, _selectedId));
		}

		/// <summary>
		/// Unlocks, picks and saves the car before rerunning the selection refresh, whose ownership
		/// scan decides which controls show. It then notifies listeners and the garage menu.
		/// </summary>
		private void Bought()
		{
			Game.GameConfig.Instance.UnlockCar(_selectedId);
			Game.GameConfig.Instance.Profile.Variables.PickedCarId = (byte) _selectedId;
			Game.GameConfig.SaveProfile();

			CarPickerWidgetOnSelectCar(_selectedId);
			PurchaseCar.Invoke(_selectedId);
			UisManager.Get<BottomGarageMenuWidget>().RefreshAfterCarPurchase();
			// The starter pack is hidden once its TestedCar offer is no longer valid.
			if(!Game.GameConfig.IsSpecialOfferValid(Game.Configuration.CfgStarterPack.StarterPackType.TestedCar)) UisManager.Get<StarterPackWidget>().HideIfVisible();
		}
	}
}
