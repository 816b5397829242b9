/*
 * Control overlay that, before each show, turns on either the on-screen steering wheel or the
 * gyroscope control from the saved steering setting, and exposes the wheel's input component.
 */
using CarParkingGame.CrossPlatformInput.Solutions;
using CarParkingGame.UiSolution.Interface;
using UnityEngine;

namespace CarParkingGame.Interface
{
    public class GameControllersWidget : UisWidget
    {
        [SerializeField] private GameObject _steeringWheel;
        [SerializeField] private GameObject _gyroscope;
        [SerializeField] private SteeringWheelInput _steeringWheelInput;

        public SteeringWheelInput SteeringWheelInput
        {
            get { return _steeringWheelInput; }
        }

        // ========================================================
        // Unity

        protected override void DoBeforeShow()
        {
            base.DoBeforeShow();

            // Setting 0 turns on the wheel and 1 the gyroscope; any other value leaves both off.
            // The setting is read on every show, so a change applies the next time the widget
            // appears.
            _steeringWheel.SetActive(Game.GameConfig.Instance.Profile.Settings.Steering.TiltSteering == 0);
            _gyroscope.SetActive(Game.GameConfig.Instance.Profile.Settings.Steering.TiltSteering == 1);
        }
    }
}
