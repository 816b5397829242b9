/*
 * Displays four stat bars for a car, along with drive-type and assist icons and upgrade-level
 * labels. RefreshStats shows the current stats: the selected upgrade levels for an owned car, or
 * level 0 for one not owned. RefreshUpgradeStats also previews the next level of one upgrade type
 * on each item's second bar. Both read the setup from the car config and ownership from the
 * profile. If either throws, the bars show whatever values were already set and zero for the rest.
 * CarStatisticsItem turns a stat on a 0 to 100 scale into a bar fill.
 */
namespace CarParkingGame.Interface
{
	using System;
	using Cars;
	using Game;
	using UiSolution.Binding;
	using UiSolution.Interface;
	using UnityEngine;
	using UnityEngine.UI;

	public class CarStatisticsWidget : UisWidgetMove
	{
		[SerializeField] private CarStatisticsItem _speed;
		[SerializeField] private CarStatisticsItem _acceleration;
		[SerializeField] private CarStatisticsItem _brakes;
		[SerializeField] private CarStatisticsItem _turning;

		[SerializeField] private GameObject _driveAwd;
		[SerializeField] private GameObject _driveFwd;
		[SerializeField] private GameObject _driveRwd;
		
		[SerializeField] private Image _absIcon;
		[SerializeField] private Image _espIcon;
		[SerializeField] private Image _tcIcon;
		/// <summary>
		/// Tint for an assist icon: enabled colour when the car setup has that assist, disabled
		/// colour when it does not.
		/// </summary>
		[SerializeField] private Color _addonEnabled;
		[SerializeField] private Color _addonDisabled;

		/// <summary>
		/// Rich-text upgrade labels. Each stays empty for level 0 or for a car that is not owned.
		/// </summary>
		private string _bindSpeedUpgrade = string.Empty;
		private string _bindAccelerationUpgrade = string.Empty;
		private string _bindBrakesUpgrade = string.Empty;
		private string _bindTurningUpgrade = string.Empty;
		
		[BindableProperty]
		public string Bind_SpeedUpgrade
		{
			get => _bindSpeedUpgrade;
			set
			{
				_bindSpeedUpgrade = value;
				OnBindablePropertyChanged(nameof(Bind_SpeedUpgrade), value);
			}
		}

		[BindableProperty]
		public string Bind_AccelerationUpgrade
		{
			get => _bindAccelerationUpgrade;
			set
			{
				_bindAccelerationUpgrade = value;
				OnBindablePropertyChanged(nameof(Bind_AccelerationUpgrade), value);
			}
		}

		[BindableProperty]
		public string Bind_BrakesUpgrade
		{
			get => _bindBrakesUpgrade;
			set
			{
				_bindBrakesUpgrade = value;
				OnBindablePropertyChanged(nameof(Bind_BrakesUpgrade), value);
			}
		}

		[BindableProperty]
		public string Bind_TurningUpgrade
		{
			get => _bindTurningUpgrade;
			set
			{
				_bindTurningUpgrade = value;
				OnBindablePropertyChanged(nameof(Bind_TurningUpgrade), value);
			}
		}

		public void RefreshStats(CarSetup car)
		{
			// Zeros stay in place for any stat not reached before an exception.
			var values = new[] {0, 0, 0, 0};
			try
			{
				var carSetup = Game.GameConfig.Instance.Cars.GetCarSetup(car.CarId);
				var myCar = Game.GameConfig.Instance.Profile.GetCar(car.CarId);

				RefreshCarAddons(carSetup);
				// Labels are refreshed before the stat arrays are indexed, so they update even if
				// indexing later throws.
				RefreshUpgradeLevels(myCar);

				// An owned car reads each stat array at its selected upgrade level. A car that is
				// not owned reads index 0, the base stats.
				if (myCar != null)
				{
					values[0] = carSetup.StatsSpeed     [myCar.SelectedUpgradeSpeed];
					values[1] = carSetup.StatsAcceleration[myCar.SelectedUpgradeAcceleration];
					values[2] = carSetup.StatsBrakes      [myCar.SelectedUpgradeBrakes];
					values[3] = carSetup.StatsTurning     [myCar.SelectedUpgradeTurning];
				}
				else
				{
					values[0] = carSetup.StatsSpeed     [0];
					values[1] = carSetup.StatsAcceleration[0];
					values[2] = carSetup.StatsBrakes      [0];
					values[3] = carSetup.StatsTurning     [0];
				}
			}
			catch (Exception) { }

			_speed.RefreshBar       (values[0]);
			_acceleration.RefreshBar(values[1]);
			_brakes.RefreshBar      (values[2]);
			_turning.RefreshBar     (values[3]);
		}

