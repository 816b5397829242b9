/*
 * Pause menu for the three driving modes, choosing its targets from the stage manager's current
 * game mode. Button listeners are added in DoBeforeShow and removed in DoAfterHide, so they exist
 * only while the window is shown; a banner ad is shown and hidden at the same points. Back and
 * Resume return to the matching play window with UnpauseAfterPause, and Restart resets the car and
 * opens that mode's start window. Garage in free ride goes through hide and a fullscreen ad. In
 * test drive it restores the backed-up car, clears the remaining test time and saves before
 * opening the garage.
 */
using CarParkingGame.Game;
using CarParkingGame.Game.Stages;
using CarParkingGame.UiSolution.Binding;
using CarParkingGame.UiSolution.Components;
using CarParkingGame.UiSolution.Interface;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using System.Collections.Generic;

namespace CarParkingGame.Interface
{
	public class PauseWindow : UisWindowMove
	{
		[SerializeField]
		private Button _resume;
		[SerializeField]
		private Button _restart;
		[SerializeField]
		private Button _settings;
		[SerializeField]
		private Button _garage;
		private bool _unpauseCar;
		private bool _backToGarage;
		public override IEnumerable<UisWidget> EnabledWidgets
		{
			get
			{
				yield return UisManager.Get<ToolbarWidget>();
				yield return UisManager.Get<ToolbarCurrencyWidget>();
			}
		}

		public override void OnBack(BackPressType btn)
		{
			// In any mode other than these three, back does nothing and the pause window stays
			// open.
			if (AbstractStageManager.Instance.CurrentGameMode == GameManager.GameModeType.TimeAttack)
			{
				UisManager.Get<TimeAttackPlayWindow>().EnableCarAction = TimeAttackPlayWindow.EnableCarActionType.UnpauseAfterPause;
				UisManager.HideCurrentWindowAndOpenAnother<TimeAttackPlayWindow>();
			}
			else if (AbstractStageManager.Instance.CurrentGameMode == GameManager.GameModeType.FreeRide)
			{
				UisManager.Get<FreeRidePlayWindow>().EnableCarAction = FreeRidePlayWindow.EnableCarActionType.UnpauseAfterPause;
				UisManager.HideCurrentWindowAndOpenAnother<FreeRidePlayWindow>();
			}
			else if (AbstractStageManager.Instance.CurrentGameMode == GameManager.GameModeType.TestDrive)
			{
				UisManager.Get<TestDrivePlayWindow>().EnableCarAction = TestDrivePlayWindow.EnableCarActionType.UnpauseAfterPause;
				UisManager.HideCurrentWindowAndOpenAnother<TestDrivePlayWindow>();
			}
		}
		protected override void DoBeforeShow()
		{
			base.DoBeforeShow();
			_resume.onClick.AddListener(CallResume);
			_restart.onClick.AddListener(CallRestart);
			_settings.onClick.AddListener(CallSettings);
			_garage.onClick.AddListener(CallGarage);
			AdsManager.Instance.ShowBanner(null);

		}


		protected override void DoAfterHide()
		{
			AdsManager.Instance.HideBanner();
			base.DoAfterHide();
			_resume.onClick.RemoveListener(CallResume);
			_restart.onClick.RemoveListener(CallRestart);
			_settings.onClick.RemoveListener(CallSettings);
			_garage.onClick.RemoveListener(CallGarage);
			// Only the free-ride garage branch sets this flag, so the ad-then-garage path runs
			// only when leaving free ride.
			if(_backToGarage)
			{
				_backToGarage = false;
				UisManager.Show<LoadingBackgroundWidget>();
				AudioManager.Mute(true);
				AdsManager.Instance.ShowFullscreen((bool b)=>{
					AudioManager.Mute(false);
					UisManager.Show<GarageScreen>();
				});
			}
		}

		void CallGarage()
		{
			AudioManager.PlayButtonClick();
			if(AbstractStageManager.Instance.CurrentGameMode == GameManager.GameModeType.FreeRide)
			{
				_backToGarage = true;
				UisManager.Hide<PauseWindow>();
			}
			else if(AbstractStageManager.Instance.CurrentGameMode == GameManager.GameModeType.TestDrive)
			{
				_backToGarage = false;
				// Restores the car that FirstTestDriveWindow backed up before the test drive, and
				// zeroes the remaining time so the test drive ends.
				GameConfig.Instance.Profile.Variables.PickedCarId = GameConfig.Instance.Profile.Variables.PickedCarIdBackup;
				GameConfig.Instance.Profile.Variables.TestDriveTimeLeft = 0;
				GameConfig.SaveProfile();
				UisManager.Show<GarageScreen>();
			}
			else
			{
				_backToGarage = false;
				UisManager.Show<GarageScreen>();
			}

		}

		void CallSettings()
		{
			AudioManager.PlayButtonClick();
			UisManager.Show<SettingsWindow>();
		}

		void CallRestart()
		{
			AudioManager.PlayButtonClick();
			// The car is reset before any start window opens; in a mode other than the three, only
			// the reset happens.
			UisManager.Get<GameScreen>().Car.ResetCar();
			if (AbstractStageManager.Instance.CurrentGameMode == GameManager.GameModeType.TimeAttack)
			{
				UisManager.HideCurrentWindowAndOpenAnother<TimeAttackStartWindow>();
			}
			else if (AbstractStageManager.Instance.CurrentGameMode == GameManager.GameModeType.FreeRide)
			{
				UisManager.HideCurrentWindowAndOpenAnother<FreeRideStartWindow>();
			}
			else if (AbstractStageManager.Instance.CurrentGameMode == GameManager.GameModeType.TestDrive)
			{
				UisManager.HideCurrentWindowAndOpenAnother<TestDriveStartWindow>();
			}

		}

		void CallResume()
		{
			AudioManager.PlayButtonClick();
			OnBack(BackPressType.Other);
		}
	}
}
