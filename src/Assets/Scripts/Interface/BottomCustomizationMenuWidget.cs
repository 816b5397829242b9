/*
 * Bottom menu of the garage's customization step. Each of its four buttons sets the garage state,
 * hides this menu and shows the go-back toolbar with the matching widget. Windows, paint and rims
 * share OpenPicker, which also shows the purchase widget and initializes the picker, while plates
 * shows only its own widget.
 */
using CarParkingGame.UiSolution.Interface;
using UnityEngine;

namespace CarParkingGame.Interface
{
	/// <summary>
	/// Bottom menu of the garage customization
	/// </summary>
	public class BottomCustomizationMenuWidget : UisWidgetMove
	{
		#region Fields

		[SerializeField] private BottomMenuButton _windows;
		[SerializeField] private BottomMenuButton _paint;
		[SerializeField] private BottomMenuButton _rims;
		[SerializeField] private BottomMenuButton _plates;

		#endregion

		#region Lifecycle

		/// <summary>
		/// Wires the menu buttons
		/// </summary>
		public override void OnAwake()
		{
			// Uses the garage menu's Wire, so these buttons also play the click sound and ignore
			// taps while a car is loading.
			BottomGarageMenuWidget.Wire(_windows, CallWindows);
			BottomGarageMenuWidget.Wire(_paint, CallPaint);
			BottomGarageMenuWidget.Wire(_rims, CallRims);
			BottomGarageMenuWidget.Wire(_plates, CallPlates);
			base.OnAwake();
		}

		#endregion

		#region Actions

		private static void OpenPicker<T>(GarageScreen.GarageState state) where T : AbstractScrollPickerWidget
		{
			UisManager.Get<GarageScreen>().SetGarageState(state);
			UisManager.Hide<BottomCustomizationMenuWidget>();
			UisManager.Show<CustomPurchaseWidget>();
			UisManager.Show<ToolbarGoBackWidget>();
			// The picker is shown first and then initialized, and this happens every time it is
			// opened, not only the first time.
			UisManager.Show<T>();
			UisManager.Get<T>().Initialize();
		}

		private void CallWindows()
		{
			OpenPicker<CustomWindowsWidget>(GarageScreen.GarageState.CustomWindows);
		}

		private void CallPaint()
		{
			OpenPicker<CustomColorsWidget>(GarageScreen.GarageState.CustomColors);
		}

		private void CallRims()
		{
			OpenPicker<CustomRimsWidget>(GarageScreen.GarageState.CustomRims);
		}

		private void CallPlates()
		{
			// Unlike the other three, this shows no purchase widget and calls no Initialize.
			UisManager.Get<GarageScreen>().SetGarageState(GarageScreen.GarageState.CustomLicense);
			UisManager.Hide<BottomCustomizationMenuWidget>();
			UisManager.Show<ToolbarGoBackWidget>();
			UisManager.Show<CustomPlatesWidget>();
		}

		#endregion
	}
}
