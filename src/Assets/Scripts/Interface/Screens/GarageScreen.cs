/*
 * Runs the garage as a state machine over GarageState: the state decides which widgets are
 * enabled, and OnBack steps back one level, hiding that sub-menu's widgets and resetting previews
 * on the car. Showing the screen loads the garage scene if needed and activates its model.
 * DoAfterShow then opens a first-run window or loads the picked car. Car loading runs as a
 * coroutine that raises GameManager.LoadingCar, which blocks OnBack and keeps the spinner turning
 * until the new car sits under the scene's car holder.
 */
using UnityEngine;
using System.Collections;
using CarParkingGame.Cars;
using CarParkingGame.Game;
using CarParkingGame.Game.Scenes;
using CarParkingGame.UiSolution.Interface;
using CarParkingGame.Game.Configuration;
using UnityEngine.SceneManagement;

namespace CarParkingGame.Interface
{
    public class GarageScreen : UisScreen
    {
        /// <summary>
        /// The Custom* states are sub-menus of Customization and return to it on back, while
        /// Customization, Upgrades and CarPicker return to Base.
        /// </summary>
        public enum GarageState { None, Base, Customization, CustomWindows, CustomColors, CustomRims, CustomLicense, Upgrades, CarPicker }
        /// <summary>
        /// Resource name passed to SetReflectionCube for every car shown or loaded here.
        /// </summary>
        [SerializeField]
        private string _reflectionCubemapResource;
        [SerializeField]
        private GameObject _loadCarIndicator;
        [SerializeField]
        private RectTransform _loadCarIndicatorIcon;
        /// <summary>
        /// Reset to Base on every show by DoBeforeShow.
        /// </summary>
        private GarageState _state = GarageState.Base;
        /// <summary>
        /// Tagged root of the garage scene, found after the scene loads; it is activated on show
        /// and deactivated after hide.
        /// </summary>
        private GameObject _gameModel;
        private GarageSceneManager _garageManager;
        /// <summary>
        /// Set once the tested-car offer has been shown and never cleared here, so the offer
        /// appears at most once for this screen instance.
        /// </summary>
        private bool _spTestedCarAlreadyDisplayed;

        /// <summary>
        /// Null before the first load, and after the old car is destroyed for a different id.
        /// </summary>
        public CarSetup Car 
        {
            get; 
            private set;
        }

        /// <summary>
        /// Only records the state; no widget is shown or hidden here.
        /// </summary>
        public void SetGarageState(GarageState state)
        {
            _state = state;
        }

