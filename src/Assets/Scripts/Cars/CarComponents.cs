using System;
using UnityEngine;
using Vehicles;

namespace CarParkingGame.Cars
{
    /// <summary>
    /// The components that drive the car.
    /// </summary>
    [Serializable]
    public class CarComponents
    {
        public GameObject Car;
        /// <summary>
        /// ResetCar moves this transform by its local position and rotation.
        /// </summary>
        public Transform CarTrans;
        public Rigidbody Rigidbody;
        public CarInput Input;
        public VehicleController Controller;
    }
}
