/*
 * Shows the outcome of a finished time-attack run and turns it into rewards and next steps.
 * PrepareFinishWindow has to run before the window is shown. It reads a StageSummary and fills the
 * private bind fields that the Bind_ properties expose to the UI. It also sets the title and
 * trophy sprites and resets the two once-only flags. DoAfterShow then applies the reward totals to
 * the inventory and reports progress at most once per prepared summary, but saves the profile on
 * every show. The button handlers lead to the start window, the garage, a rate or like prompt, a
 * rewarded video, or a paid continue after a crash.
 */
using System;
using System.IO;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;

using CarParkingGame.Cars;
using CarParkingGame.Game;
using CarParkingGame.Game.Configuration;
using CarParkingGame.Game.GameProgress;
using CarParkingGame.Game.Stages;
using CarParkingGame.UiSolution.Binding;
using CarParkingGame.UiSolution.Components;
using CarParkingGame.UiSolution.Interface;

namespace CarParkingGame.Interface
{
    public class TimeAttackFinishWindow : UisWindowMove
    {
        [SerializeField]
        private TextBinder _title;
        [SerializeField]
        private Button _nextButton;
        [SerializeField]
        private Button _restartButton;
        [SerializeField]
        private Button _garageButton;
        [SerializeField]
        private Button _payAndGoButton;

        [SerializeField]
        private Sprite[] _trophies;
        [SerializeField]
        private Image _playersBestTrophy;
        [SerializeField]
        private Image _playersTimeTrophy;

        [SerializeField]
        private VideoButton _videoHelper;

        [SerializeField]
        private Button _devSaveTime;
        [SerializeField]
        private GameObject _premiumVideo;

        /// <summary>
        /// Cleared by PrepareFinishWindow and set by DoAfterShow, so showing the window again for
        /// the same summary does not grant the rewards a second time.
        /// </summary>
        private bool _inventoryUpdated;
        /// <summary>
        /// Same once-per-summary guard as _inventoryUpdated, but for the progress reports.
        /// </summary>
        private bool _progressReported;

        /// <summary>
        /// Decides whether Next or Pay-and-Go is visible and which progress report is sent. It also
        /// keeps a crashed run away from the rate prompt and the fullscreen-ad count.
        /// </summary>
        private bool _crashed;
        private bool _tooSlow;

        /// <summary>
        /// Trophy earned by this run. It is reported with a Parked result.
        /// </summary>
        private byte _trophyId;
        private Int32 _distance;

        public override IEnumerable<UisWidget> EnabledWidgets
        {
            get
            {
                yield return UisManager.Get<ToolbarWidget>();
                yield return UisManager.Get<ToolbarCurrencyWidget>();
            }
        }
        /// <summary>
        /// Format template filled in by ActionSaveTime: {0:00} is the car id padded to two digits
        /// and {1} is the stage id. For example, car 3 and stage 2 give times_03_2.txt under
        /// persistentDataPath.
        /// </summary>
        private static string TimesFilePath { get { return Application.persistentDataPath + "/times_{0:00}_{1}.txt"; } }

        #region Binds
        [BindableProperty]
        public Int32 Bind_PayGoCost2 { get { return GameConfig.Instance.Server.Game.TimeAttackPayNGoCur2Cost; } }
        [BindableProperty]
        public Int32 Bind_VideoGoldValue { get { return GameConfig.Instance.Server.Ads.TimeAttackGoldAmount; } }
        [BindableProperty]
        public Int32 Bind_VideoFuelValue { get { return GameConfig.Instance.Server.Ads.TimeAttackFuelAmount; } }

        [BindableProperty]
        public String Bind_PlayersTime { get { return _bindYourTime; } }
        [BindableProperty]
        public String Bind_BestTime { get { return _bindBestTime; } }
        [BindableProperty]
        public Int32 Bind_LevelNr { get { return _bindLevelNr; } }
        [BindableProperty]
        public Int32 Bind_BestScore { get { return _bindBestScore; } }
        [BindableProperty]
        public Int32 Bind_PlayersScore { get { return _bindPlayersScore; } }

        [BindableProperty]
        public Int32 Bind_TotalCur1Reward { get { return _bindTotalCur1Reward; } }
        [BindableProperty]
        public Int32 Bind_TotalCur2Reward { get { return _bindTotalCur2Reward; } }
        [BindableProperty]
        public Int32 Bind_TotalExpReward { get { return _bindTotalExpReward; } }

