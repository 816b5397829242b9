/*
 * Turns the virtual axes into VehicleController inputs each frame and raises Accelerated once per
 * press. Until the Accelerate axis first goes above zero, the car is held with full brake and no
 * throttle. RefreshBrakes and SetBrakeUntilAccelerate put the car back into that hold. It also
 * listens for the stage manager's ResetController event and writes the given axis value into the
 * input manager.
 */
using System;
using CarParkingGame.CrossPlatformInput;
using CarParkingGame.Game.Stages;
using UnityEngine;
using Vehicles;

namespace CarParkingGame.Cars
{
    /// <summary>
    /// Feeds the vehicle controller from the virtual axes of the on-screen controls.
    /// </summary>
    [RequireComponent(typeof(VehicleController))]
    public class CarInput : MonoBehaviour
    {
        #region Public events

        /// <summary>
        /// The player pressed the accelerator.
        /// </summary>
        public event Action Accelerated;

        #endregion

        #region Private fields

        private VehicleController _controller;
        /// <summary>
        /// Starts true, so a new car stays braked until the player first accelerates.
        /// </summary>
        private bool _brakeUntilAccelerate = true;
        private bool _accelerating;

        #endregion

        #region MonoBehaviour methods

        private void Awake()
        {
            _controller = GetComponent<VehicleController>();
            // The event is static, so the matching unsubscribe in OnDestroy stops it from calling
            // a destroyed car.
            AbstractStageManager.ResetController += OnResetController;
        }

        private void OnDestroy()
        {
            AbstractStageManager.ResetController -= OnResetController;
        }

        private void OnDisable()
        {
            // Clearing this means the first frame after the component is enabled again raises
            // Accelerated if the axis is still above zero.
            _accelerating = false;
        }

        private void Update()
        {
            var accelerate = CrossPlatformInputManager.GetAxis("Accelerate");

            if (accelerate > 0)
            {
                _brakeUntilAccelerate = false;

                // Raised only on the frame the axis rises above zero, not on every frame it is
                // held.
                if (!_accelerating && Accelerated != null)
                    Accelerated();
            }
            _accelerating = accelerate > 0;

            _controller.steerInput = CrossPlatformInputManager.GetAxis("Horizontal");
            _controller.handbrakeInput = 0;

            // While held, steering and handbrake are still written, but throttle and brake are
            // forced and the Shift and Brake axes are ignored.
            if (_brakeUntilAccelerate)
            {
                _controller.throttleInput = 0;
                _controller.brakeInput = 1;
                return;
            }

            // Shift: forward gear above 0, reverse gear otherwise
            _controller.throttleInput = CrossPlatformInputManager.GetAxis("Shift") > 0 ? accelerate : -accelerate;
            // Reached only once the hold is released: with Accelerate at 0.5, Shift at 1 gives
            // throttle 0.5, and Shift at 0 or -1 gives -0.5.
            _controller.brakeInput = CrossPlatformInputManager.GetAxis("Brake");
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Holds the car on its brakes again until the player accelerates.
        /// </summary>
        public void RefreshBrakes()
        {
            _brakeUntilAccelerate = true;
            // Also writes the controller at once rather than waiting for Update, which does not
            // run while the component is disabled.
            _controller.throttleInput = 0;
            _controller.brakeInput = 1;
        }

        public void SetBrakeUntilAccelerate(bool brake)
        {
            _brakeUntilAccelerate = brake;
        }

        #endregion

        #region Private methods

        private void OnResetController(string axis, int value)
        {
            CrossPlatformInputManager.SetAxis(axis, value);
        }

        #endregion
    }
}
