/*
 * Offers a test drive of a car chosen in the inspector, and the window cannot be dismissed until
 * its button is pressed. OnAwake loads the car's thumbnail from Resources and wires the button.
 * Pressing it backs up the picked car and writes the test-drive car, mode, stage 1 and level 1
 * into the profile. It then saves, clears the garage state and shows the game screen.
 */
using CarParkingGame.Game;
using CarParkingGame.UiSolution.Components;
using CarParkingGame.UiSolution.Interface;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

namespace CarParkingGame.Interface
{
	public class FirstTestDriveWindow : UisWindowMove
	{
		[SerializeField]
		private int _testDriveCarId;
		[SerializeField]
		private Image _car;
		[SerializeField]
		private Button _unlockCar;
		private bool _unlocked;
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
			// Back is ignored until the test drive has been started, so the window cannot be
			// skipped.
			if(!_unlocked)
			{
				return;
			}
			base.OnBack(btn);
		}
		public override void OnAwake()
		{
			_unlockCar.onClick.AddListener(CallTestDrive);
			_car.sprite = Resources.Load<Sprite>("CarThumbnails/CarThumb_" + _testDriveCarId);
			base.OnAwake();
		}
		protected override void DoBeforeShow()
		{
			base.DoBeforeShow();
			UisManager.Get<ToolbarWidget>().BlockToolbarInput(true);
			UisManager.Get<ToolbarCurrencyWidget>().BlockToolbarInput(true);
		}

		protected override void DoAfterHide()
		{
			base.DoAfterHide();
			UisManager.Get<ToolbarWidget>().BlockToolbarInput(false);
			UisManager.Get<ToolbarCurrencyWidget>().BlockToolbarInput(false);
		}
		void CallTestDrive()
		{
			_unlocked = true;
			AudioManager.PlayButtonClick();
			// The current car goes to the backup slot so that leaving the test drive through
			// PauseWindow's garage button can restore it.
			GameConfig.Instance.Profile.Variables.PickedCarIdBackup = GameConfig.Instance.Profile.Variables.PickedCarId;
			GameConfig.Instance.Profile.Variables.PickedCarId = (byte)_testDriveCarId;
			GameConfig.Instance.Profile.Variables.LastPickedGameMode = (byte)GameManager.GameModeType.TestDrive;
			GameConfig.Instance.Profile.Variables.LastPickedStage = 1;
			GameConfig.Instance.Profile.Variables.LastPickedLevel = 1;
			GameConfig.SaveProfile();
			UiSolution.Interface.UisManager.Get<GarageScreen>().SetGarageState(GarageScreen.GarageState.None);
			UiSolution.Interface.UisManager.Show<GameScreen>();
		}
	}
}
