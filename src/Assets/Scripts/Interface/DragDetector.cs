/*
 * Catches pointer presses on a UI graphic and, each frame, publishes them as static events: a
 * Pinch with both positions while two pointers are down and Pinch has listeners, otherwise a Drag
 * with the delta of the one pointer that is down. Presses fill two slots, and releases clear the
 * slot with the matching pointerId.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;


namespace CarParkingGame.Interface
{
    public class DragDetector : Graphic, IDragHandler, IPointerDownHandler, IPointerUpHandler
    {
        public delegate void DragDetectorEventHandler(Vector2 dragDelta);
        public static event DragDetectorEventHandler Drag;
        public delegate void PinchDetectorEventHandler(Vector2 position1, Vector2 position2);
        public static event PinchDetectorEventHandler Pinch;

        private PointerEventData _btn1;
        private PointerEventData _btn2;

        private void Update ()
        {
            // With two pointers down but no Pinch listener, control falls through to Drag, which
            // then uses the first pointer's delta.
            if (_btn1 != null && _btn2 != null && Pinch != null)
            {
                if (_btn1 != null && _btn2 != null)
                {
                    Pinch(_btn1.position, _btn2.position);
                }
            }
            else if (Drag != null)
            {
                if (_btn1 != null)
                {
                    Drag(_btn1.delta);
                }
                else if (_btn2 != null)
                {
                    Drag(_btn2.delta);
                }
            }
        }

        public void OnDrag(PointerEventData eventData)
        { }

        public void OnPointerDown(PointerEventData eventData)
        {
            // A third simultaneous press finds both slots taken and is ignored.
            if (_btn1 == null)
            {
                _btn1 = eventData;
            }
            else if (_btn2 == null)
            {
                _btn2 = eventData;
            }
        }

        public void OnPointerUp (PointerEventData eventData)
        {
            // Releasing the first pointer leaves the second in _btn2, so a remaining finger keeps
            // driving Drag.
            if (_btn1 != null && _btn1.pointerId == eventData.pointerId)
            {
                _btn1 = null;
            }
            else if (_btn2 != null && _btn2.pointerId == eventData.pointerId)
            {
                _btn2 = null;
            }
        }
    }
}