        /// <summary>
        /// Ignored entirely while a car is loading. Each branch acts only if the widget for the
        /// current state is visible, so otherwise the press changes nothing.
        /// </summary>
        public override void OnBack(BackPressType btn)
        {
            if (GameManager.LoadingCar)
                return;

            if (_state == GarageState.Customization)
            {
                if (UisManager.Get<BottomCustomizationMenuWidget>().State == WidgetStateType.Visible)
                {
                    _state = GarageState.Base;
                    UisManager.Hide<BottomCustomizationMenuWidget>();
                    UisManager.Show<BottomGarageMenuWidget>();
                    UisManager.Show<CarStatisticsWidget>();
                }
            }
            else if (_state == GarageState.CustomWindows)
            {
                if (UisManager.Get<CustomWindowsWidget>().State == WidgetStateType.Visible)
                {
                    _state = GarageState.Customization;
                    UisManager.Hide<CustomWindowsWidget>();
                    UisManager.Hide<CustomPurchaseWidget>();
                    UisManager.Hide<ToolbarGoBackWidget>();
                    UisManager.Show<BottomCustomizationMenuWidget>();
                    // Leaving the windows sub-menu resets the window colour preview on the car.
                    UisManager.Get<GarageScreen>().Car.ResetWindowsColor();
                }
            }
            else if (_state == GarageState.CustomColors)
            {
                if (UisManager.Get<CustomColorsWidget>().State == WidgetStateType.Visible)
                {
                    _state = GarageState.Customization;
                    UisManager.Hide<CustomColorsWidget>();
                    UisManager.Hide<CustomPurchaseWidget>();
                    UisManager.Hide<ToolbarGoBackWidget>();
                    UisManager.Show<BottomCustomizationMenuWidget>();
                    UisManager.Get<GarageScreen>().Car.ResetBodyColor();
                }
            }
            else if (_state == GarageState.CustomRims)
            {
                if (UisManager.Get<CustomRimsWidget>().State == WidgetStateType.Visible)
                {
                    _state = GarageState.Customization;
                    UisManager.Hide<CustomRimsWidget>();
                    UisManager.Hide<CustomPurchaseWidget>();
                    UisManager.Hide<ToolbarGoBackWidget>();
                    UisManager.Show<BottomCustomizationMenuWidget>();
                    UisManager.Get<GarageScreen>().Car.ResetRim();
                }
            }
            else if (_state == GarageState.CustomLicense)
            {
                if (UisManager.Get<CustomPlatesWidget>().State == WidgetStateType.Visible)
                {
                    _state = GarageState.Customization;
                    UisManager.Hide<CustomPlatesWidget>();
                    // Hidden only when visible, unlike the other custom sub-menus, which hide it
                    // unconditionally.
                    if(UisManager.Get<CustomPurchaseWidget>().StateVisible)
                        UisManager.Hide<CustomPurchaseWidget>();
                    UisManager.Hide<ToolbarGoBackWidget>();
                    UisManager.Show<BottomCustomizationMenuWidget>();
                    // Reapplies the license stored as selected on GameManager.Car, replacing any
                    // plate that was being previewed.
                    Car.SetLicensePlates(GameManager.Car.SelectedLicense);
                }
            }
            else if (_state == GarageState.Upgrades)
            {
                if (UisManager.Get<UpgradesPartsWidget>().State == WidgetStateType.Visible)
                {
                    _state = GarageState.Base;
                    UisManager.Hide<UpgradesPartsWidget>();
                    UisManager.Hide<UpgradesPurchaseWidget>();
                    UisManager.Hide<ToolbarGoBackWidget>();
                    UisManager.Show<BottomGarageMenuWidget>();
                    UisManager.Get<CarStatisticsWidget>().RefreshStats(Car);
                }
            }
            else if (_state == GarageState.CarPicker)
            {
                if (UisManager.Get<CarPickerWidget>().State == WidgetStateType.Visible)
                {
                    _state = GarageState.Base;
                    // CleanUp runs before the picker is hidden.
                    UisManager.Get<CarPickerWidget>().CleanUp();
                    UisManager.Hide<CarPickerWidget>();
                    UisManager.Hide<CarPurchaseWidget>();
                    UisManager.Hide<ToolbarGoBackWidget>();
                    UisManager.Show<BottomGarageMenuWidget>();
                    // With no picked car (id 0) the statistics widget is hidden, matching
                    // EnabledWidgets, which lists it in Base only for a picked car.
                    if(GameConfig.Instance.Profile.Variables.PickedCarId == 0 && UisManager.Get<CarStatisticsWidget>().StateVisible)
                        UisManager.Hide<CarStatisticsWidget>();
                }
            }
            else if (_state == GarageState.Base)
            {
                // From Base, back leaves the garage for the main menu.
                UisManager.Show<MainMenuScreen>();
            }
        }