        [BindableProperty]
        public Int32 Bind_LevelCur1Reward { get { return _bindLevelCur1Reward; } }
        [BindableProperty]
        public Int32 Bind_LevelExpReward { get { return _bindLevelExpReward; } }

        [BindableProperty]
        public Int32 Bind_PrCur1Reward { get { return _bindPrCur1Reward; } }
        [BindableProperty]
        public Int32 Bind_PrExpReward { get { return _bindPrExpReward; } }

        [BindableProperty]
        public Int32 Bind_DistCur1Reward { get { return _bindDistCur1Reward; } }
        [BindableProperty]
        public Int32 Bind_DistExpReward { get { return _bindDistExpReward; } }

        /// <summary>
        /// Backing fields for the Bind_ properties, written only by PrepareFinishWindow.
        /// </summary>
        private String _bindYourTime;
        private String _bindBestTime;
        private Int32 _bindTotalCur1Reward, _bindTotalCur2Reward, _bindTotalExpReward;
        private Int32 _bindLevelCur1Reward, _bindLevelExpReward;
        private Int32 _bindPrCur1Reward, _bindPrExpReward;
        private Int32 _bindDistCur1Reward, _bindDistExpReward;
        private Int32 _bindLevelNr;
        private Int32 _bindBestScore, _bindPlayersScore;
        #endregion

        /// <summary>
        /// Empty override, so a back press does nothing while this window is open.
        /// </summary>
        public override void OnBack(BackPressType btn)
        {
        }

        private void OnEnable()
        {
            // Action listeners go first, then a click-sound listener on each button. The video
            // helper gets no sound listener here, because ActionVideoPressed plays the click
            // itself.
            _nextButton.onClick.AddListener(this.ActionNextPressed);
            _restartButton.onClick.AddListener(this.ActionRestartPressed);
            _garageButton.onClick.AddListener(this.ActionGaragePressed);
            _payAndGoButton.onClick.AddListener(this.ActionPayAndGoPressed);
            _videoHelper.AddListener(this.ActionVideoPressed);

            _nextButton.onClick.AddListener(AudioManager.PlayButtonClick);
            _restartButton.onClick.AddListener(AudioManager.PlayButtonClick);
            _garageButton.onClick.AddListener(AudioManager.PlayButtonClick);
            _payAndGoButton.onClick.AddListener(AudioManager.PlayButtonClick);
        }

        private void OnDisable()
        {
            // Clears both the action and the sound listeners that OnEnable added, so enabling
            // again does not stack duplicate handlers on these four buttons.
            _nextButton.onClick.RemoveAllListeners();
            _restartButton.onClick.RemoveAllListeners();
            _garageButton.onClick.RemoveAllListeners();
            _payAndGoButton.onClick.RemoveAllListeners();
        }

        public override void OnAwake()
        {
            base.OnAwake();

            // The premium video object is hidden once at awake and is not turned on anywhere in
            // this class.
            _premiumVideo.SetActive(false);
        }

        protected override void DoBeforeShow()
        {
            base.DoBeforeShow();

            // A crashed run cannot move on to the next level. It is offered Pay-and-Go, which
            // continues the run for currency 2, while every other result gets Next.
            _nextButton.gameObject.SetActive(!_crashed);
            _payAndGoButton.gameObject.SetActive(_crashed);

            // The developer save-time button is hidden again on every show.
            _devSaveTime.gameObject.SetActive(false);

            // Paired with HideBanner in DoAfterHide. The banner is also hidden when play starts in
            // TimeAttackPlayWindow.
            AdsManager.Instance.ShowBanner();
        }

        protected override void DoAfterShow()
        {
            base.DoAfterShow();

            if (!_inventoryUpdated)
            {
                _inventoryUpdated = true;

                // Arguments go in the order experience, currency 1, currency 2, as the Pay-and-Go
                // call with (0, 0, -cost) shows. The currency 2 total is always 0 after
                // PrepareFinishWindow.
                GameConfig.Instance.UpdateInventory(Bind_TotalExpReward, Bind_TotalCur1Reward, Bind_TotalCur2Reward);
            }

            if (!_progressReported)
            {
                _progressReported = true;

                // The result kind is checked in order: crashed first, then too slow, otherwise
                // parked. Only the parked report carries the car, stage and level ids and the
                // trophy, each cast to byte.
                if (_crashed)
                {
                    Progress.ReportProgress(new TimeAttack(Bind_TotalCur1Reward, Bind_TotalCur2Reward, TimeAttack.DriveActionTypeEnum.Crashed));
                }
                else if (_tooSlow)
                {
                    Progress.ReportProgress(new TimeAttack(Bind_TotalCur1Reward, Bind_TotalCur2Reward, TimeAttack.DriveActionTypeEnum.TooSlow));
                }
                else
                {
                    Progress.ReportProgress(new TimeAttack(Bind_TotalCur1Reward, Bind_TotalCur2Reward, TimeAttack.DriveActionTypeEnum.Parked, (byte)AbstractStageManager.Instance.CurrentCarId, (byte)AbstractStageManager.Instance.CurrentStageId, (byte)AbstractStageManager.Instance.CurrentLevelId, this._trophyId));
                }

                // Distance and level-score reports are sent for every result kind.
                Progress.ReportProgress(new DistanceDriven(this._distance));
                Progress.ReportProgress(new LevelScore());
            }

            // Runs on each show, even when both flags were already set.
            GameConfig.SaveProfile();
        }

