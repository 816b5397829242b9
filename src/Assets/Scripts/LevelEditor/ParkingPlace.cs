/*
 * Detects when the car has parked in the finish spot. Trigger events are keyed by the collider's
 * name into six markers. Once all six are set, ParkingInProgress is raised with true, and a
 * coroutine polls the car every 0.1 seconds until it is nearly stopped (and, in direction parking,
 * facing the spot's forward axis); it then calls Park. Any exit clears its marker, stops polling
 * and raises ParkingInProgress with false. ResetParkingPlace moves the spot and clears the markers
 * for a new level.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using CarParkingGame.Cars;
using CarParkingGame.Game.Stages;
using UnityEngine;

namespace CarParkingGame.LevelEditor
{
    public class ParkingPlace : MonoBehaviour
    {
        [SerializeField] private GameObject[] _poles;
        [SerializeField] private Material _groundMaterial;

        /// <summary>
        /// All six names must be marked before the parking check can start; the keys are matched
        /// against Collider.name in the trigger callbacks.
        /// </summary>
        private Dictionary<string, bool> _markers = new Dictionary<string, bool>
        {
            {"pWFL", false},
            {"pWFR", false},
            {"pWRL", false},
            {"pWRR", false},
            {"pF", false},
            {"pR", false}
        };
        
        private CarSetup _car;
        private Transform _t;
        private bool _directionParking;
        private bool _parked;
        private bool _parkingInProgress;

        /// <summary>
        /// One cached wait object is reused for every poll.
        /// </summary>
        private WaitForSeconds _checkForStopWait = new WaitForSeconds(0.1f);

        public static event EventHandler<EventArgsBool> ParkingInProgress; 

        private void Awake()
        {
            _t = transform;
        }
        
        private IEnumerator CheckForStop()
        {
            _parkingInProgress = true;
            while (true)
            {
                yield return _checkForStopWait;

                // The speed must lie within plus or minus 0.02 to count as stopped.
                _parked = _car.CarComponents.Controller.speed <= 0.02f && _car.CarComponents.Controller.speed >= -0.02f;

                // A dot product above 0.7 means the car's forward is within about 46 degrees of
                // the spot's forward, so a car facing the other way does not count.
                if (_directionParking)
                    _parked = _parked && Vector3.Dot(_car.CarComponents.CarTrans.forward, _t.forward) > 0.7f;

                if (_parked)
                {
                    AbstractStageManager.Instance.Park();
                    // Polling ends after Park. _parkingInProgress stays true, so further enters do
                    // not restart the check until an exit resets it.
                    yield break;
                }
            }
        }

        private void OnTriggerEnter(Collider other)
        {
            _markers[other.name] = true;
            foreach (var pair in _markers)
            {
                if (!pair.Value)
                    return;
            }
            if (!_parkingInProgress)
            {
                if (ParkingInProgress != null)
                    ParkingInProgress(this, new EventArgsBool(true));
                // Starting the coroutine by name lets StopCoroutine("CheckForStop") in the exit
                // and reset paths stop it; Unity stops only string-started coroutines that way.
                StartCoroutine("CheckForStop");
            }
        }

        private void OnTriggerExit(Collider other)
        {
            _markers[other.name] = false;
            StopCoroutine("CheckForStop");

            // The false event is raised on every exit, even when no parking check was running.
            if (ParkingInProgress != null)
                ParkingInProgress(this, new EventArgsBool(false));
            _parkingInProgress = false;
        }

        public void ResetParkingPlace(LevelParkingPlaceObject finish, CarSetup car)
        {
            StopCoroutine("CheckForStop");
            _car = car;
            _directionParking = finish.DirectionParking;
            _t.localPosition = finish.Position;
            _t.localEulerAngles = finish.Rotation;
            _markers["pWFL"] = false;
            _markers["pWFR"] = false;
            _markers["pWRL"] = false;
            _markers["pWRR"] = false;
            _markers["pF"] = false;
            _markers["pR"] = false;
            foreach (var g in _poles)
            {
                g.SetActive(finish.ShowPoles);
            }
            // For direction parking, the ground texture is shifted by half its width in UV terms.
            _groundMaterial.mainTextureOffset = new Vector2(_directionParking ? 0.5f : 0, 0);
        }
    }

    public class EventArgsBool : EventArgs
    {
        public EventArgsBool(bool state)
        {
            State = state;
        }

        public bool State { get; private set; }
    }
}
