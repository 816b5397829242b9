using System;
using TMPro;
using UnityEngine;

namespace CarParkingGame.Cars
{
    /// <summary>
    /// The visible parts of the car that the customization and the stage change.
    /// </summary>
    [Serializable]
    public class CarParts
    {
        public Transform CameraTarget;
        public Renderer Body;
        public Renderer Windows;
        public Renderer[] Rims;
        /// <summary>
        /// SetTaillights switches these whole objects on and off.
        /// </summary>
        public GameObject BrakeLights;
        public GameObject ReverseLights;
        /// <summary>
        /// Holds the plate text from the saved car, set at Start.
        /// </summary>
        public TMP_Text LicensePlate;
    }
}
