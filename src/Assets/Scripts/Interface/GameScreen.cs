/*
 * Game screen that loads the picked stage and car, then starts the picked game mode. DoShow loads
 * the stage scene only when it isn't already active and finds the tagged parking level and its
 * stage manager. It then replaces the spawned car if a different car id was picked and loads the
 * level for the current mode. The hide steps clean the stage up and switch music. A loading
 * background covers the work from before show to after show, and again from before hide to after
 * hide.
 */
using CarParkingGame.Cars;
using CarParkingGame.Game;
using CarParkingGame.Game.Stages;
using CarParkingGame.UiSolution.Interface;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;


namespace CarParkingGame.Interface
{
    public class GameScreen : UisScreen
    {
        private GameObject _gameModel;


        public AbstractStageManager StageManager
        {
            get;
            private set;
        }

        public CarSetup Car
        {
            get;
            private set;
        }


        /// <summary>
        /// Back presses are ignored while this screen is shown.
        /// </summary>
        public override void OnBack(BackPressType btn) { }


        protected override void DoBeforeShow()
        {
            base.DoBeforeShow();

            UisManager.Show<LoadingBackgroundWidget>();
        }

        protected override IEnumerator DoShow()
        {
            // When the stage scene is already active, the _gameModel and StageManager found on an
            // earlier show are reused.
            if (!SceneManager.GetActiveScene().name.Equals(Constants.Scenes.GetStageNameById(GameConfig.Instance.Profile.Variables.LastPickedStage)))
            {
                AsyncOperation scene = SceneManager.LoadSceneAsync(Constants.Scenes.GetStageNameById(GameConfig.Instance.Profile.Variables.LastPickedStage), LoadSceneMode.Single);
                yield return new WaitUntil(() => scene.isDone);

                _gameModel = GameObject.FindGameObjectWithTag(Constants.Tags.ParkingLevel);

                StageManager = _gameModel.GetComponent<AbstractStageManager>();
            }

            // With no picked car id above 0, no car is spawned or replaced and any earlier Car
            // stays.
            if (GameConfig.Instance.Profile.Variables.PickedCarId > 0)
            {
                // A changed car id destroys the old car object and unloads unused assets before
                // the new prefab loads.
                if (Car != null && Car.CarId != GameConfig.Instance.Profile.Variables.PickedCarId)
                {
                    Object.DestroyObject(Car.CarComponents.Car);
                    Car = null;

                    Resources.UnloadUnusedAssets();
                }

                if (Car == null)
                {
                    // The prefab path is built from the id, so car 7 loads "CarPrefabs/Car_7".
                    ResourceRequest carJob = Resources.LoadAsync<GameObject>("CarPrefabs/Car_" + GameConfig.Instance.Profile.Variables.PickedCarId);
                    yield return new WaitUntil(() => carJob.isDone);

                    GameObject carObj = Object.Instantiate(carJob.asset) as GameObject;
                    Resources.UnloadUnusedAssets();
                    Car = carObj.GetComponent<CarSetup>();

                    // The fresh car gets its upgrades, drag of 1, zero velocities and is disabled
                    // before the stage manager prepares it; this only runs when a new car was
                    // created.
                    Car.ApplyUpgrades(GameManager.CarSetup, GameManager.Car);
                    Car.CarComponents.Rigidbody.drag = 1.0f;
                    Car.CarComponents.Rigidbody.angularDrag = 1.0f;
                    Car.CarComponents.Rigidbody.velocity = Vector3.zero;
                    Car.CarComponents.Rigidbody.angularVelocity = Vector3.zero;
                    Car.EnableCar(false);

                    StageManager.PrepareStage(Car);
                }
            }

            // The stored mode byte picks the loader; a mode other than these three loads nothing.
            if (GameConfig.Instance.Profile.Variables.LastPickedGameMode == (byte)GameManager.GameModeType.TimeAttack)
            {
                StageManager.LoadLevel(GameConfig.Instance.Profile.Variables.LastPickedStage,
                    GameConfig.Instance.Profile.Variables.LastPickedLevel);
            }
            else if (GameConfig.Instance.Profile.Variables.LastPickedGameMode == (byte)GameManager.GameModeType.FreeRide)
            {
                StageManager.LoadFreeRide(GameConfig.Instance.Profile.Variables.LastPickedStage, 50);
            }
            else if (GameConfig.Instance.Profile.Variables.LastPickedGameMode == (byte)GameManager.GameModeType.TestDrive)
            {
                StageManager.LoadTestDrive(GameConfig.Instance.Profile.Variables.LastPickedStage);
            }

            // The level object is activated only after loading, and DoAfterHide deactivates it
            // again.
            _gameModel.SetActive(true);

            yield return null;
        }

        /// <summary>
        /// Removes the loading cover, opens the start window for the current mode and switches to
        /// the game playlist.
        /// </summary>
        protected override void DoAfterShow()
        {
            UisManager.Hide<LoadingBackgroundWidget>();

            if (GameConfig.Instance.Profile.Variables.LastPickedGameMode == (byte)GameManager.GameModeType.TimeAttack)
            {
                UisManager.Show<TimeAttackStartWindow>();
            }
            else if (GameConfig.Instance.Profile.Variables.LastPickedGameMode == (byte)GameManager.GameModeType.FreeRide)
            {
                UisManager.Show<FreeRideStartWindow>();
            }
            else if (GameConfig.Instance.Profile.Variables.LastPickedGameMode == (byte)GameManager.GameModeType.TestDrive)
            {
                UisManager.Show<TestDriveStartWindow>();
            }

            AudioManager.StartPlaylist(AudioManager.Playlists.Game);
        }


        protected override void DoBeforeHide()
        {
            base.DoBeforeHide();

            UisManager.Show<LoadingBackgroundWidget>();
        }

        /// <summary>
        /// After hiding, the stage is cleaned up and deactivated and the menu playlist starts
        /// before the loading cover goes away.
        /// </summary>
        protected override void DoAfterHide()
        {
            StageManager.CleanupStage();

            _gameModel.SetActive(false);

            AudioManager.StartPlaylist(AudioManager.Playlists.Menu);

            UisManager.Hide<LoadingBackgroundWidget>();
        }
    }
}
