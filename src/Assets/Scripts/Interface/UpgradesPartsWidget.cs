/*
 * Lets the player pick one of four car upgrade categories with buttons and moves a highlight
 * outline under the chosen one. Each choice is announced through the static UpgradeChanged event
 * with UpgradePartsArgs. Bindable properties read each category's current level and maximum from
 * GameManager on demand. RefreshBindings pushes only the selected category's current level to the
 * bindings. The selection survives hiding and is re-applied and re-announced each time the widget
 * is shown.
 */
using System;
using CarParkingGame.UiSolution.Binding;
using CarParkingGame.UiSolution.Interface;

using UnityEngine;
using UnityEngine.UI;

namespace CarParkingGame.Interface
{
	/// <summary>
	/// Signature for UpgradeChanged handlers; the args carry the selected category.
	/// </summary>
	public delegate void UpgradePartsEventHandler(object sender, UpgradePartsArgs args);

	/// <summary>
	/// Carries the selected upgrade category to UpgradeChanged handlers; the value is set once, in
	/// the constructor.
	/// </summary>
	public class UpgradePartsArgs : EventArgs
	{
		public UpgradePartsArgs(UpgradesPartsWidget.UpgradeType upgrade)
		{
			this.Upgrade = upgrade;
		}
		
		public UpgradesPartsWidget.UpgradeType Upgrade { get; private set; }
	}

	public class UpgradesPartsWidget : UisWidgetMove 
	{
		[SerializeField] private Button _upgrSpeed;
		[SerializeField] private Button _upgrAcceleration;
		[SerializeField] private Button _upgrBrakes;
		[SerializeField] private Button _upgrTurning;
		[SerializeField] private RectTransform _outline;

		public static event UpgradePartsEventHandler UpgradeChanged;
		
		public UpgradeType SelectedUpgrade { get; private set; }

		[BindableProperty]
		public int Bind_SpeedCurrent => Game.GameManager.Car.SelectedUpgradeSpeed;
		
		/// <summary>
		/// The maximum is the last index of the car setup's level array; for example, five speed
		/// entries give 4.
		/// </summary>
		[BindableProperty]
		public int Bind_SpeedMax => Game.GameManager.CarSetup.UpgradeSpeed.Length - 1;
		
		[BindableProperty]
		public int Bind_AccelerationCurrent => Game.GameManager.Car.SelectedUpgradeAcceleration;
		
		[BindableProperty]
		public int Bind_AccelerationMax => Game.GameManager.CarSetup.UpgradeAcceleration.Length - 1;
		
		[BindableProperty]
		public int Bind_BrakesCurrent => Game.GameManager.Car.SelectedUpgradeBrakes;
		
		[BindableProperty]
		public int Bind_BrakesMax => Game.GameManager.CarSetup.UpgradeBrakes.Length - 1;
		
		[BindableProperty]
		public int Bind_TurningCurrent => Game.GameManager.Car.SelectedUpgradeTurning;
		
		[BindableProperty]
		public int Bind_TurningMax => Game.GameManager.CarSetup.UpgradeTurning.Length - 1;
		
		protected override void DoBeforeShow()
		{
			base.DoBeforeShow();
			
			// Re-applies the stored selection, which is Speed by default, so the outline and
			// UpgradeChanged listeners match it on every show.
			SelectUpgrade(SelectedUpgrade);
		}

		private void OnEnable()
		{
			_upgrSpeed.onClick.AddListener(() => { SelectUpgrade(UpgradeType.Speed); });
			_upgrAcceleration.onClick.AddListener(() => { SelectUpgrade(UpgradeType.Acceleration); });
			_upgrBrakes.onClick.AddListener(() => { SelectUpgrade(UpgradeType.Brakes); });
			_upgrTurning.onClick.AddListener(() => { SelectUpgrade(UpgradeType.Turning); });
			
			_upgrSpeed.onClick.AddListener(Game.AudioManager.PlayButtonClick);
			_upgrAcceleration.onClick.AddListener(Game.AudioManager.PlayButtonClick);
			_upgrBrakes.onClick.AddListener(Game.AudioManager.PlayButtonClick);
			_upgrTurning.onClick.AddListener(Game.AudioManager.PlayButtonClick);				
		}

		private void OnDisable()
		{
			// Clearing the listeners added in OnEnable stops them piling up with each enable.
			_upgrSpeed.onClick.RemoveAllListeners();
			_upgrAcceleration.onClick.RemoveAllListeners();
			_upgrBrakes.onClick.RemoveAllListeners();
			_upgrTurning.onClick.RemoveAllListeners();
		}

		public void SelectUpgrade(UpgradeType upgrade)
		{
			SelectedUpgrade = upgrade;
			// Enum order sets the outline's x offset in 170-unit steps: Speed 0, Acceleration 170,
			// Brakes 340, Turning 510.
			_outline.anchoredPosition = new Vector2(170f, 0f) * (int)upgrade;

			// Raised on every call, including when the current category is selected again.
			if (UpgradeChanged != null) UpgradeChanged(this, new UpgradePartsArgs(SelectedUpgrade));
		}

		public void RefreshBindings()
		{
			// Only the selected category's current level is re-announced; the maximums and other
			// categories are not refreshed here.
			switch (SelectedUpgrade)
			{
				case UpgradeType.Speed: 
					OnBindablePropertyChanged("Bind_SpeedCurrent",Bind_SpeedCurrent);
					break;
				case UpgradeType.Acceleration:
					OnBindablePropertyChanged("Bind_AccelerationCurrent",Bind_AccelerationCurrent);
					break;
				case UpgradeType.Brakes:
					OnBindablePropertyChanged("Bind_BrakesCurrent",Bind_BrakesCurrent);
					break;
				case UpgradeType.Turning:
					OnBindablePropertyChanged("Bind_TurningCurrent",Bind_TurningCurrent);
					break;
			}
		}
		
		public enum UpgradeType
		{ 
			Speed,
			Acceleration,
			Brakes,
			Turning
		}
	}
}
