/*
 * Holds the player's car state in a stage or the garage. On start it applies the saved look, then
 * each frame it adds to the distance driven and drives the taillights from the controller's brake
 * and throttle. The driving methods enable, pause, stop and reposition the car through its
 * controller, input and rigidbody. ApplyUpgrades copies upgrade values from the car's setup into
 * the controller's limits. The saved look and upgrade levels come from the profile, or from a
 * fresh default record when the profile has no entry for the car.
 */
using CarParkingGame.Game;
using CarParkingGame.Game.Configuration;
using CarParkingGame.Game.Configuration.PlayerProfile;
using UnityEngine;

namespace CarParkingGame.Cars
{
    /// <summary>
    /// The player's car: its driving state, upgrades and customization.
    /// </summary>
    public class CarSetup : MonoBehaviour
    {
        #region Editor Fields

        /// <summary>
        /// Used as the key both into the profile and into the car setups by SavedCar.
        /// </summary>
        [SerializeField]
        private int _carId;

        [SerializeField]
        private CarComponents _carComponents;

        [SerializeField]
        private CarParts _carParts;

        #endregion

        #region Private fields

        /// <summary>
        /// Only ResetCarPosition sets these, as a local position and Euler angles; before its first
        /// call they are zero, and ResetCar uses them as they are.
        /// </summary>
        private Vector3 _startPosition;
        private Vector3 _startRotation;

        #endregion

        #region Public properties

        public int CarId
        {
            get { return _carId; }
        }

        public CarComponents CarComponents
        {
            get { return _carComponents; }
        }

        public CarParts CarParts
        {
            get { return _carParts; }
        }

        public bool Crashed { get; set; }

        public bool Paused { get; set; }

        public bool Parked { get; set; }

        /// <summary>
        /// Stops the taillights from following the brakes and the gear.
        /// </summary>
        public bool BlockFlares { get; set; }

        public float DistanceDriven { get; private set; }

        public Cubemap ReflectionCube { get; private set; }

        #endregion

        #region MonoBehaviour methods

        private void Start()
        {
            ResetBodyColor();
            ResetWindowsColor();
            ResetRim();
            SetLicensePlates(SavedCar().SelectedLicense);
        }

        private void Update()
        {
            var controller = _carComponents.Controller;

            // Adds absolute speed times frame time, so reversing also counts; for example, speed
            // 10 at 0.02 s adds 0.2. Nothing is added while the controller is disabled, for
            // instance while paused.
            if (controller.isActiveAndEnabled)
                DistanceDriven += Mathf.Abs(controller.speed) * Time.deltaTime;

            // Brake lights follow brakeInput above zero and reverse lights follow a negative
            // throttle; while paused or blocked, the lights keep their last state.
            if (!BlockFlares && !Paused)
                SetTaillights(controller.brakeInput > 0, controller.throttleInput < 0);
        }

        #endregion

        #region Driving

        public void EnableCar(bool enable = true)
        {
            _carComponents.Controller.enabled = enable;
            _carComponents.Input.enabled = enable;
        }

        public void PauseCar(bool pause, bool afterCrash = false)
        {
            Paused = pause;

            // Resuming after a crash clears the car's motion and holds it braked until the player
            // accelerates again, so it does not keep its crash speed.
            if (!pause && afterCrash)
            {
                StopCar();
                _carComponents.Input.SetBrakeUntilAccelerate(true);
            }

            _carComponents.Controller.enabled = !pause;
            _carComponents.Input.enabled = !pause;
        }

        /// <summary>
        /// Puts the car on the start of a level; ResetCar returns it there.
        /// </summary>
        public void ResetCarPosition(Vector3 position, Vector3 rotation)
        {
            _startPosition = position;
            _startRotation = rotation;

            // ResetCar reads the start fields, so they have to be stored before this call.
            ResetCar();
        }

