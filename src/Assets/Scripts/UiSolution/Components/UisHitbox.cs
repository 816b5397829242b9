/*
 * Limits UI hits to the shape of a 2D collider instead of the whole rectangle, in the editor as
 * well as in play mode.
 */
using UnityEngine;

namespace CarParkingGame.UiSolution.Components
{
    [ExecuteInEditMode]
    public class UisHitbox : MonoBehaviour, ICanvasRaycastFilter
    {
        [SerializeField] private Collider2D _collider;
        [SerializeField] private RectTransform _rectTransform;

        private void Awake()
        {
            // Missing references are taken from components on the same GameObject.
            if (_collider == null)
                _collider = GetComponent<Collider2D>();

            if (_rectTransform == null)
                _rectTransform = GetComponent<RectTransform>();
        }

        public bool IsRaycastLocationValid(Vector2 screenPosition, Camera eventCamera)
        {
            Vector3 worldPoint;
            // The screen point is projected onto the rectangle's plane. If that fails, the hit is
            // rejected; otherwise it counts only when the collider contains the world point.
            var valid = RectTransformUtility.ScreenPointToWorldPointInRectangle(_rectTransform,
                screenPosition,
                eventCamera, out worldPoint);

            if (valid)
                valid = _collider.OverlapPoint(worldPoint);
            return valid;
        }
    }
}
