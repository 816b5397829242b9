/*
 * Pre-drive screen for free ride. Showing it displays a banner ad and loads the last picked stage;
 * back presses are ignored. Start logs analytics, counts the game on the car, reports progress,
 * marks the level dirty and hands over to the play window with EnableAfterStart. Garage sets a
 * flag and hides the window. DoAfterHide then shows the loading background, mutes audio and plays
 * a fullscreen ad whose callback unmutes and opens the garage.
 */
using CarParkingGame.Game;
using CarParkingGame.UiSolution.Binding;
using CarParkingGame.UiSolution.Components;
using CarParkingGame.UiSolution.Interface;
using UnityEngine;
using System;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

namespace CarParkingGame.Interface
{
	public class FreeRideStartWindow : UisWindowMove
	{
		[SerializeField]
		private Button _startButton;
		[SerializeField]
		private Button _garageButton;
		private bool _backToGarage;

		public override void OnBack(BackPressType btn)
		{}
		public override IEnumerable<UisWidget> EnabledWidgets
		{
			get
			{
				yield return UisManager.Get<ToolbarWidget>();
				yield return UisManager.Get<ToolbarCurrencyWidget>();
			}
		}
		/// <summary>
		/// Listeners are added on each enable and removed on disable, so repeated enables do not
		/// stack duplicate handlers.
		/// </summary>
		void OnEnable()
		{
			_startButton.onClick.AddListener(ActionStartPressed);
			_garageButton.onClick.AddListener(ActionGaragePressed);
			_startButton.onClick.AddListener(AudioManager.PlayButtonClick);

		}
		void OnDisable()
		{
			_startButton.onClick.RemoveAllListeners();
			_garageButton.onClick.RemoveAllListeners();
		}

		protected override void DoBeforeShow()
		{
			base.DoBeforeShow();
			AdsManager.Instance.ShowBanner(null);
			UisManager.Get<GameScreen>().StageManager.LoadFreeRide(GameConfig.Instance.Profile.Variables.LastPickedStage, 50);
		}

		protected override void DoAfterHide()
		{
			AdsManager.Instance.HideBanner();
			base.DoAfterHide();
			if(_backToGarage)
			{
				// Cleared before the ad so that a later hide not caused by Garage does not return
				// to the garage.
				_backToGarage = false;
				UisManager.Show<LoadingBackgroundWidget>();
				AudioManager.Mute(true);
				AdsManager.Instance.ShowFullscreen((bool b)=>{
					AudioManager.Mute(false);
					UisManager.Show<GarageScreen>();
				});
			}
		}

		void ActionGaragePressed()
		{
			AudioManager.PlayButtonClick();
			_backToGarage = true;
			UisManager.Hide<FreeRideStartWindow>();
		}

		void ActionStartPressed()
		{
			AnalyticsManager.LogEvent(AnalyticsManager.CategoryFreeRide, "Drive", "Start", 1);
			GameManager.Car.FreeRideGames++;
			GameProgress.Progress.ReportProgress(new GameProgress.FreeRide((byte)GameManager.Car.Id));
			UisManager.Get<GameScreen>().StageManager.LevelSetDirty();
			UisManager.Get<FreeRidePlayWindow>().EnableCarAction = FreeRidePlayWindow.EnableCarActionType.EnableAfterStart;
			UisManager.HideCurrentWindowAndOpenAnother<FreeRidePlayWindow>();
		}
	}

}
