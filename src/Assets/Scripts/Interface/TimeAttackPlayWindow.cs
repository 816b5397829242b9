/*
 * Runs the in-play phase of a time-attack level. Before the window opens, the caller sets
 * EnableCarAction, which DoAfterShow applies to the car on GameScreen. After a fresh start, a
 * tap-to-start blocker stays up until the first pointer press. That press marks the game as
 * started, hides the banner, tells the stage manager it is ready and shows the driving controls. A
 * back press pauses the car and opens PauseWindow, except while the car is crashed.
 */
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.EventSystems;

using CarParkingGame.Cars;
using CarParkingGame.Game;
using CarParkingGame.Game.GameProgress;
using CarParkingGame.Game.Stages;
using CarParkingGame.UiSolution.Binding;
using CarParkingGame.UiSolution.Components;
using CarParkingGame.UiSolution.Interface;

namespace CarParkingGame.Interface
{
    public class TimeAttackPlayWindow : UisWindow, IPointerDownHandler
    {
        [SerializeField]
        private GameObject _tapToStartBlocker;
        [SerializeField]
        private GameObject _tapToStartLabel;

        public enum EnableCarActionType { EnableAfterStart, UnpauseAfterPause, UnpauseAfterCrash }

        /// <summary>
        /// Looked up from GameScreen on every access rather than cached.
        /// </summary>
        private CarSetup _car { get { return UisManager.Get<GameScreen>().Car; } }
        
        /// <summary>
        /// Cleared only in the EnableAfterStart case, so resuming after a pause or a crash goes
        /// straight to the controls without the tap-to-start overlay.
        /// </summary>
        private bool _gameStarted;

        public override bool EnableWidgetsFirst { get { return false; } }
        public override bool EnableWindowBack { get { return false; } }
        public override IEnumerable<UisWidget> EnabledWidgets
        {
            get
            {
                yield return UisManager.Get<ToolbarGoBackWidget>();
                yield return UisManager.Get<ToolbarTimeAttackWidget>();
            }
        }

        public EnableCarActionType EnableCarAction { get; set; }

        public override void OnBack(BackPressType btn)
        {
            // Back is ignored while crashed, so the crash result is not replaced by the pause
            // window.
            if (_car.Crashed)
            {
                return;
            }

            _car.PauseCar(true);
            UisManager.HideCurrentWindowAndOpenAnother<PauseWindow>();
        }

        protected override void DoAfterShow()
        {
            base.DoAfterShow();

            switch (EnableCarAction)
            {
                case EnableCarActionType.EnableAfterStart:
                    // A fresh start clears both the crash and pause flags before enabling the car.
                    _car.Crashed = false;
                    _car.Paused = false;
                    _car.EnableCar();
                    _gameStarted = false;
                    break;
                case EnableCarActionType.UnpauseAfterPause:
                    _car.PauseCar(false);
                    break;
                case EnableCarActionType.UnpauseAfterCrash:
                    _car.Crashed = false;
                    // Clears the crash flag first, then unpauses. The extra true argument is used
                    // only on this crash path.
                    _car.PauseCar(false, true);
                    break;
                default:
                    break;
            }

            if (!_gameStarted)
            {
                _tapToStartLabel.SetActive(true);
                _tapToStartBlocker.SetActive(true);
            }
            else
            {
                _tapToStartLabel.SetActive(false);
                _tapToStartBlocker.SetActive(false);
                UisManager.Show<GameControllersWidget>();
            }
        }

        /// <summary>
        /// Unity's event system calls this on a pointer press over this window. The method has no
        /// _gameStarted check of its own.
        /// </summary>
        public void OnPointerDown(PointerEventData eventData)
        {
            _gameStarted = true;
            AdsManager.Instance.HideBanner();
            AbstractStageManager.Instance.ReadyToStart();

            _tapToStartBlocker.SetActive(false);
            _tapToStartLabel.SetActive(false);
            UisManager.Show<GameControllersWidget>();
        }

        #region Development button actions

        /// <summary>
        /// Parks the car at once through the stage manager.
        /// </summary>
        public void DevPark()
        {
            AbstractStageManager.Instance.Park();
        }

        #endregion
    }
}