        public void ResetCar()
        {
            _carComponents.CarTrans.localPosition = _startPosition;
            _carComponents.CarTrans.localEulerAngles = _startRotation;

            StopCar();
            _carComponents.Input.SetBrakeUntilAccelerate(true);
            ResetCarDistance();
        }

        public void ResetCarDistance()
        {
            DistanceDriven = 0;
        }

        /// <summary>
        /// Sets the controller's limits by the car's upgrade levels (none for a car the player does not own).
        /// </summary>
        public void ApplyUpgrades(CfgCarSetup setup, CfgUnlockedCar car)
        {
            // Each upgrade list is indexed by the car's selected level, or by 0 when car is null.
            // For example, SelectedUpgradeSpeed 2 sets maxSpeedForward to UpgradeSpeed[2].Value
            // and maxSpeedReverse to its Value2. A level past the end of a list throws.
            var speed = setup.UpgradeSpeed[car != null ? car.SelectedUpgradeSpeed : 0];
            var controller = _carComponents.Controller;

            controller.maxSpeedForward = speed.Value;
            controller.maxSpeedReverse = speed.Value2;
            controller.maxAcceleration = setup.UpgradeAcceleration[car != null ? car.SelectedUpgradeAcceleration : 0].Value;
            controller.maxBrake = setup.UpgradeBrakes[car != null ? car.SelectedUpgradeBrakes : 0].Value;
            controller.maxSteerAngle = setup.UpgradeTurning[car != null ? car.SelectedUpgradeTurning : 0].Value;
        }

        #endregion

        #region Look

        public void SetReflectionCube(string resource)
        {
            // Resources.Load returns null when no cubemap exists at that path, so ReflectionCube
            // can be null.
            ReflectionCube = Resources.Load<Cubemap>(resource);
        }

        public void SetTaillights(bool brake, bool reverse)
        {
            _carParts.BrakeLights.SetActive(brake);
            _carParts.ReverseLights.SetActive(reverse);
        }

        public void SetBodyColor(int id)
        {
            // Reading Renderer.material gives this renderer its own material instance, so the
            // colour does not spread to other renderers that shared the material.
            _carParts.Body.material.color = GameConfig.Instance.Cars.GetCarColor(id).Color;
        }

        public void SetRim(int id)
        {
            // The id picks the texture by name, for example id 3 loads CarRims/Rim_3, and the same
            // texture is set on each rim renderer.
            var texture = Resources.Load<Texture>("CarRims/Rim_" + id);
            foreach (var rim in _carParts.Rims)
            {
                rim.material.mainTexture = texture;
            }
        }

        public void SetWindowsColor(int id)
        {
            _carParts.Windows.material.color = GameConfig.Instance.Cars.GetCarWindow(id).Color;
        }

        public void SetLicensePlates(string license)
        {
            _carParts.LicensePlate.text = license;
        }

        public void ResetBodyColor()
        {
            SetBodyColor(SavedCar().SelectedColorId);
        }

        public void ResetRim()
        {
            SetRim(SavedCar().SelectedRimId);
        }

        public void ResetWindowsColor()
        {
            SetWindowsColor(SavedCar().SelectedWindowId);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// The player's saved choices for this car, or the car's defaults when the player does not own it.
        /// </summary>
        private CfgUnlockedCar SavedCar()
        {
            // For a car missing from the profile, a new default record is built from the car's
            // setup on every call.
            return GameConfig.Instance.Profile.GetCar(_carId) ?? new CfgUnlockedCar(GameConfig.Instance.Cars.GetCarSetup(_carId));
        }

        private void StopCar()
        {
            var controller = _carComponents.Controller;
            // Clears the controller's speed and inputs together with the rigidbody's linear and
            // angular velocity, so neither carries the old motion forward.
            controller.speed = 0;
            controller.steerInput = 0;
            controller.throttleInput = 0;
            controller.brakeInput = 0;
            controller.handbrakeInput = 0;

            _carComponents.Rigidbody.velocity = Vector3.zero;
            _carComponents.Rigidbody.angularVelocity = Vector3.zero;
        }

        #endregion
    }
}