        protected override void DoAfterHide()
        {
            // The banner is hidden before the base hide logic runs.
            AdsManager.Instance.HideBanner();

            base.DoAfterHide();
        }

        public void PrepareFinishWindow(StageSummary summary)
        {
            // The analytics label joins the stage and the zero-padded level. For example, stage 2
            // and level 5 give "S2L05".
            AnalyticsManager.LogEvent(AnalyticsManager.CategoryTimeAttack, summary.Finish.ToString(), String.Format("S{0}L{1:00}", GameConfig.Instance.Profile.Variables.LastPickedStage, summary.LevelId));

            //prepare rewards
            _inventoryUpdated = false;
            // Both flags are reset so that the next DoAfterShow applies this summary.
            _progressReported = false;

            // These copies are kept for DoBeforeShow, DoAfterShow and the button handlers, which
            // run after this method returns.
            _crashed = summary.Finish == StageSummary.FinishType.Crashed;
            _tooSlow = summary.Finish == StageSummary.FinishType.TooSlow;
            _trophyId = summary.TrophyId;
            _distance = summary.Distance;

            //player results

            switch (summary.Finish)
            {
                // Any other FinishType leaves the title on whatever translation code it had
                // before.
                case StageSummary.FinishType.Parked:
                    _title.SetTranslationCode("ta_success");
                    break;
                case StageSummary.FinishType.Crashed:
                    _title.SetTranslationCode("ta_crash");
                    break;
                case StageSummary.FinishType.TooSlow:
                    _title.SetTranslationCode("ta_too_slow");
                    break;
            }

            _bindLevelNr = summary.LevelId;

            // PrevTimeValMs is scaled by 0.01 and then split into minutes and seconds. For
            // example, 12345 gives 123.45, shown as "02:03.45". A value of 0 means there is no
            // earlier time, so EmptyTime is shown.
            var prevTime = summary.PrevTimeValMs * 0.01f;
            _bindBestTime = summary.PrevTimeValMs == 0 ? Constants.Game.EmptyTime : String.Format("{0:00}:{1:00.00}", Mathf.Floor(prevTime / 60), prevTime % 60);
            // TimeValRaw is formatted directly as seconds. For example, 75.5 gives "01:15.50". A
            // crash shows EmptyTime whatever the raw time was.
            _bindYourTime = _crashed ? Constants.Game.EmptyTime : String.Format("{0:00}:{1:00.00}", Mathf.Floor(summary.TimeValRaw / 60), summary.TimeValRaw % 60);

            _bindBestScore = summary.PrevScore;
            _bindPlayersScore = summary.Score;

            //reward part

            _bindTotalCur1Reward = 0;
            // The currency 2 total is only ever zeroed in this method.
            _bindTotalCur2Reward = 0;
            _bindTotalExpReward = 0;

            _bindLevelCur1Reward = 0;
            _bindLevelExpReward = 0;

            _bindPrCur1Reward = 0;
            _bindPrExpReward = 0;

            // The distance reward gives currency 1 equal to the distance and experience equal to a
            // tenth of it, rounded. For example, a distance of 347 gives 347 currency and 35
            // experience.
            _bindDistCur1Reward = summary.Distance;
            _bindDistExpReward = (Int32)Math.Round(summary.Distance * 0.1f, 0);

            // The personal-record bonus is added only when the summary flags a new record.
            // Otherwise both parts stay 0.
            if (summary.PersonalRecord)
            {
                _bindPrCur1Reward = GameConfig.Instance.Server.Game.PersonalRecordCurrency1Reward;
                _bindPrExpReward = GameConfig.Instance.Server.Game.PersonalRecordExperienceReward;
            }

            // If the previous trophy was 3 or was not beaten, the whole new trophy id is paid at
            // the repeated-level rate. Otherwise only the steps gained are paid at the new-level
            // rate. For example, going from 1 to 3 pays 2 × the new-level rate, while a repeat of
            // 2 pays 2 × the repeated-level rate. Trophy 0 pays nothing.
            if (summary.PrevTrophyId == 3 || (summary.TrophyId <= summary.PrevTrophyId))
            {
                _bindLevelCur1Reward = summary.TrophyId * GameConfig.Instance.Server.Game.TimeAttackCurrency1RewardPerRepeatedLevel;
                _bindLevelExpReward = summary.TrophyId * GameConfig.Instance.Server.Game.TimeAttackExperienceRewardPerRepeatedLevel;
            }
            else
            {
                _bindLevelCur1Reward = (summary.TrophyId - summary.PrevTrophyId) * GameConfig.Instance.Server.Game.TimeAttackCurrency1RewardPerNewLevel;
                _bindLevelExpReward = (summary.TrophyId - summary.PrevTrophyId) * GameConfig.Instance.Server.Game.TimeAttackExperienceRewardPerNewLevel;
            }

            // The totals sum the record, level and distance parts. DoAfterShow later applies and
            // reports them.
            _bindTotalCur1Reward = _bindPrCur1Reward + _bindLevelCur1Reward + _bindDistCur1Reward;
            _bindTotalExpReward = _bindPrExpReward + _bindLevelExpReward + _bindDistExpReward;

            //prepare trophy images for player results
            _playersBestTrophy.sprite = _trophies[summary.PrevTrophyId];
            // Both trophy ids index _trophies directly, so the array needs one sprite for each id
            // from 0 up to the highest trophy.
            _playersTimeTrophy.sprite = _trophies[summary.TrophyId];
        }