		public void RefreshUpgradeStats(CarSetup car, UpgradesPartsWidget.UpgradeType type)
		{
			// upgradeValues starts equal to the current stats. Only the chosen type is then raised
			// to its next level.
			var values        = new[] {0   , 0, 0, 0};
			var upgradeValues = new[] {0   , 0, 0, 0};
			try
			{
				var carSetup = Game.GameConfig.Instance.Cars.GetCarSetup(car.CarId);
				var myCar = Game.GameConfig.Instance.Profile.GetCar(car.CarId);
				
				RefreshUpgradeLevels(myCar);

				values[0] = upgradeValues[0] = carSetup.StatsSpeed     [myCar.SelectedUpgradeSpeed];
				values[1] = upgradeValues[1] = carSetup.StatsAcceleration[myCar.SelectedUpgradeAcceleration];
				values[2] = upgradeValues[2] = carSetup.StatsBrakes      [myCar.SelectedUpgradeBrakes];
				values[3] = upgradeValues[3] = carSetup.StatsTurning     [myCar.SelectedUpgradeTurning];
				// Only the one stat matching type gets a preview. The other three bars show
				// identical current and upgrade fills.
				switch (type)
				{
					case UpgradesPartsWidget.UpgradeType.Speed:
						// Example: speed level 2 with UpgradeSpeed of length 4 gives 2 < 3, so the
						// preview reads StatsSpeed[3]. At level 3 there is no next level, and the
						// preview equals the current value.
						if (myCar.SelectedUpgradeSpeed < carSetup.UpgradeSpeed.Length - 1)
							upgradeValues[0] = carSetup.StatsSpeed[myCar.SelectedUpgradeSpeed + 1];
						break;
					case UpgradesPartsWidget.UpgradeType.Acceleration:
						if (myCar.SelectedUpgradeAcceleration < carSetup.UpgradeAcceleration.Length - 1)
							upgradeValues[1] = carSetup.StatsAcceleration[myCar.SelectedUpgradeAcceleration + 1];
						break;
					case UpgradesPartsWidget.UpgradeType.Brakes:
						if (myCar.SelectedUpgradeBrakes < carSetup.UpgradeBrakes.Length - 1)
							upgradeValues[2] = carSetup.StatsBrakes[myCar.SelectedUpgradeBrakes + 1];
						break;
					case UpgradesPartsWidget.UpgradeType.Turning:
						if (myCar.SelectedUpgradeTurning < carSetup.UpgradeTurning.Length - 1)
							upgradeValues[3] = carSetup.StatsTurning[myCar.SelectedUpgradeTurning + 1];
						break;
				}
			}
			catch (Exception) { }

			_speed.RefreshUpgradeBar       (values[0], upgradeValues[0]);
			_acceleration.RefreshUpgradeBar(values[1], upgradeValues[1]);
			_brakes.RefreshUpgradeBar      (values[2], upgradeValues[2]);
			_turning.RefreshUpgradeBar     (values[3], upgradeValues[3]);
		}

		private void RefreshUpgradeLevels(Game.Configuration.PlayerProfile.CfgUnlockedCar myCar)
		{
			if (myCar == null)
			{
				Bind_SpeedUpgrade = string.Empty;
				Bind_AccelerationUpgrade = string.Empty;
				Bind_BrakesUpgrade = string.Empty;
				Bind_TurningUpgrade = string.Empty;
			}
			else
			{
				// Level 2 gives "<sprite name=upgrade> 2", a TextMeshPro inline sprite followed by
				// the number.
				Bind_SpeedUpgrade = myCar.SelectedUpgradeSpeed > 0 ? "<sprite name=upgrade> " + myCar.SelectedUpgradeSpeed : string.Empty;
				Bind_AccelerationUpgrade = myCar.SelectedUpgradeAcceleration > 0 ? "<sprite name=upgrade> " + myCar.SelectedUpgradeAcceleration : string.Empty;
				Bind_BrakesUpgrade = myCar.SelectedUpgradeBrakes > 0 ? "<sprite name=upgrade> " + myCar.SelectedUpgradeBrakes : string.Empty;
				Bind_TurningUpgrade = myCar.SelectedUpgradeTurning > 0 ? "<sprite name=upgrade> " + myCar.SelectedUpgradeTurning : string.Empty;
			}
		}

		private void RefreshCarAddons(Game.Configuration.CfgCarSetup carSetup)
		{
			// At most one drive icon is active, the one matching Drive. None is active if Drive is
			// some other value.
			_driveAwd.SetActive(carSetup.Drive == Game.Configuration.CfgCarSetup.DriveType.AllWheels);
			_driveFwd.SetActive(carSetup.Drive == Game.Configuration.CfgCarSetup.DriveType.Front);
			_driveRwd.SetActive(carSetup.Drive == Game.Configuration.CfgCarSetup.DriveType.Rear);
			_absIcon.color = carSetup.HasAbs ? _addonEnabled : _addonDisabled;
			_espIcon.color = carSetup.HasEsp ? _addonEnabled : _addonDisabled;
			_tcIcon.color = carSetup.HasTc ? _addonEnabled : _addonDisabled;
		}
    }

	[Serializable]
	public class CarStatisticsItem
	{
		public Image Bar;
		public Image UpgradeBar;

		public void RefreshBar(int value)
		{
			// Stats are on a 0 to 100 scale: 65 fills 0.65 of the bar. Both bars get the same
			// fill, so no upgrade difference shows.
			Bar.fillAmount = value * .01f;
			UpgradeBar.fillAmount = value * .01f;
		}

		public void RefreshUpgradeBar(int value, int upgradeValue)
		{
			// The upgrade bar uses the previewed value, so the gap between the two fills shows the
			// gain.
			Bar.fillAmount = value * .01f;
			UpgradeBar.fillAmount = upgradeValue * .01f;
		}
	}
}
