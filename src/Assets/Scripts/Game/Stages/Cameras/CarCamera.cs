/*
 * Keeps the camera trailing the target given to SetTarget. Each LateUpdate eases position and
 * rotation toward a point behind and above the target, tilted down by the pitch, and
 * ResetCameraPosition jumps there at once. Nothing moves while no target is set.
 */
using UnityEngine;

namespace CarParkingGame.Game.Stages.Cameras
{
    /// <summary>
    /// Follows the car from behind and above, smoothly.
    /// </summary>
    public class CarCamera : MonoBehaviour
    {
        #region Editor Fields

        [SerializeField]
        private float _distance = 6f;

        [SerializeField]
        private float _height = 2.5f;

        [SerializeField]
        private float _pitch = 15f;

        [SerializeField]
        private float _smoothing = 5f;

        #endregion

        private Transform _target;

        private void LateUpdate()
        {
            if (_target == null) return;

            // This is the share of the remaining gap closed this frame: about 0.083 with smoothing
            // 5 at 60 fps. It is capped at 1 on long frames so the camera never overshoots.
            var t = Mathf.Clamp01(_smoothing * Time.deltaTime);
            transform.position = Vector3.Lerp(transform.position, TargetPosition(), t);
            transform.rotation = Quaternion.Lerp(transform.rotation, TargetRotation(), t);
        }

        public void SetTarget(Transform target)
        {
            _target = target;
        }

        /// <summary>
        /// Puts the camera behind the target at once.
        /// </summary>
        public void ResetCameraPosition()
        {
            transform.position = TargetPosition();
            transform.rotation = TargetRotation();
        }

        private Vector3 TargetPosition()
        {
            return _target.position - _target.forward * _distance + Vector3.up * _height;
        }

        private Quaternion TargetRotation()
        {
            return _target.rotation * Quaternion.Euler(_pitch, 0, 0);
        }
    }
}