        /// <summary>
        /// Both toolbars always come first. In Base the bottom menu and statistics are listed only
        /// when a car is picked, so with PickedCarId 0 the screen enables just the toolbars.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<UisWidget> EnabledWidgets
        {
            get 
            {
                yield return UisManager.Get<ToolbarWidget>();
                yield return UisManager.Get<ToolbarCurrencyWidget>();
                if (_state == GarageState.Base && GameConfig.Instance.Profile.Variables.PickedCarId > 0)
                {
                    yield return UisManager.Get<BottomGarageMenuWidget>();
                    // Always true here, since the enclosing condition already requires it.
                    if (GameConfig.Instance.Profile.Variables.PickedCarId > 0)
                    {
                        yield return UisManager.Get<CarStatisticsWidget>();
                    }
                        
                }
                else if (_state == GarageState.Customization)
                {
                    yield return UisManager.Get<BottomCustomizationMenuWidget>();
                }
                else if (_state == GarageState.CustomWindows)
                {
                    yield return UisManager.Get<CustomWindowsWidget>();
                    yield return UisManager.Get<CustomPurchaseWidget>();
                    yield return UisManager.Get<ToolbarGoBackWidget>();
                }
                else if (_state == GarageState.CustomColors)
                {
                    yield return UisManager.Get<CustomColorsWidget>();
                    yield return UisManager.Get<CustomPurchaseWidget>();
                    yield return UisManager.Get<ToolbarGoBackWidget>();
                }
                else if (_state == GarageState.CustomLicense)
                {
                    yield return UisManager.Get<CustomPlatesWidget>();
                    yield return UisManager.Get<CustomPurchaseWidget>();
                    yield return UisManager.Get<ToolbarGoBackWidget>();
                }
                else if (_state == GarageState.CustomRims)
                {
                    yield return UisManager.Get<CustomRimsWidget>();
                    yield return UisManager.Get<CustomPurchaseWidget>();
                    yield return UisManager.Get<ToolbarGoBackWidget>();
                }
                else if (_state == GarageState.Upgrades)
                {
                    yield return UisManager.Get<UpgradesPartsWidget>();
                    yield return UisManager.Get<UpgradesPurchaseWidget>();
                    yield return UisManager.Get<CarStatisticsWidget>();
                    yield return UisManager.Get<ToolbarGoBackWidget>();
                }
                else if (_state == GarageState.CarPicker)
                {
                    yield return UisManager.Get<CarPurchaseWidget>();
                    yield return UisManager.Get<CarPickerWidget>();
                    yield return UisManager.Get<CarStatisticsWidget>();
                    yield return UisManager.Get<ToolbarGoBackWidget>();
                }
            }
        }

        public override void OnAwake()
        {
            base.OnAwake();
            _loadCarIndicator.SetActive(false);
        }

        /// <summary>
        /// When the garage scene is not active it is loaded in Single mode, and the tagged model
        /// and its GarageSceneManager are looked up; otherwise the references from an earlier show
        /// are reused.
        /// </summary>
        protected override IEnumerator DoShow()
        {
            if (SceneManager.GetActiveScene().name != Constants.Scenes.Garage)
            {
                AsyncOperation scene = SceneManager.LoadSceneAsync(Constants.Scenes.Garage, LoadSceneMode.Single);
                // Waits frame by frame until the load finishes, so the tag lookup below sees the
                // new scene's objects.
                yield return new WaitUntil(() => scene.isDone);
                _gameModel = GameObject.FindGameObjectWithTag(Constants.Tags.Garage);
                _garageManager = _gameModel.GetComponent<GarageSceneManager>();
            }

            _gameModel.SetActive(true);
            yield return null;
        }

        protected override void DoBeforeShow()
        {
            base.DoBeforeShow();
            // Every show starts at Base, whatever sub-menu was open when the screen was left.
            _state = GarageState.Base;
            // A car kept from an earlier show gets the cubemap reapplied; a newly loaded car gets
            // it in LoadCarCoroutine.
            if (Car != null)
            {
                Car.SetReflectionCube(_reflectionCubemapResource);
            }
            AnalyticsManager.LogScreen("Garage");
        }