        private void ActionGaragePressed()
        {
            UisManager.Show<GarageScreen>();
        }

        private void ActionNextPressed()
        {
            // Moves to the following level and wraps to 1 past the stage's level count. LevelCount
            // is indexed by stage minus 1 because stages are numbered from 1. For example, in a
            // 20-level stage, level 20 becomes 21 and then 1.
            GameConfig.Instance.Profile.Variables.LastPickedLevel++;

            if (GameConfig.Instance.Profile.Variables.LastPickedLevel > Constants.Game.LevelCount[GameConfig.Instance.Profile.Variables.LastPickedStage - 1])
            {
                GameConfig.Instance.Profile.Variables.LastPickedLevel = 1;
            }
            
            // The rate prompt appears only if the player has not rated yet, this run ended without
            // a crash or timeout, and both the run and parked counters have reached the Rate
            // thresholds. Liked picks RateWindow over LikeGameWindow. This branch skips
            // ShowStartWindow.
            if (!GameConfig.Instance.Profile.Progress.Rate.Rated && !_crashed && !_tooSlow && GameConfig.Instance.Profile.Progress.Other.Run >= GameConfig.Instance.Profile.Progress.Rate.Run && GameConfig.Instance.Profile.Progress.TimeAttack.Parked >= GameConfig.Instance.Profile.Progress.Rate.Parked)
            {
                if (GameConfig.Instance.Profile.Progress.Rate.Liked)
                {
                    UisManager.HideCurrentWindowAndOpenAnother<RateWindow>();
                }
                else
                {
                    UisManager.HideCurrentWindowAndOpenAnother<LikeGameWindow>();
                }
            }
            else
            {
                ShowStartWindow();
            }
        }

        private void ActionRestartPressed()
        {
            // The car is reset before the start window opens, so the level restarts from its
            // initial state.
            UisManager.Get<GameScreen>().Car.ResetCar();
            ShowStartWindow();
        }

        private void ActionVideoPressed()
        {
            AudioManager.PlayButtonClick();

            // All buttons stay disabled until the ad callback runs, so nothing else can be pressed
            // while the video plays.
            _nextButton.interactable = false;
            _restartButton.interactable = false;
            _videoHelper.VideoBtn.interactable = false;
            _garageButton.interactable = false;
            _payAndGoButton.interactable = false;

            AdsManager.Instance.ShowRewardedVideo((hasWatched) =>
            {
                // The buttons are re-enabled whether or not the video was watched to the end.
                _nextButton.interactable = true;
                _restartButton.interactable = true;
                _videoHelper.VideoBtn.interactable = true;
                _garageButton.interactable = true;
                _payAndGoButton.interactable = true;

                if (!hasWatched)
                {
                    return;
                }

                // The reward window is reset and shown only after a full watch.
                AnalyticsManager.LogEvent(AnalyticsManager.CategoryAds, "Video", "RefuelGold");

                UisManager.Get<CollectVideoRewardWindow>().ResetWindow(CollectVideoRewardWindow.RewardType.GoldAndRefuel);
                UisManager.Show<CollectVideoRewardWindow>();
            }, AdsManager.VideoZoneType.Refuel);
        }

