/*
 * Runs one parking stage. It loads a time-attack level, a free-ride layout or a test drive from
 * Resources, and spawns static cars, props and dynamic objects under a fresh "Spawns" holder. It
 * also places the player car and camera, and ticks a per-mode timer each frame. PrepareStage must
 * hand over the car before any load method, since they all dereference _car. The timer only runs
 * after the first acceleration. In time attack, parking or an impact ends the run through
 * coroutines that fill a StageSummary, update and save the profile level, and open the finish
 * window.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using CarParkingGame.Cars;
using CarParkingGame.Game;
using CarParkingGame.Game.Configuration;
using CarParkingGame.Game.GameProgress;
using CarParkingGame.Game.Stages.Cameras;
using CarParkingGame.Interface;
using CarParkingGame.LevelEditor;
using CarParkingGame.UiSolution.Interface;
using UnityEngine;

namespace CarParkingGame.Game.Stages
{
    public abstract class AbstractStageManager : MonoBehaviour
    {
        #region Public events

        /// <summary>
        /// Raised by PenaltyOnConeHit with the number of seconds added, which is 5.
        /// </summary>
        public static event Action<int> PenaltyAdded;
        /// <summary>
        /// Raised with an input name and a value: 0 for Horizontal, Accelerate and Brake, and 1 for
        /// Shift on level loads.
        /// </summary>
        public static event Action<string, int> ResetController;

        #endregion

        #region Public properties

        /// <summary>
        /// Set in Awake, so it points at the most recently awakened stage manager; StageSummary
        /// reads the current ids through it.
        /// </summary>
        public static AbstractStageManager Instance { get; private set; }

        public int CurrentStageId
        {
            get { return _currentStageId; }
        }

        public int CurrentLevelId
        {
            get { return _currentLevelId; }
        }

        /// <summary>
        /// Reads the car handed to PrepareStage, so it needs that call first.
        /// </summary>
        public int CurrentCarId
        {
            get { return _car.CarId; }
        }

        public GameManager.GameModeType CurrentGameMode
        {
            get { return _gameMode; }
        }

        /// <summary>
        /// Seconds since the first acceleration in time attack, plus 5 for each cone hit.
        /// </summary>
        public float CurrentLevelTime
        {
            get { return _levelTime; }
        }

        public LevelTime LevelTimes
        {
            get { return _times; }
        }

        public PlayerProfile.CfgUnlockedLevel ProfileLevel
        {
            get { return _profileLevel; }
        }

        public CarSetup Car
        {
            get { return _car; }
        }

        #endregion

        #region Editor Fields

        [SerializeField]
        private GameObject _stageParent;

        [SerializeField]
        private CarCamera _carCamera;

        [SerializeField]
        private GameObject _nature;

        [SerializeField]
        private GameObject _tireMarksManager;

        [SerializeField]
        private string _reflectionCubemapResource;

        #endregion

        #region Private fields

        private GameManager.GameModeType _gameMode;

        /// <summary>
        /// Lets LoadLevel skip rebuilding when the same stage and level are already spawned;
        /// LevelSetDirty and CleanupStage clear it.
        /// </summary>
        private bool _levelPrepared;
        /// <summary>
        /// Gates Update; InputOnAccelerated sets it on the first throttle, and the test-drive
        /// timeout or ResetControllersAfterPayNGo clear it.
        /// </summary>
        private bool _levelStarted;

        private int _currentStageId;
        private int _currentLevelId;

        private LevelObject _level;
        private FreeRideObject _levelFr;
        private LevelTime _times;

        /// <summary>
        /// Static car name mapped to its number of prefab variations; loaded once and kept for
        /// every later LoadLevel.
        /// </summary>
        private Dictionary<string, int> _carsVariations;
        /// <summary>
        /// Prefab names "Name_vN" for every variation of cars flagged for free ride; built once on
        /// the first LoadFreeRide.
        /// </summary>
        private List<string> _freeRideCars;

        private CarSetup _car;
        private Transform _carCameraTrans;

        private PlayerProfile.CfgUnlockedLevel _profileLevel;
        private StageSummary _summary;

        /// <summary>
        /// Root of all spawned level objects; destroying it removes every car, prop and dynamic
        /// object of the current layout.
        /// </summary>
        private Transform _spawns;
        private Transform _spawnsCars;
        private Transform _spawnsProps;
        private Transform _spawnsDynamic;

        private ParkingPlace _parkingPlace;
        private ToolbarTimeAttackWidget _taWidget;
        private ToolbarTestDriveWidget _tdWidget;

        private float _levelTime;

        // TA Specific
        private float _goalTime;
        /// <summary>
        /// 0 while gold is still reachable, 1 for silver, 2 for bronze, 3 when no trophy is left;
        /// this runs opposite to StageSummary.TrophyId, where 3 is gold.
        /// </summary>
        private byte _currentTrophy;
        /// <summary>
        /// Whole-second countdown beeps still to play before the current goal or test-drive end.
        /// </summary>
        private byte _beepTime;

        #endregion

        #region MonoBehaviour methods

        /// <summary>
        /// Caches the camera transform for the start pose and the finish move.
        /// </summary>
        private void Awake()
        {
            _carCameraTrans = _carCamera.transform;
            Instance = this;
        }

        /// <summary>
        /// The handler runs only while the manager is enabled; OnDisable removes it again.
        /// </summary>
        private void OnEnable()
        {
            SettingsWindow.TireMarksEnabledChanged += SettingsWindowOnTireMarksEnabledChanged;
        }

        private void OnDisable()
        {
            SettingsWindow.TireMarksEnabledChanged -= SettingsWindowOnTireMarksEnabledChanged;
        }

        /// <summary>
        /// Free ride has no timer, so only time attack and test drive tick; a paused, parked or
        /// crashed car freezes the clock.
        /// </summary>
        private void Update()
        {
            if (!_levelStarted) return;
            if (_car == null || _car.Paused || _car.Parked || _car.Crashed) return;

            if (_gameMode == GameManager.GameModeType.TimeAttack)
            {
                UpdateTimeAttack();
                return;
            }

            if (_gameMode == GameManager.GameModeType.TestDrive)
            {
                UpdateTestDrive();
            }
        }

        #endregion

        /// <summary>
        /// The countdown is kept in the profile variables, so the value saved on expiry is what
        /// later sessions see.
        /// </summary>
        private void UpdateTestDrive()
        {
            GameConfig.Instance.Profile.Variables.TestDriveTimeLeft -= Time.deltaTime;
            _tdWidget.RefreshTime(GameConfig.Instance.Profile.Variables.TestDriveTimeLeft);

            // Beeps once when the time left falls in the 0.1 s just under _beepTime; e.g.
            // _beepTime 3 fires between 3.0 and 2.9, then 2 between 2.0 and 1.9.
            if (_beepTime > 0 && GameConfig.Instance.Profile.Variables.TestDriveTimeLeft < _beepTime &&
                GameConfig.Instance.Profile.Variables.TestDriveTimeLeft > _beepTime - 0.1f)
            {
                _beepTime--;
                AudioManager.PlaySound(AudioManager.Sounds.TaBeep1);
                _tdWidget.AnimateLevelTime(false);
            }

            if (GameConfig.Instance.Profile.Variables.TestDriveTimeLeft <= 0)
            {
                AudioManager.PlaySound(AudioManager.Sounds.TaBeep2);
                _tdWidget.AnimateLevelTime(true);
                // Clearing the flag stops Update from calling this again after expiry.
                _levelStarted = false;
                _tdWidget.Bind_TimeLeft = "00:00.00";
                
                // Restores the car chosen before the test drive and zeroes the time left before
                // saving.
                GameConfig.Instance.Profile.Variables.PickedCarId = GameConfig.Instance.Profile.Variables.PickedCarIdBackup;
                GameConfig.Instance.Profile.Variables.TestDriveTimeLeft = 0;
                GameConfig.SaveProfile();
                
                StartCoroutine(FinishTestDrive());
            }
        }

        /// <summary>
        /// Counts up the run time and steps the trophy down at most one tier per frame. Example:
        /// Gold 30, Silver 45; at 30.01 s the icon and goal switch to silver with goal 45, and
        /// three beeps are re-armed.
        /// </summary>
        private void UpdateTimeAttack()
        {
            _levelTime += Time.deltaTime;
            _taWidget.RefreshTime(_levelTime);

            // If the level time is greater than the Gold time we are not on gold anymore
            if (_currentTrophy == 0 && _levelTime > _times.Gold)
            {
                AudioManager.PlaySound(AudioManager.Sounds.TaBeep2);
                _taWidget.AnimateLevelTime(true);
                _taWidget.SetIcon(1);
                _taWidget.RefreshGoal(_times.Silver);
                _currentTrophy = 1;
                _goalTime = _times.Silver;
                // Resetting to 3 gives the new goal its own three warning beeps.
                _beepTime = 3;
            }
            // If the level time is greater than the Silver time we are not on silver anymore
            else if (_currentTrophy == 1 && _levelTime > _times.Silver)
            {
                AudioManager.PlaySound(AudioManager.Sounds.TaBeep2);
                _taWidget.AnimateLevelTime(true);
                _taWidget.SetIcon(2);
                _taWidget.RefreshGoal(_times.Bronze);
                _currentTrophy = 2;
                _goalTime = _times.Bronze;
                _beepTime = 3;
            }
            // If the level time is greater than the Bronze time we are not on bronze anymore => thus no trophy
            else if (_currentTrophy == 2 && _levelTime > _times.Bronze)
            {
                AudioManager.PlaySound(AudioManager.Sounds.TaBeep2);
                _taWidget.AnimateLevelTime(true);
                _taWidget.SetIcon(3);
                _currentTrophy = 3;
                // A goal of 0 together with tier 3 turns off the beep check below.
                _goalTime = 0;
                _beepTime = 3;
            }

            // Beep timer and animation

            if (_currentTrophy < 3 && _beepTime > 0 && _levelTime > (_goalTime - _beepTime) &&
                _levelTime < (_goalTime - (_beepTime - 0.1f)))
            {
                // Reached when the time is in the 0.1 s after goal minus _beepTime; with goal 45
                // it fires at 42.0–42.1, then 43.0–43.1, then 44.0–44.1.
                _beepTime--;
                AudioManager.PlaySound(AudioManager.Sounds.TaBeep1);
                _taWidget.AnimateLevelTime(false);
            }
        }

        /// <summary>
        /// Reports the hit to progress, then adds a flat 5 s to _levelTime, whatever the mode, and
        /// tells listeners.
        /// </summary>
        public void PenaltyOnConeHit()
        {
            Progress.ReportProgress(new ConeHit());
            
            _levelTime += 5f;

            if (PenaltyAdded != null) PenaltyAdded(5);
        }

        // Used for PayNGo Demo restart actions
        public void ResetControllersAfterPayNGo()
        {
            // Zeroes steering, throttle and brake but leaves Shift. It then re-arms the
            // acceleration hook and stops the timer, so the next throttle restarts the run.
            if (ResetController != null)
            {
                ResetController("Horizontal", 0);
                ResetController("Accelerate", 0);
                ResetController("Brake", 0);
            }

            _car.CarComponents.Input.Accelerated += InputOnAccelerated;
            _levelStarted = false;
        }

        /// <summary>
        /// Must run before any load method. It parents the car under the stage and points the
        /// camera at it. The impact handler starts a crash only while the car is neither crashed
        /// nor parked.
        /// </summary>
        public void PrepareStage(CarSetup car)
        {
            _car = car;
            car.CarComponents.CarTrans.SetParent(_stageParent.transform);
            car.SetReflectionCube(_reflectionCubemapResource);
            _carCamera.SetTarget(car.CarParts.CameraTarget);

            _car.CarComponents.Controller.onImpact += () =>
            {
                if (!_car.Crashed && !_car.Parked)
                    StartCoroutine(ExecuteOnImpact());
            };
        }

        /// <summary>
        /// Zeroing the ids makes the next LoadLevel reload the level asset even for the same stage
        /// and level.
        /// </summary>
        public void CleanupStage()
        {
            _level = null;
            _levelFr = null;
            _summary = null;
            _levelPrepared = false;
            _currentStageId = 0;
            _currentLevelId = 0;

            Resources.UnloadUnusedAssets();
            if (_spawns != null)
            {
                Destroy(_spawns.gameObject);
            }
        }

        /// <summary>
        /// Builds a time-attack run. The timer, trophy and input state reset first, so even an
        /// early return for an already prepared level gives a fresh run.
        /// </summary>
        public void LoadLevel(int stageId, int levelId)
        {
            _gameMode = GameManager.GameModeType.TimeAttack;
            _levelStarted = false;
            _levelTime = 0;

            _currentTrophy = 0;
            _beepTime = 3;

            // Block flares until car is on the start
            _car.BlockFlares = true;
            _car.SetTaillights(false, false);

            if (ResetController != null)
            {
                ResetController("Horizontal", 0);
                ResetController("Accelerate", 0);
                ResetController("Brake", 0);
                ResetController("Shift", 1);
            }

            // This path keeps the spawned objects, the car pose and the camera as they are, and
            // adds no acceleration hook.
            if (_levelPrepared && _currentStageId == stageId && _currentLevelId == levelId)
            {
                if (Debug.isDebugBuild)
                    Debug.Log("Level already prepared");

                return;
            }

            if (_spawns != null)
                Destroy(_spawns.gameObject);

            // A new holder hierarchy each time, so the old layout's objects all go with the
            // destroyed root.
            _spawns = CreateSpawnHolder("Spawns", _stageParent.transform);
            _spawnsCars = CreateSpawnHolder("StaticCars", _spawns);
            _spawnsProps = CreateSpawnHolder("LevelProps", _spawns);
            _spawnsDynamic = CreateSpawnHolder("Dynamic", _spawns);

            // One-shot: InputOnAccelerated removes itself when it fires.
            _car.CarComponents.Input.Accelerated += InputOnAccelerated;

            // The asset is reloaded only when the ids change; a dirty level with the same ids
            // reuses the cached _level and just respawns.
            if (_currentStageId != stageId || _currentLevelId != levelId)
            {
                _level = Resources.Load<LevelObject>("Levels/Stage_" + stageId + "/Level_" + levelId);
                // On a missing asset it returns to the garage without marking anything prepared,
                // leaving the empty holders in place.
                if (_level == null)
                {
                    if (Debug.isDebugBuild)
                        Debug.Log("Nie znaleziono levelu " + levelId + " w scenie " + stageId);

                    UisManager.Show<GarageScreen>();
                    return;
                }

                _currentStageId = stageId;
                _currentLevelId = levelId;
            }

            _car.ResetCarPosition(_level.Start.Position, _level.Start.Rotation);

            _parkingPlace = Instantiate(Resources.Load<GameObject>("LevelProps/ParkingPlace")).GetComponent<ParkingPlace>();
            _parkingPlace.transform.SetParent(_spawns);
            _parkingPlace.ResetParkingPlace(_level.Finish, _car);
            _car.Parked = false;

            var parkingCylinder = Instantiate(Resources.Load<GameObject>("LevelProps/ParkingPlaceCylinder"));
            parkingCylinder.transform.SetParent(_spawnsDynamic);
            parkingCylinder.transform.localPosition = _level.Finish.Position;
            parkingCylinder.transform.localEulerAngles = _level.Finish.Rotation;

            // Disabled so the fixed start-camera pose holds until ReadyToStart turns the follow
            // camera back on.
            _carCamera.enabled = false;
            _carCameraTrans.rotation = Quaternion.Euler(_level.StartCamera.Rotation);
            _carCameraTrans.position = _level.StartCamera.Position;

            // Loaded once and then unloaded; only the name-to-count table is kept.
            if (_carsVariations == null)
            {
                _carsVariations = new Dictionary<string, int>();
                var carsVariations = Resources.Load<StaticCarsVariations>("StaticCars/Variations");
                foreach (var item in carsVariations.StaticCars)
                {
                    _carsVariations.Add(item.Name, item.Variations);
                }
                Resources.UnloadAsset(carsVariations);
            }

            var carsPrefabs = new Dictionary<string, GameObject>();
            foreach (var obj in _level.StaticCars)
            {
                // Picks a random variation when more than one exists; e.g. 3 variations gives
                // Random.Range(1, 4), so v1 to v3. A name missing from the table throws at the
                // dictionary lookup.
                var carvar = (obj.Name + "_v" + (_carsVariations[obj.Name] > 1 ? UnityEngine.Random.Range(1, _carsVariations[obj.Name] + 1) : 1));
                // Each prefab is loaded once per call, however many placements use it.
                if (!carsPrefabs.ContainsKey(carvar))
                {
                    carsPrefabs.Add(carvar, Resources.Load<GameObject>("StaticCars/" + carvar));
                }

                var go = Instantiate(carsPrefabs[carvar], obj.Position, Quaternion.Euler(obj.Rotation));
                var goTrans = go.transform;

                goTrans.SetParent(_spawnsCars);
                // The saved coordinates are reapplied as local values after parenting, so they are
                // relative to the stage parent.
                goTrans.localPosition = obj.Position;
                goTrans.localEulerAngles = obj.Rotation;
            }
            carsPrefabs = null;
            // Batched only after every car is placed; dynamic objects are left unbatched.
            StaticBatchingUtility.Combine(_spawnsCars.gameObject);

            var propsPrefabs = new Dictionary<string, GameObject>();
            foreach (var obj in _level.LevelProps)
            {
                if (!propsPrefabs.ContainsKey(obj.Name))
                {
                    propsPrefabs.Add(obj.Name, Resources.Load<GameObject>("LevelProps/" + obj.Name));
                }

                var go = Instantiate(propsPrefabs[obj.Name]);
                var goTrans = go.transform;

                goTrans.SetParent(_spawnsProps);
                goTrans.localPosition = obj.Position;
                goTrans.localEulerAngles = obj.Rotation;
            }
            propsPrefabs = null;
            StaticBatchingUtility.Combine(_spawnsProps.gameObject);

            var dynamicsPrefabs = new Dictionary<string, GameObject>();
            foreach (var obj in _level.LevelDynamics)
            {
                if (!dynamicsPrefabs.ContainsKey(obj.Name))
                {
                    dynamicsPrefabs.Add(obj.Name, Resources.Load<GameObject>("LevelProps/" + obj.Name));
                }

                var go = Instantiate(dynamicsPrefabs[obj.Name]);
                var goTrans = go.transform;

                goTrans.SetParent(_spawnsDynamic);
                goTrans.localPosition = obj.Position;
                goTrans.localEulerAngles = obj.Rotation;
            }
            dynamicsPrefabs = null;

            // Uses the first time entry whose car id matches the current car; with none, it falls
            // back to 200/400/600 s.
            _times = null;
            if (_level.Times != null)
            {
                for (var i = 0; i < _level.Times.Length; i++)
                    if (_level.Times[i].CarId == _car.CarId)
                    {
                        _times = new LevelTime(_level.Times[i]);
                        break;
                    }
            }

            if (_times == null)
            {
                _times = new LevelTime {CarId = (byte) _car.CarId, Gold = 200, Silver = 400, Bronze = 600};
            }

            // Looked up once and then reused.
            if (_taWidget == null) _taWidget = UisManager.Get<ToolbarTimeAttackWidget>();

            _taWidget.SetIcon(0);
            _taWidget.WorldRecordTime = Constants.Game.EmptyTime;
            _taWidget.RefreshGoal(_times.Gold);
            _taWidget.RefreshTime(0);
            _goalTime = _times.Gold;

            Resources.UnloadUnusedAssets();
            GC.Collect();

            // The profile entry is keyed by stage, level and car, each narrowed to a byte.
            _profileLevel = GameConfig.Instance.GetLevel((byte) _currentStageId, (byte) _currentLevelId,
                (byte) _car.CarId);

            // StageSummary's constructor reads the ids through Instance, so it must come after
            // they are set.
            _summary = new StageSummary(_times, _profileLevel);
            _levelPrepared = true;
        }

        /// <summary>
        /// Always rebuilds the layout and has no prepared-level shortcut. One StaticCars slot is
        /// picked at random as the player's start, and the other slots are filled by chance.
        /// </summary>
        public void LoadFreeRide(int stageId, int densityMaxPercentage = 50)
        {
            _gameMode = GameManager.GameModeType.FreeRide;
            _levelStarted = false;

            if (ResetController != null)
            {
                ResetController("Horizontal", 0);
                ResetController("Accelerate", 0);
                ResetController("Brake", 0);
                ResetController("Shift", 1);
            }

            if (_spawns != null)
                Destroy(_spawns.gameObject);

            _spawns = CreateSpawnHolder("Spawns", _stageParent.transform);
            _spawnsCars = CreateSpawnHolder("StaticCars", _spawns);
            _spawnsProps = CreateSpawnHolder("LevelProps", _spawns);
            _spawnsDynamic = CreateSpawnHolder("Dynamic", _spawns);

            _car.CarComponents.Input.Accelerated += InputOnAccelerated;

            // Reloads only when the stage changes or nothing is cached yet.
            if (_currentStageId != stageId || _levelFr == null)
            {
                _levelFr = Resources.Load<FreeRideObject>("Levels/Stage_" + stageId + "/FreeRide");
                if (_levelFr == null)
                {
                    if (Debug.isDebugBuild)
                        Debug.Log("Nie znaleziono Free Ride w scenie " + stageId);

                    UisManager.Show<GarageScreen>();
                    return;
                }

                _currentStageId = stageId;
            }
            // Level id 0 marks free ride, so a later LoadLevel for any real level reloads its
            // asset.
            _currentLevelId = 0;

            var spId = UnityEngine.Random.Range(0, _levelFr.StaticCars.Length);
            var sPos = _levelFr.StaticCars[spId];
            _car.ResetCarPosition(sPos.Position, sPos.Rotation);

            if (_freeRideCars == null)
            {
                _freeRideCars = new List<string>();
                var carsVariations = Resources.Load<StaticCarsVariations>("StaticCars/Variations");
                foreach (var item in carsVariations.StaticCars)
                {
                    if (!item.FreeRide) continue;
                    for (var i = 1; i <= item.Variations; i++)
                    {
                        _freeRideCars.Add(string.Format("{0}_v{1}", item.Name, i));
                    }
                }

                Resources.UnloadAsset(carsVariations);
            }

            var carsPrefabs = new Dictionary<string, GameObject>();
            for (var i = 0; i < _levelFr.StaticCars.Length; i++)
            {
                // Random.Range(0, 100) gives 0–99, and a slot is filled when the roll is at most
                // the density; 50 fills about 51 of 100 rolls, 10 about 11.
                if (UnityEngine.Random.Range(0, 100) > densityMaxPercentage)
                {
                    continue;
                }

                // Keeps the player's start slot empty.
                if (i == spId)
                {
                    continue;
                }

                var obj = _levelFr.StaticCars[i];
                var rCarName = _freeRideCars[UnityEngine.Random.Range(0, _freeRideCars.Count)];
                if (!carsPrefabs.ContainsKey(rCarName))
                {
                    carsPrefabs.Add(rCarName, Resources.Load<GameObject>("StaticCars/" + rCarName));
                }

                var go = Instantiate(carsPrefabs[rCarName], obj.Position, Quaternion.Euler(obj.Rotation));
                var goTrans = go.transform;

                goTrans.SetParent(_spawnsCars);
                goTrans.localPosition = obj.Position;
                goTrans.localEulerAngles = obj.Rotation;
            }
            carsPrefabs = null;
            StaticBatchingUtility.Combine(_spawnsCars.gameObject);

            Resources.UnloadUnusedAssets();
            // Free ride builds no times or summary; only the mode flag and spawned objects change.
            _levelPrepared = true;
        }

        /// <summary>
        /// A sparse free ride, 10% density, with the test-drive countdown on top.
        /// </summary>
        public void LoadTestDrive(int stageId)
        {
            LoadFreeRide(stageId, 10);

            _gameMode = GameManager.GameModeType.TestDrive;

            // Never more beeps than whole seconds left; e.g. 2.7 s left gives 2.
            _beepTime = (byte) Mathf.Min(3, (int) Mathf.Floor(GameConfig.Instance.Profile.Variables.TestDriveTimeLeft));

            if (_tdWidget == null) _tdWidget = UisManager.Get<ToolbarTestDriveWidget>();
            _tdWidget.RefreshTime(GameConfig.Instance.Profile.Variables.TestDriveTimeLeft);
        }

        /// <summary>
        /// Forces the next LoadLevel with the same ids to respawn its objects.
        /// </summary>
        public void LevelSetDirty()
        {
            _levelPrepared = false;
        }

        /// <summary>
        /// Ignored once the run has already ended by parking or crashing.
        /// </summary>
        public void Park()
        {
            if (!_car.Parked && !_car.Crashed)
            {
                StartCoroutine(ParkingPlaceOnParked());
            }
        }

        /// <summary>
        /// Re-enables the camera that LoadLevel froze at the start pose and lifts the flare block
        /// set there.
        /// </summary>
        public void ReadyToStart()
        {
            _carCamera.ResetCameraPosition();
            _carCamera.enabled = true;

            _car.BlockFlares = false;
            _car.CarComponents.Input.RefreshBrakes();
        }

        #region Private methods

        /// <summary>
        /// The identity local transform lets children's local coordinates match the parent's space.
        /// </summary>
        private Transform CreateSpawnHolder(string goName, Transform parent)
        {
            var spawn = new GameObject(goName).transform;
            spawn.SetParent(parent);
            spawn.localPosition = Vector3.zero;
            spawn.localRotation = Quaternion.Euler(Vector3.zero);
            spawn.localScale = Vector3.one;

            return spawn;
        }

        /// <summary>
        /// Clearing drag frees the car to move, and the run clock starts from this frame.
        /// </summary>
        private void InputOnAccelerated()
        {
            _car.CarComponents.Input.Accelerated -= InputOnAccelerated;
            _car.CarComponents.Rigidbody.drag = 0;
            _car.CarComponents.Rigidbody.angularDrag = 0;

            _levelStarted = true;
        }

        /// <summary>
        /// Setting Parked first stops Update and blocks further Park and impact handling. Results
        /// are saved before the finish-camera move, which uses _level and so needs a time-attack
        /// level.
        /// </summary>
        private IEnumerator ParkingPlaceOnParked()
        {
            UisManager.Hide<GameControllersWidget>();
            _car.Parked = true;
            _car.CarComponents.Input.SetBrakeUntilAccelerate(true);
            _car.CarComponents.Input.enabled = false;

            _summary.Parked(_levelTime, _car.DistanceDriven);
            if (_summary.Finish == StageSummary.FinishType.Parked)
            {
                _profileLevel.TimesSucceed++;
            }
            else
            {
                _profileLevel.TimesTooSlow++;
            }

            // A zero stored time means none was recorded, so even a too-slow first finish is
            // stored, with trophy and score 0.
            if (_profileLevel.TimeValMs == 0 || _summary.PersonalRecord)
            {
                _profileLevel.TimeValMs = _summary.TimeValMs;
                _profileLevel.TrophyId = _summary.TrophyId;
                _profileLevel.Score = _summary.Score;
            }

            GameConfig.SaveProfile();

            if (_summary.Finish == StageSummary.FinishType.Parked)
            {
                AudioManager.PlaySound(AudioManager.Sounds.ParkSuccess);
            }

            _carCamera.enabled = false;

            yield return StartCoroutine(MoveCamera(_level.FinishCamera));

            yield return new WaitForSeconds(1);

            _car.EnableCar(false);

            UisManager.Get<TimeAttackFinishWindow>().PrepareFinishWindow(_summary);
            UisManager.HideCurrentWindowAndOpenAnother<TimeAttackFinishWindow>();
        }

        /// <summary>
        /// t grows by frame time, so the move lasts about one second; the UI animation curve remaps
        /// progress for both position and rotation.
        /// </summary>
        private IEnumerator MoveCamera(LevelBasicObject data)
        {
            var startPos = _carCameraTrans.position;
            var startRot = _carCameraTrans.rotation;
            var endPos = data.Position;
            var endRot = Quaternion.Euler(data.Rotation);

            var t = 0f;
            while (t <= 1.0f)
            {
                t += Time.deltaTime;
                _carCameraTrans.position = Vector3.Lerp(startPos, endPos, UisManager.Settings.AnimationCurve.Evaluate(t));
                _carCameraTrans.rotation = Quaternion.Lerp(startRot, endRot, UisManager.Settings.AnimationCurve.Evaluate(t));

                yield return null;
            }
        }

        private IEnumerator ExecuteOnImpact()
        {
            // Crashes only end time-attack runs; in other modes the impact is ignored.
            if (_gameMode != GameManager.GameModeType.TimeAttack)
                yield break;

            _car.Crashed = true;

            _summary.Crashed(_car.DistanceDriven);

            _profileLevel.TimesCrashed++;
            GameConfig.SaveProfile();

            _car.CarComponents.Input.SetBrakeUntilAccelerate(true);
            _car.CarComponents.Input.enabled = false;

            // Overrides the controller directly with full brake and no steering or throttle,
            // because input was just disabled.
            _car.CarComponents.Controller.steerInput = 0;
            _car.CarComponents.Controller.throttleInput = 0;
            _car.CarComponents.Controller.brakeInput = 100;
            _car.CarComponents.Controller.handbrakeInput = 0;

            // Gives the car a second to settle before it is paused and the finish window opens.
            yield return new WaitForSeconds(1);

            _car.PauseCar(true, false);

            UisManager.Get<TimeAttackFinishWindow>().PrepareFinishWindow(_summary);
            UisManager.HideCurrentWindowAndOpenAnother<TimeAttackFinishWindow>();
        }

        /// <summary>
        /// Hides the test-drive window, then opens the garage after a further second.
        /// </summary>
        private IEnumerator FinishTestDrive()
        {
            yield return new WaitForSeconds(0.5f);
            UisManager.Hide<TestDrivePlayWindow>();

            yield return new WaitForSeconds(1.0f);
            UisManager.Show<GarageScreen>();
        }

        private void SettingsWindowOnTireMarksEnabledChanged(object sender, EventArgs e)
        {
            // Tire marks are shown only when the setting equals 1.
            _tireMarksManager.SetActive(GameConfig.Instance.Profile.Settings.Graphics.TireMarksEnabled == 1);
        }

        #endregion
    }
}
