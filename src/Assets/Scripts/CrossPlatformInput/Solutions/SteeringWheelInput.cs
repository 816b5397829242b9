/*
 * Turns an on-screen wheel image from pointer drags and publishes the turn as the shared
 * Horizontal axis. While the wheel is held, OnDrag adds each swept angle and writes the axis. On
 * release the axis is set to 0, and Update, no longer held, copies the axis back into the angle,
 * so the wheel snaps to centre.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;

namespace CarParkingGame.CrossPlatformInput.Solutions
{
    /// <summary>
    /// The on-screen steering wheel: dragging turns it and sets the Horizontal axis, releasing returns it.
    /// </summary>
    public class SteeringWheelInput : MonoBehaviour, IPointerDownHandler, IDragHandler, IPointerUpHandler
    {
        #region Editor Fields

        [SerializeField]
        private RectTransform _wheel;

        [SerializeField]
        private float _maximumSteeringAngle = 200f;

        #endregion

        #region Private fields

        private float _wheelAngle;
        private bool _wheelBeingHeld;

        #endregion

        private void Update()
        {
            if (!_wheelBeingHeld)
                _wheelAngle = CrossPlatformInputManager.GetAxis("Horizontal") * _maximumSteeringAngle;

            _wheel.localEulerAngles = new Vector3(0, 0, -_wheelAngle);
        }

        public void OnPointerDown(PointerEventData eventData)
        {
            _wheelBeingHeld = true;
        }

        /// <summary>
        /// Turns the wheel by the angle the pointer swept around its centre (clockwise steers right).
        /// </summary>
        public void OnDrag(PointerEventData eventData)
        {
            Vector2 centre = _wheel.position;
            var from = eventData.position - eventData.delta - centre;
            var to = eventData.position - centre;
            // Signed sweep is the atan2 of the cross and dot products, positive when
            // anticlockwise; for example, from (1,0) to (0,1) gives +90.
            var swept = (float)(Math.Atan2(from.x * to.y - from.y * to.x, from.x * to.x + from.y * to.y) * 180 / Math.PI);

            // Subtracting makes a clockwise sweep raise the angle. With the default 200 limit, an
            // angle of 100 writes 0.5 to the axis.
            _wheelAngle = Mathf.Clamp(_wheelAngle - swept, -_maximumSteeringAngle, _maximumSteeringAngle);
            CrossPlatformInputManager.SetAxis("Horizontal", _wheelAngle / _maximumSteeringAngle);
        }

        public void OnPointerUp(PointerEventData eventData)
        {
            _wheelBeingHeld = false;
            CrossPlatformInputManager.SetAxis("Horizontal", 0);
        }
    }
}