        private void ShowStartWindow()
        {
            // A fullscreen ad is due only after a run without a crash or timeout, once the parked
            // count reaches NextFullscreenAd and the run count reaches FullscreenMinRun.
            bool isOverFun = !_crashed && !_tooSlow && GameConfig.Instance.Profile.Progress.TimeAttack.Parked >= GameConfig.Instance.Profile.Variables.NextFullscreenAd;
            bool isOverGames = GameConfig.Instance.Profile.Progress.Other.Run >= GameConfig.Instance.Server.Ads.FullscreenMinRun;

            if (isOverFun && isOverGames)
            {
                // The next ad threshold moves up by the frequency and is saved right away. For
                // example, with a threshold of 5 and a frequency of 3, the ad plays at the 5th
                // park and next at the 8th.
                GameConfig.Instance.Profile.Variables.NextFullscreenAd += GameConfig.Instance.Server.Ads.FullscreenFrequency;
                GameConfig.SaveProfile();

                UisManager.Get<TimeAttackStartWindow>().ShowFullscreenAd = true;
                UisManager.HideCurrentWindowAndOpenAnother<TimeAttackStartWindow>();
            }
            else
            {
                // The flag is set explicitly in both branches, so a true left over from an earlier
                // ad does not carry into this start.
                UisManager.Get<TimeAttackStartWindow>().ShowFullscreenAd = false;
                UisManager.HideCurrentWindowAndOpenAnother<TimeAttackStartWindow>();
            }
        }

        private void ActionPayAndGoPressed()
        {
            // The balance is compared as ulong, so the configured cost is cast to match. If the
            // balance is enough, the cost is deducted, reported and saved before play resumes.
            // Otherwise ShortOnMoneyWindow is prepared with (0, cost).
            if (GameConfig.Instance.Profile.Inventory.Currency2ReadOnly >= (ulong)Bind_PayGoCost2)
            {
                AnalyticsManager.LogEvent(AnalyticsManager.CategoryTimeAttack, "PayAndGo", String.Format("S{0}L{1:00}", GameConfig.Instance.Profile.Variables.LastPickedStage, _bindLevelNr));

                GameConfig.Instance.UpdateInventory(0, 0, -Bind_PayGoCost2);
                Progress.ReportProgress(new TimeAttack(0, Bind_PayGoCost2, TimeAttack.DriveActionTypeEnum.PayAndGo));

                GameConfig.SaveProfile();

                // The controllers and the car's distance counter are reset, then the play window
                // opens in UnpauseAfterCrash mode, which clears the crash flag and resumes the
                // car.
                AbstractStageManager.Instance.ResetControllersAfterPayNGo();
                AbstractStageManager.Instance.Car.ResetCarDistance();

                UisManager.Get<TimeAttackPlayWindow>().EnableCarAction = TimeAttackPlayWindow.EnableCarActionType.UnpauseAfterCrash;
                UisManager.HideCurrentWindowAndOpenAnother<TimeAttackPlayWindow>();
            }
            else
            {
                UisManager.Get<ShortOnMoneyWindow>().Prepare(0, Bind_PayGoCost2);
                UisManager.Show<ShortOnMoneyWindow>();
            }
        }

        /// <summary>
        /// Appends a "level;time" line to the file for the current car and stage, with the time
        /// rounded to 4 decimals. For example, level 4 at 12.34567 writes "4;12.3457". The stage
        /// manager is found with FindObjectOfType, not through Instance.
        /// </summary>
        private void ActionSaveTime()
        {
            var stageManager = UnityEngine.GameObject.FindObjectOfType<AbstractStageManager>();

            System.IO.File.AppendAllText(String.Format(TimesFilePath, stageManager.CurrentCarId, stageManager.CurrentStageId), String.Format("{0};{1}{2}", stageManager.CurrentLevelId, Math.Round(stageManager.CurrentLevelTime, 4), Environment.NewLine));

            // The button is hidden after one save.
            _devSaveTime.gameObject.SetActive(false);
        }
    }
}
