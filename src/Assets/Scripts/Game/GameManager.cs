/*
 * Keeps the player's fuel topped up over time and shows the countdowns on screen; it also shows
 * earned achievements and caches the picked car. Awake stores the singleton Instance and
 * subscribes to achievement events. Update does nothing until the static ReadyToGo flag is set.
 * After that, each frame sends the Escape key to the UI back handling and advances the refill and
 * unlimited fuel timers. The timers are published as bindable strings and static events. Earned
 * achievements are queued and shown one after another by a single coroutine.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using CarParkingGame.Game.Configuration;
using CarParkingGame.Game.Configuration.PlayerProfile;
using CarParkingGame.Game.GameProgress;
using CarParkingGame.Interface;
using CarParkingGame.UiSolution.Binding;
using CarParkingGame.UiSolution.Interface;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace CarParkingGame.Game {
    public class GameManager : BindableModel {
        public enum GameModeType {
            TimeAttack = 1,
            FreeRide = 2,
            TestDrive = 3
        }

        /// <summary>
        /// Gates Update: while false, neither Escape handling nor the fuel timers run.
        /// </summary>
        public static bool ReadyToGo = false;
        public static bool LoadingCar;

        public static GameManager Instance {
            get;
            private set;
        }

        /// <summary>
        /// Refetches only when the picked id differs from the cached one or nothing is cached yet.
        /// For example, switching from car 3 to car 5 makes the next read call GetPickedCar again.
        /// The null check covers the first read, since the cached id starts at 0.
        /// </summary>
        public static CfgUnlockedCar Car {
            get {
                if(_cachedCarId != GameConfig.Instance.Profile.Variables.PickedCarId || _cachedCar == null) {
                    _cachedCarId = GameConfig.Instance.Profile.Variables.PickedCarId;
                    _cachedCar = GameConfig.Instance.Profile.GetPickedCar();
                }
                return _cachedCar;
            }
        }

        /// <summary>
        /// Uses its own cached id, so this cache refreshes independently of Car.
        /// </summary>
        public static CfgCarSetup CarSetup {
            get {
                if(_cachedCarSetupId != GameConfig.Instance.Profile.Variables.PickedCarId || _cachedCarSetup == null) {
                    _cachedCarSetupId = GameConfig.Instance.Profile.Variables.PickedCarId;
                    _cachedCarSetup = GameConfig.Instance.Cars.GetCarSetup(_cachedCarSetupId);
                }
                return _cachedCarSetup;
            }
        }

        private static int _cachedCarId;
        private static CfgUnlockedCar _cachedCar;
        private static int _cachedCarSetupId;
        private static CfgCarSetup _cachedCarSetup;

        public static event Action<int, int> AutoRefuelChanged;
        public static event EventHandler UnlimitedFuelChanged;

        /// <summary>
        /// Makes the clearing and the UnlimitedFuelChanged event happen once per expiry rather than
        /// every frame.
        /// </summary>
        private bool _unlimitedFuelCleared;
        /// <summary>
        /// Seconds until the next fuel point. 0 is treated as "not yet restored from the saved
        /// cooldown".
        /// </summary>
        private float _fuelNextRefresh;
        private int _hoursLeft, _minutesLeft, _secondsLeft;

        [BindableProperty]
        public string Bind_MinutesSecondsLeft {
            get {
                return _minutesSecondsLeft;
            }
            set {
                _minutesSecondsLeft = value;
                OnBindablePropertyChanged("Bind_MinutesSecondsLeft", value);
            }
        }

        [BindableProperty]
        public string Bind_HoursMinutesSecondsLeft {
            get {
                return _hoursMinutesSecondsLeft;
            }
            set {
                _hoursMinutesSecondsLeft = value;
                OnBindablePropertyChanged("Bind_HoursMinutesSecondsLeft", value);
            }
        }
        private string _minutesSecondsLeft = string.Empty;
        private string _hoursMinutesSecondsLeft = string.Empty;

        private bool _achiInProgress = false;
        private Queue<string> _unlockedAchievements = new Queue<string>();

        // Use this for initialization
        void Awake() {
            // Instance is used as the sender in OnUnlimitedFuelChanged, so Awake must run before
            // that event fires.
            Instance = this;

            AchievementsManager.AchievementEarned += AchievementsManagerOnAchievementEarned;
        }

        // Update is called once per frame
        void Update() {
            if(!ReadyToGo)
                return;
            if(Input.GetKeyDown(KeyCode.Escape)) {
                UisManager.OnBack(BackPressType.HardwareButton);
            }
            UpdateFuelTimers();
        }

        /// <summary>
        /// Refills one fuel point every FuelRefreshSeconds up to the full tank. The time to the next point counts
        /// down in game time and is kept as AutoRefuelCooldown, so that the time the game is closed counts too.
        /// Also counts down the unlimited fuel and ends it when its time is over.
        /// </summary>
        private void UpdateFuelTimers() {
            var variables = GameConfig.Instance.Profile.Variables;
            var period = GameConfig.Instance.Server.Fuel.FuelRefreshSeconds;
            if(GameConfig.Instance.Bind_Fuel >= CfgInventory.MaxFuel) {
                // With a full tank the timer is held at a full period, so refilling starts a whole
                // period after fuel drops.
                _fuelNextRefresh = period;
            } else {
                if(_fuelNextRefresh == 0f) {
                    // the first frame: what is left of the saved cooldown
                    _fuelNextRefresh = (float)(variables.AutoRefuelCooldown - DateTime.Now).TotalSeconds;
                } else {
                    _fuelNextRefresh -= Time.deltaTime;
                }
                var points = 0;
                // Adds one point per elapsed period, capped at MaxFuel. With period 60 and -70:
                // -70 becomes -10 (1 point), then 50 (2 points), and the loop stops.
                while(_fuelNextRefresh <= 0 && GameConfig.Instance.Bind_Fuel + points < CfgInventory.MaxFuel) {
                    points++;
                    _fuelNextRefresh += period;
                }
                if(points > 0) {
                    GameConfig.Instance.UpdateInventory(0, 0, 0, points);
                    GameConfig.SaveProfile();
                }
                if(GameConfig.Instance.Bind_Fuel >= CfgInventory.MaxFuel) {
                    // Reaching a full tank here resets the timer, so leftover catch-up time is
                    // discarded.
                    _fuelNextRefresh = period;
                }
            }
            // Saved every frame as an absolute time, so closing the game keeps the remaining
            // seconds.
            variables.AutoRefuelCooldown = DateTime.Now.AddSeconds(_fuelNextRefresh);

            // Ceiling makes 0.3s show as 00:01. A full tank gives 0, which clears the text.
            var left = GameConfig.Instance.Bind_Fuel < CfgInventory.MaxFuel ? (int)Math.Ceiling(_fuelNextRefresh) : 0;
            // Updates only when the displayed value changes, so bound views are not notified every
            // frame. For example, left = 125 gives 02:05.
            if(left / 60 != _minutesLeft || left % 60 != _secondsLeft) {
                _minutesLeft = left / 60;
                _secondsLeft = left % 60;
                Bind_MinutesSecondsLeft = left > 0 ? string.Format("{0:00}:{1:00}", _minutesLeft, _secondsLeft) : string.Empty;
                if(AutoRefuelChanged != null)
                    AutoRefuelChanged(_minutesLeft, _secondsLeft);
            }

            var unlimited = variables.UnlimitedFuelUntil - DateTime.Now;
            if(unlimited > TimeSpan.Zero) {
                _unlimitedFuelCleared = false;
                // TotalHours is truncated but not wrapped, so 30 hours left shows 30:00:00, while
                // Minutes and Seconds are the remainder parts.
                _hoursLeft = (int)unlimited.TotalHours;
                var text = string.Format("{0:00}:{1:00}:{2:00}", _hoursLeft, unlimited.Minutes, unlimited.Seconds);
                if(text != Bind_HoursMinutesSecondsLeft)
                    Bind_HoursMinutesSecondsLeft = text;
            } else if(!_unlimitedFuelCleared) {
                _unlimitedFuelCleared = true;
                Bind_HoursMinutesSecondsLeft = string.Empty;
                OnUnlimitedFuelChanged();
            }
        }

        private void AchievementsManagerOnAchievementEarned(object sender, AchiEventArgs achiEventArgs) {
            _unlockedAchievements.Enqueue(achiEventArgs.AchiId);
            // Only one coroutine runs at a time. Achievements earned meanwhile join the queue it
            // is draining.
            if(!_achiInProgress) {
                _achiInProgress = true;
                StartCoroutine(ProcessAchiNotifications());
            }
        }

        private IEnumerator ProcessAchiNotifications() {
            AchievementNotificationWidget wid = UisManager.Get<AchievementNotificationWidget>();
            while(_unlockedAchievements.Count > 0) {
                string achiId = _unlockedAchievements.Dequeue();
                wid.AchiId = achiId;
                // The widget stays visible between queued achievements and is hidden only if the
                // queue is empty after the wait.
                if(wid.StateHidden) {
                    yield return StartCoroutine(wid.Show());
                }
                AudioManager.PlaySound(AudioManager.Sounds.Achievement);
                yield return StartCoroutine(wid.Wait());
                if(_unlockedAchievements.Count == 0) {
                    yield return StartCoroutine(wid.Hide());
                }
            }
            _achiInProgress = false;
        }

        /// <summary>
        /// Public, so other code can raise the event too. The sender is the current Instance.
        /// </summary>
        public static void OnUnlimitedFuelChanged() {
            if(UnlimitedFuelChanged != null)
                UnlimitedFuelChanged(Instance, new EventArgs());
        }
        public static void OpenGameStore(bool forceOpenStore) {
            // For the Google store, opens the market link built from the app's own identifier.
            if(GameConfig.Instance.Static.Store == GameConfig.StoreType.Google) {
                Application.OpenURL("market://details?id=" + Application.identifier);
            } else if(GameConfig.Instance.Static.Store == GameConfig.StoreType.Apple) {
            }
        }
    }
}
