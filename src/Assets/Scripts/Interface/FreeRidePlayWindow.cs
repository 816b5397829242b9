/*
 * Hosts free-ride driving with the controller and go-back widgets, and starts or resumes the car
 * once the window is fully shown. Callers set EnableCarAction before opening it. Back pauses the
 * car and swaps to the pause window, which sets UnpauseAfterPause when it returns here.
 */
using CarParkingGame.Cars;
using CarParkingGame.Game;
using CarParkingGame.UiSolution.Interface;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace CarParkingGame.Interface
{
	public class FreeRidePlayWindow : UisWindow
	{
		public enum EnableCarActionType
		{
			EnableAfterStart = 0,
			UnpauseAfterPause = 1
		}
		public override bool EnableWidgetsFirst { get { return false; } }
		public override bool EnableWindowBack { get { return false; } }

		public override IEnumerable<UisWidget> EnabledWidgets
		{
			get
			{
				yield return UisManager.Get<GameControllersWidget>();
				yield return UisManager.Get<ToolbarGoBackWidget>();
			}
		}
		CarSetup _car
		{
			get
			{
				return UisManager.Get<GameScreen>().Car;
			}
		}
		public override void OnBack(BackPressType btn)
		{
			_car.PauseCar(true, false);
			UisManager.HideCurrentWindowAndOpenAnother<PauseWindow>();
		}
		public EnableCarActionType EnableCarAction { get; set; }
		protected override void DoAfterShow()
		{
			base.DoAfterShow();
			// EnableAfterStart clears the crash and pause flags before enabling the car, so a
			// previous run's state does not carry over.
			switch(EnableCarAction)
			{
				case EnableCarActionType.EnableAfterStart:
					{
						_car.Crashed = false;
						_car.Paused = false;
						_car.EnableCar(true);
					}break;
				case EnableCarActionType.UnpauseAfterPause:
					{
						_car.PauseCar(false, false);
					}break;
			}
		}
	}
}
