// Stand-in for the vehicle physics controller on the car prefab (namespace Vehicles): plain kinematics in which
// the speed follows the throttle and brakes over time and the car moves and turns with it.
using System;
using UnityEngine;

namespace Vehicles
{
    public class VehicleController : MonoBehaviour
    {
        /// <summary>
        /// Deceleration with no pedal pressed, m/s².
        /// </summary>
        private const float RollingDrag = 0.5f;

        /// <summary>
        /// Distance between the axles, m: with the steer angle it gives the turning radius.
        /// </summary>
        private const float Wheelbase = 2.6f;

        /// <summary>m/s, negative when reversing.</summary>
        public float speed;

        #region INPUTS

        /// <summary>-1 (left) .. 1 (right).</summary>
        public float steerInput;

        /// <summary>-1 .. 1; negative drives in reverse.</summary>
        public float throttleInput;

        /// <summary>0 .. 1 pedal; more counts as full.</summary>
        public float brakeInput;

        /// <summary>0 .. 1.</summary>
        public float handbrakeInput;

        #endregion

        #region LIMITS

        public float maxSpeedForward = 20f;
        public float maxSpeedReverse = 5f;

        /// <summary>m/s² at full throttle.</summary>
        public float maxAcceleration = 6f;

        /// <summary>m/s² at full brake.</summary>
        public float maxBrake = 12f;

        /// <summary>Degrees at full steer.</summary>
        public float maxSteerAngle = 35f;

        #endregion

        [field: NonSerialized] public event Action onImpact;

        private void Update()
        {
            var dt = Time.deltaTime;
            var throttle = Mathf.Clamp(throttleInput, -1f, 1f);
            var brake = Mathf.Clamp01(Mathf.Max(brakeInput, handbrakeInput));

            speed = Mathf.Clamp(speed + throttle * maxAcceleration * dt, -maxSpeedReverse, maxSpeedForward);
            var deceleration = brake > 0f ? brake * maxBrake : throttle == 0f ? RollingDrag : 0f;
            speed = Mathf.MoveTowards(speed, 0f, deceleration * dt);

            var steerAngle = Mathf.Clamp(steerInput, -1f, 1f) * maxSteerAngle * Math.PI / 180;
            var yawDegrees = speed * dt * Math.Tan(steerAngle) / Wheelbase * 180 / Math.PI;
            transform.Rotate(0f, (float)yawDegrees, 0f);
            transform.position = transform.position + transform.forward * (speed * dt);
        }

        private void OnCollisionEnter(Collision collision)
        {
            if (onImpact != null) onImpact();
        }
    }
}
