/*
 * One tile of the daily reward calendar. Initialize is called with the tile's day and the last
 * claimed day, and it marks the tile done, loads the exclusive car thumbnail and wires the click.
 * Only the day right after the last claimed one gets the Claim handler. Claim grants currency or
 * unlocks a car, writes the claimed day and time to the profile, saves it, logs an analytics event
 * and closes DayByDayRewardWindow. The bindable properties expose the inspector values to bound
 * UI.
 */
using CarParkingGame.Game;
using CarParkingGame.Game.GameProgress;
using CarParkingGame.UiSolution.Binding;
using CarParkingGame.UiSolution.Interface;
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;


namespace CarParkingGame.Interface
{
    public class DayByDayButton : BindableModel
    {
        [Header ("Settings")]
        [SerializeField] private int _currency1;
        [SerializeField] private int _currency2;
        [SerializeField] private int _unlimitedFuel;
        [SerializeField] private int _exclusiveCarId;

        [Header("Components")]
        [SerializeField] private GameObject _goDone;
        [SerializeField] private GameObject _goFreeVersion;
        [SerializeField] private GameObject _goPremiumVersion;
        [SerializeField] private Image _car;


        private int _dayNumber;
        private Image _buttonImg;
        private Button _button;


        /// <summary>
        /// The setters do nothing, so binding can only read these values; they are fixed by the
        /// inspector settings and by Initialize.
        /// </summary>
        [BindableProperty] public int Currency1 { get { return _currency1; } set { } }
        [BindableProperty] public int Currency2 { get { return _currency2; } set { } }
        [BindableProperty] public int Fuel { get { return _unlimitedFuel; } set { } }
        [BindableProperty] public int Day { get { return _dayNumber; } set { } }


        /// <summary>
        /// Image and Button are looked up once and cached, so calling Initialize again only updates
        /// state.
        /// </summary>
        public void Initialize(int day, int currentDay, Color color)
        {
            if (_buttonImg == null)
            {
                _buttonImg = GetComponent<Image>();
            }

            if (_button == null)
            {
                _button = GetComponent<Button>();
            }

            _dayNumber = day;
            _buttonImg.color = color;

            // The thumbnail loads only for a car reward tile that has no sprite yet, from a path
            // such as "CarThumbnails/CarThumb_12" for car id 12.
            if (_exclusiveCarId > 0 && _car != null && _car.sprite == null)
            {
                _car.sprite = Resources.Load<Sprite>("CarThumbnails/CarThumb_" + _exclusiveCarId);
            }

            // Days up to and including the last claimed one show the done mark.
            _goDone.SetActive(day <= currentDay);
            // Old listeners are cleared first so repeated Initialize calls don't stack handlers on
            // the button.
            _button.onClick.RemoveAllListeners();
            // With currentDay 3, only day 4 becomes claimable; every other day plays the error
            // click.
            if (day == currentDay + 1)
            {
                _button.onClick.AddListener(Claim);
            }
            else
            {
                _button.onClick.AddListener(CantClaim);
            }

            // This only switches toward the premium look; with no fuel reward the two objects keep
            // whatever state they already have.
            if (_unlimitedFuel > 0)
            {
                _goFreeVersion.SetActive(false);
                _goPremiumVersion.SetActive(true);
            }
        }

        private void Claim()
        {
            AudioManager.PlayButtonClick();

            // An exclusive car id of 0 means a currency tile; any other id takes the car branch.
            if (_exclusiveCarId == 0)
            {
                // currency reward
                GameConfig.Instance.UpdateInventory(0, _currency1, _currency2, 0);
                Progress.ReportProgress(new DayByDay(_currency1, _currency2));
            }
            else
            {
                // car reward
                GameConfig.Instance.Profile.DayByDay.CarUnlocked = true;
                GameConfig.Instance.Profile.DayByDay.CarUnlockedThisWeek = true;
                GameConfig.Instance.UnlockCar(_exclusiveCarId);
            }

            // The claimed day and the local claim time are written before SaveProfile so both are
            // stored together with the reward.
            GameConfig.Instance.Profile.DayByDay.DaysCount = _dayNumber;
            GameConfig.Instance.Profile.DayByDay.LastClaimedReward = DateTime.Now;
            GameConfig.Instance.Profile.DayByDay.CarUnlockedThisWeek = GameConfig.
                Instance.Profile.DayByDay.CarUnlockedThisWeek && _dayNumber <= GameConfig.
                Instance.Profile.DayByDay.DaysCount;

            GameConfig.SaveProfile();

            AnalyticsManager.LogEvent(AnalyticsManager.CategoryDayByDay, "Claim", "Day" + _dayNumber, 1);

            // A claim closes the reward window.
            UisManager.Hide<DayByDayRewardWindow>();
        }

        private void CantClaim()
        {
            AudioManager.PlayButtonClickError();
        }
    }
}
