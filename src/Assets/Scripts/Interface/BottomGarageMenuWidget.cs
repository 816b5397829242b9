/*
 * Bottom menu of the garage. It wires its six buttons to the screens and modes they open. Each
 * time it is about to show, it enables the statistics, upgrades, customization and drive buttons
 * only when GameManager.Car is set. Wire is shared with the customization menu, so each button
 * wired through it plays a click and then runs its action, except while a car is loading.
 */
using CarParkingGame.Game;
using CarParkingGame.UiSolution.Interface;
using UnityEngine;
using UnityEngine.Events;

namespace CarParkingGame.Interface
{
	/// <summary>
	/// Bottom menu of the garage screen
	/// </summary>
	public class BottomGarageMenuWidget : UisWidgetMove
	{
		#region Fields

		[SerializeField] private BottomMenuButton _menu;
		[SerializeField] private BottomMenuButton _cars;
		[SerializeField] private BottomMenuButton _statistics;
		[SerializeField] private BottomMenuButton _upgrades;
		[SerializeField] private BottomMenuButton _customization;
		[SerializeField] private BottomMenuButton _drive;

		#endregion

		#region Lifecycle

		/// <summary>
		/// Wires the menu buttons
		/// </summary>
		public override void OnAwake()
		{
			Wire(_menu, UisManager.Show<MainMenuScreen>);
			Wire(_cars, CallCars);
			Wire(_statistics, UisManager.Show<CarStatsWindow>);
			Wire(_upgrades, CallUpgrades);
			Wire(_customization, CallCustomization);
			Wire(_drive, UisManager.Show<StagePickerScreen>);
			base.OnAwake();
		}

		protected override void DoBeforeShow()
		{
			base.DoBeforeShow();
			// Refreshing before each show keeps the buttons in step with a car bought or picked
			// while this menu was hidden.
			RefreshAfterCarPurchase();
		}

		#endregion

		#region Public

		/// <summary>
		/// Enables the buttons that need the picked car to be owned
		/// </summary>
		public void RefreshAfterCarPurchase()
		{
			// Menu and cars stay as Wire left them, so the player can still leave or pick another
			// car while the other four are disabled.
			var owned = GameManager.Car != null;
			_statistics.IsInteractable = owned;
			_upgrades.IsInteractable = owned;
			_customization.IsInteractable = owned;
			_drive.IsInteractable = owned;
		}

		#endregion

		#region Actions

		/// <summary>
		/// Makes the button tappable: a click sound, then the action, unless a car is loading
		/// </summary>
		internal static void Wire(BottomMenuButton button, UnityAction action)
		{
			// Every wired button starts interactable; RefreshAfterCarPurchase may later turn four
			// of them off.
			button.IsInteractable = true;
			button.OnClick.AddListener(() =>
			{
				// Taps during a car load are dropped without the click sound, so no screen change
				// starts mid-load.
				if (GameManager.LoadingCar)
					return;
				AudioManager.PlayButtonClick();
				action();
			});
		}

		private void CallCars()
		{
			UisManager.Get<GarageScreen>().SetGarageState(GarageScreen.GarageState.CarPicker);
			UisManager.Hide<BottomGarageMenuWidget>();
			UisManager.Show<CarPurchaseWidget>();
			UisManager.Show<ToolbarGoBackWidget>();
			UisManager.Show<CarPickerWidget>();
			UisManager.Get<CarPickerWidget>().Initialize();
			// Shown only if hidden, so opening the picker does not show the statistics widget
			// again when it is already visible.
			if (UisManager.Get<CarStatisticsWidget>().StateHidden)
				UisManager.Show<CarStatisticsWidget>();
		}

		private void CallUpgrades()
		{
			UisManager.Get<GarageScreen>().SetGarageState(GarageScreen.GarageState.Upgrades);
			UisManager.Hide<BottomGarageMenuWidget>();
			UisManager.Show<UpgradesPartsWidget>();
			UisManager.Show<UpgradesPurchaseWidget>();
			UisManager.Show<ToolbarGoBackWidget>();
		}

		private void CallCustomization()
		{
			UisManager.Get<GarageScreen>().SetGarageState(GarageScreen.GarageState.Customization);
			UisManager.Hide<BottomGarageMenuWidget>();
			// Customization hides the statistics widget that the car picker shows.
			UisManager.Hide<CarStatisticsWidget>();
			UisManager.Show<BottomCustomizationMenuWidget>();
		}

		#endregion
	}
}
