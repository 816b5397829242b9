/*
 * Sets up the pre-race screen for a time-attack level and starts the run. DoBeforeShow loads the
 * last picked stage and level, then reads the player's record and the medal times from
 * AbstractStageManager.Instance. It caches them as formatted strings for the bindable properties,
 * sets the trophy sprite, and shows either a one-time fullscreen ad or a banner. The start button
 * runs a coroutine that either opens the refuel window, or spends fuel, saves the profile and
 * hands over to TimeAttackPlayWindow after a short pause. Button listeners are added in OnEnable
 * and cleared in OnDisable.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using CarParkingGame.Game;
using CarParkingGame.Game.Stages;
using CarParkingGame.UiSolution.Binding;
using CarParkingGame.UiSolution.Components;
using CarParkingGame.UiSolution.Interface;
using UnityEngine;
using UnityEngine.UI;

namespace CarParkingGame.Interface
{
    public class TimeAttackStartWindow : UisWindowMove
    {
        [SerializeField] private Button _startButton;
        [SerializeField] private Button _levelButton;
        [SerializeField] private Button _garageButton;
        [SerializeField] private Sprite[] _trophies;
        [SerializeField] private Image _playersTrophy;
        [SerializeField] private TextBinder _premiumStartLabel;

        private string _bindGoldTime;
        private string _bindSilverTime;
        private string _bindBronzeTime;
        private string _bindBestTime;
        private int _bindBestScore;

        /// <summary>
        /// The override is empty, so a back press has no effect from this window's side.
        /// </summary>
        public override void OnBack(BackPressType btn)
        {
        }

        /// <summary>
        /// Yields the toolbar and currency widgets, fetched from UisManager each time the sequence
        /// is enumerated.
        /// </summary>
        public override IEnumerable<UisWidget> EnabledWidgets
        {
            get
            {
                yield return UisManager.Get<ToolbarWidget>();
                yield return UisManager.Get<ToolbarCurrencyWidget>();
            }
        }

        /// <summary>
        /// One-shot request that DoBeforeShow reads and clears; set it before showing the window to
        /// get a fullscreen ad instead of only the banner.
        /// </summary>
        public bool ShowFullscreenAd { get; set; }

        [BindableProperty]
        public int Bind_CurrentStage
        {
            get { return GameConfig.Instance.Profile.Variables.LastPickedStage; }
        }

        [BindableProperty]
        public int Bind_CurrentLevel
        {
            get { return GameConfig.Instance.Profile.Variables.LastPickedLevel; }
        }

        [BindableProperty]
        public int Bind_FuelCost
        {
            get { return GameConfig.Instance.Server.Fuel.TimeAttackFuelCost; }
        }

        /// <summary>
        /// Returns the text cached by DoBeforeShow; the field stays null until the window has been
        /// shown once.
        /// </summary>
        [BindableProperty]
        public string Bing_GoldTime
        {
            get { return _bindGoldTime; }
        }

        [BindableProperty]
        public string Bing_SilverTime
        {
            get { return _bindSilverTime; }
        }

        [BindableProperty]
        public string Bing_BronzeTime
        {
            get { return _bindBronzeTime; }
        }

        [BindableProperty]
        public string Bing_BestTime
        {
            get { return _bindBestTime; }
        }

        [BindableProperty]
        public int Bind_BestScore
        {
            get { return _bindBestScore; }
        }

        private void OnEnable()
        {
            // Each button gets its action plus a separate click-sound listener; the start action
            // runs as a coroutine because it waits before switching windows.
            _startButton.onClick.AddListener(() => StartCoroutine(ActionStartPressed()));
            _levelButton.onClick.AddListener(UisManager.Show<TimeAttackLevelWindow>);
            _garageButton.onClick.AddListener(ActionGaragePressed);
            _startButton.onClick.AddListener(AudioManager.PlayButtonClick);
            _levelButton.onClick.AddListener(AudioManager.PlayButtonClick);
            _garageButton.onClick.AddListener(AudioManager.PlayButtonClick);
        }

        private void OnDisable()
        {
            // Clearing every runtime listener lets the next OnEnable add them again without
            // doubling the handlers.
            _startButton.onClick.RemoveAllListeners();
            _levelButton.onClick.RemoveAllListeners();
            _garageButton.onClick.RemoveAllListeners();
        }

        public override void OnAwake()
        {
            base.OnAwake();
            _premiumStartLabel.SetTranslationCode("fr_start");
        }

        protected override void DoBeforeShow()
        {
            base.DoBeforeShow();
            // The level is loaded first, and ProfileLevel and LevelTimes are read from
            // AbstractStageManager.Instance after it.
            UisManager.Get<GameScreen>().StageManager.LoadLevel(Bind_CurrentStage, Bind_CurrentLevel);

            var profileLevel = AbstractStageManager.Instance.ProfileLevel;
            var levelTimes = AbstractStageManager.Instance.LevelTimes;
            // The stored value is scaled by 0.01 and split into minutes and seconds; for example
            // TimeValMs 7550 gives 75.5, shown as "01:15.50".
            float bestTime = profileLevel.TimeValMs * 0.01f;

            _bindBestScore = profileLevel.Score;
            // A zero time is shown as Constants.Game.EmptyTime instead of "00:00.00".
            _bindBestTime = profileLevel.TimeValMs == 0
                ? Constants.Game.EmptyTime
                : string.Format("{0:00}:{1:00.00}", Math.Floor(bestTime / 60f), bestTime % 60f);
            // TrophyId indexes _trophies directly, so it must be below the array length.
            _playersTrophy.sprite = _trophies[profileLevel.TrophyId];
            // Minutes come from decimal division and seconds from an integer remainder, so the
            // hundredths are always zero; Gold 95 gives "01:35.00".
            _bindGoldTime = string.Format("{0:00}:{1:00.00}", Math.Floor(levelTimes.Gold / 60m), levelTimes.Gold % 60);
            _bindSilverTime = string.Format("{0:00}:{1:00.00}", Math.Floor(levelTimes.Silver / 60m), levelTimes.Silver % 60);
            _bindBronzeTime = string.Format("{0:00}:{1:00.00}", Math.Floor(levelTimes.Bronze / 60m), levelTimes.Bronze % 60);

            if (ShowFullscreenAd)
            {
                // Clearing the flag first means later shows of this window get only the banner
                // until the flag is set again.
                ShowFullscreenAd = false;
                // Audio stays muted until the ad callback runs; the callback unmutes it and then
                // shows the banner.
                AudioManager.Mute(true);
                AdsManager.Instance.ShowFullscreen(b =>
                {
                    AudioManager.Mute(false);
                    AdsManager.Instance.ShowBanner(null);
                });
            }
            else
            {
                AdsManager.Instance.ShowBanner(null);
            }
        }

        protected override void DoAfterHide()
        {
            // The banner shown in DoBeforeShow is hidden before the base hide runs.
            AdsManager.Instance.HideBanner();
            base.DoAfterHide();
        }

        private void ActionGaragePressed()
        {
            UisManager.Show<GarageScreen>();
        }

        private IEnumerator ActionStartPressed()
        {
            // With too little fuel only the refuel window opens; no fuel is spent and no run
            // starts.
            if (GameConfig.Instance.Profile.Inventory.FuelReadOnly < Bind_FuelCost)
            {
                UisManager.Show<RefuelWindow>();
                yield return null;
            }
            else
            {
                // The analytics label joins stage and level; for example stage 2, level 5 gives
                // "S2L05".
                AnalyticsManager.LogEvent(AnalyticsManager.CategoryTimeAttack, "Start",
                    string.Format("S{0}L{1:00}", GameConfig.Instance.Profile.Variables.LastPickedStage,
                        GameConfig.Instance.Profile.Variables.LastPickedLevel), 1);
                // Removing the start listeners blocks repeated presses during the wait below, and
                // also drops their click sound. They come back only on the next OnEnable.
                _startButton.onClick.RemoveAllListeners();
                // The negated fuel cost is passed as the last argument; the profile is saved only
                // after this change and the progress report.
                GameConfig.Instance.UpdateInventory(0, 0, 0, -Bind_FuelCost);
                GameProgress.Progress.ReportProgress(new GameProgress.TimeAttack(GameProgress.TimeAttack.DriveActionTypeEnum.Played));
                GameConfig.SaveProfile();
                // Waits a quarter second before the level is marked dirty and the windows switch.
                yield return new WaitForSeconds(0.25f);
                UisManager.Get<GameScreen>().StageManager.LevelSetDirty();
                // The car-action mode is set on the play window before that window is opened.
                UisManager.Get<TimeAttackPlayWindow>().EnableCarAction = TimeAttackPlayWindow.EnableCarActionType.EnableAfterStart;
                UisManager.HideCurrentWindowAndOpenAnother<TimeAttackPlayWindow>();
            }
        }
    }
}