        protected override void DoAfterShow()
        {
            base.DoAfterShow();
    
            // Checked in priority order: remaining test-drive time opens the first test drive
            // window. Otherwise a missing car (picked id 0 or an empty car list) opens the
            // collect-first-car window. Only when neither applies is the picked car loaded,
            // followed by the offer and daily reward checks.
            if (GameConfig.Instance.Profile.Variables.TestDriveTimeLeft > 0)
            {
                UisManager.Show<FirstTestDriveWindow>();
            }
            else if (GameConfig.Instance.Profile.Variables.PickedCarId == 0 || GameConfig.Instance.Profile.Cars.Count == 0)
            {
                UisManager.Show<CollectFirstCarWindow>();
            }
            else
            {
                LoadCar(GameConfig.Instance.Profile.Variables.PickedCarId);
                ShowTestedCarSpecialOffer();
                DayByDayRewardWindow.CheckDayByDayReward();
            }
        }

        /// <summary>
        /// The offer shows only if it has not yet been shown on this instance, the TestedCar offer
        /// is valid, the run counter is odd and at least one time attack game was played; for
        /// example Run 3 with Played 1 shows it, while Run 4 does not.
        /// </summary>
        private void ShowTestedCarSpecialOffer()
        {
            if (_spTestedCarAlreadyDisplayed)
                return;

            if (!GameConfig.IsSpecialOfferValid(CfgStarterPack.StarterPackType.TestedCar))
                return;

            if (GameConfig.Instance.Profile.Progress.Other.Run % 2 == 0)
                return;

            if (GameConfig.Instance.Profile.Progress.TimeAttack.Played == 0)
                return;
            
            _spTestedCarAlreadyDisplayed = true;
            UisManager.Get<StarterPackWindow>().PrepareWindow(CfgStarterPack.StarterPackType.TestedCar);
            UisManager.Show<StarterPackWindow>();
        }

        /// <summary>
        /// Car is not destroyed here, so the next show keeps it and LoadCarCoroutine skips the load
        /// when the same id is picked.
        /// </summary>
        protected override void DoAfterHide()
        {
            _gameModel.SetActive(false);
            _loadCarIndicator.SetActive(false);
        }

        public void LoadCar(int carId)
        {
            StartCoroutine(LoadCarCoroutine(carId));
        }

        /// <summary>
        /// The same id keeps the current car and only refreshes statistics. A different id first
        /// destroys the old car object and unloads unused assets. An id of 0 or less loads nothing,
        /// so Car stays null and RefreshStats receives null.
        /// </summary>
        private IEnumerator LoadCarCoroutine(int carId)
        {
            if (Car != null && Car.CarId != carId)
            {
                Object.DestroyObject(Car.CarComponents.Car);
                Car = null;
                Resources.UnloadUnusedAssets();
            }
            
            if (Car == null && carId > 0)
            {
                // Set before the spinner starts so its loop runs; it also blocks OnBack until it
                // is cleared below.
                GameManager.LoadingCar = true;
                StartCoroutine(AnimateLoadingIndicator());
                // The prefab path is built from the id; for example carId 7 loads
                // "CarPrefabs/Car_7".
                ResourceRequest carJob = Resources.LoadAsync<GameObject>("CarPrefabs/Car_" + carId);
                yield return new WaitUntil(() => carJob.isDone);
                GameObject carObj = Instantiate(carJob.asset) as GameObject;
                Resources.UnloadUnusedAssets();
                Car = carObj.GetComponent<CarSetup>();
                Car.EnableCar(false);
                Car.CarComponents.CarTrans.SetParent(_garageManager.CarHolder);
                Car.SetReflectionCube(_reflectionCubemapResource);
                GameManager.LoadingCar = false;
            }
            UisManager.Get<CarStatisticsWidget>().RefreshStats(Car);
        }

        /// <summary>
        /// Turns the icon 50 degrees per second clockwise, scaled by frame time, and hides the
        /// indicator once LoadingCar turns false.
        /// </summary>
        private IEnumerator AnimateLoadingIndicator()
        {
            _loadCarIndicator.SetActive(true);
            while (GameManager.LoadingCar)
            {
                _loadCarIndicatorIcon.Rotate(0f, 0f, -50 * Time.deltaTime);
                yield return null;
            }
            _loadCarIndicator.SetActive(false);
        }
    }
}
