/*
 * Shows statistics for the currently selected car: unlocked customisations against the configured
 * totals, upgrade levels against their maximums, mileage, score, attempt outcomes and bronze,
 * silver and gold counts per stage. Properties that read game state directly are always live.
 * Score, attempt counts, completed levels and per-stage medal counts are cached fields that
 * CalculateVariables fills each time the window is about to be shown. The level total depends only
 * on constants, so it is summed once and reused.
 */
namespace CarParkingGame.Interface
{
    using System;
    using Game;
    using Game.Configuration;
    using UiSolution.Binding;
    using UiSolution.Interface;

    public class CarStatsWindow : UisWindowMove
    {
        [BindableProperty]
        public int Bind_CustomWindows
        {
            get { return Game.GameManager.Car.UnlockedWindows.Count; }
        }

        [BindableProperty]
        public int Bind_CustomColors
        {
            get { return Game.GameManager.Car.UnlockedColors.Count; }
        }

        [BindableProperty]
        public int Bind_CustomRims
        {
            get { return Game.GameManager.Car.UnlockedRims.Count; }
        }

        [BindableProperty]
        public int Bind_CustomPlates
        {
            // Plates report how many times the licence was changed, not the size of an unlocked
            // list like the other customisation counts.
            get { return Game.GameManager.Car.ChangedLicenceCount; }
        }

        [BindableProperty]
        public int Bind_CustomWindowsTotal
        {
            get { return Game.GameConfig.Instance.Cars.CarWindows.Length; }
        }

        [BindableProperty]
        public int Bind_CustomColorsTotal
        {
            get { return Game.GameConfig.Instance.Cars.CarColors.Length; }
        }

        [BindableProperty]
        public int Bind_CustomRimsTotal
        {
            get { return Game.GameConfig.Instance.Cars.CarRims.Length; }
        }

        [BindableProperty]
        public int Bind_Upgr_Acceleration
        {
            get { return Game.GameManager.Car.SelectedUpgradeAcceleration; }
        }

        [BindableProperty]
        public int Bind_Upgr_Speed
        {
            get { return Game.GameManager.Car.SelectedUpgradeSpeed; }
        }

        [BindableProperty]
        public int Bind_Upgr_Brakes
        {
            get { return Game.GameManager.Car.SelectedUpgradeBrakes; }
        }

        [BindableProperty]
        public int Bind_Upgr_Turning
        {
            get { return Game.GameManager.Car.SelectedUpgradeTurning; }
        }

        [BindableProperty]
        public int Bind_Upgr_AccelerationTotal
        {
            // Each total is the last index of its upgrade table. This matches
            // UpgradesPurchaseWidget, where a level equal to Length - 1 counts as maxed, so a
            // table of 5 entries gives a maximum of 4.
            get { return Game.GameManager.CarSetup.UpgradeAcceleration.Length - 1; }
        }

        [BindableProperty]
        public int Bind_Upgr_SpeedTotal
        {
            get { return Game.GameManager.CarSetup.UpgradeSpeed.Length - 1; }
        }

        [BindableProperty]
        public int Bind_Upgr_BrakesTotal
        {
            get { return Game.GameManager.CarSetup.UpgradeBrakes.Length - 1; }
        }

        [BindableProperty]
        public int Bind_Upgr_TurningTotal
        {
            get { return Game.GameManager.CarSetup.UpgradeTurning.Length - 1; }
        }

        [BindableProperty]
        public int Bind_LevelsCompleted
        {
            get { return _levelsCompleted; }
        }

        [BindableProperty]
        public int Bind_LevelsTotal
        {
            get { return _levelsTotal; }
        }

        [BindableProperty]
        public float Bind_Mileage
        {
            // Distance is divided by 1609 and rounded to three decimals, so a distance of 3218
            // shows as 2.
            get { return (float)Math.Round(Game.GameManager.Car.Distance / 1609f, 3); }
        }

        [BindableProperty]
        public int Bind_Score
        {
            get { return _carScore; }
        }

        [BindableProperty]
        public int Bind_Ta_Parked
        {
            get { return _parked; }
        }

        [BindableProperty]
        public int Bind_Ta_Crashed
        {
            get { return _crashed; }
        }

        [BindableProperty]
        public int Bind_Ta_TooSlow
        {
            get { return _tooSlow; }
        }

        [BindableProperty]
        public int Bind_Stage1Total
        {
            // The stage properties use fixed indices 0 to 2, so LevelCount and the medal arrays
            // must hold at least three stages.
            get { return Constants.Game.LevelCount[0]; }
        }

        [BindableProperty]
        public int Bind_Stage2Total
        {
            get { return Constants.Game.LevelCount[1]; }
        }

        [BindableProperty]
        public int Bind_Stage3Total
        {
            get { return Constants.Game.LevelCount[2]; }
        }

        [BindableProperty]
        public int Bind_Stage1Bronze
        {
            // The medal arrays are created in CalculateVariables, so these values exist only after
            // the window has gone through DoBeforeShow.
            get { return _stageBronze[0]; }
        }

        [BindableProperty]
        public int Bind_Stage1Silver
        {
            get { return _stageSilver[0]; }
        }

        [BindableProperty]
        public int Bind_Stage1Gold
        {
            get { return _stageGold[0]; }
        }

        [BindableProperty]
        public int Bind_Stage2Bronze
        {
            get { return _stageBronze[1]; }
        }

        [BindableProperty]
        public int Bind_Stage2Silver
        {
            get { return _stageSilver[1]; }
        }

        [BindableProperty]
        public int Bind_Stage2Gold
        {
            get { return _stageGold[1]; }
        }

        [BindableProperty]
        public int Bind_Stage3Bronze
        {
            get { return _stageBronze[2]; }
        }

        [BindableProperty]
        public int Bind_Stage3Silver
        {
            get { return _stageSilver[2]; }
        }

        [BindableProperty]
        public int Bind_Stage3Gold
        {
            get { return _stageGold[2]; }
        }

        private PlayerProfile.CfgProfile Profile
        {
            get { return GameConfig.Instance.Profile; }
        }

        public override System.Collections.Generic.IEnumerable<UisWidget> EnabledWidgets
        {
            get
            {
                yield return UisManager.Get<ToolbarWidget>();
                yield return UisManager.Get<ToolbarCurrencyWidget>();
            }
        }

        protected override void DoBeforeShow()
        {
            base.DoBeforeShow();
            // Recomputes before each show, so the cached fields match the car selected at that
            // moment.
            CalculateVariables();
        }

        private void CalculateVariables()
        {
            // Fresh zeroed arrays are made on each call, so the += below starts from zero instead
            // of adding onto the counts from the previous show.
            _stageBronze = new int[Constants.Game.LevelCount.Length];
            _stageSilver = new int[Constants.Game.LevelCount.Length];
            _stageGold = new int[Constants.Game.LevelCount.Length];
            // The progress cache is indexed by the car id cast to a byte.
            var carProgress = Game.GameProgress.Progress.ProgressCache[(byte)Game.GameManager.Car.Id];
            for (int i = 0; i < Constants.Game.LevelCount.Length; i++)
            {
                // For each stage, the second index picks the medal tier: 0 for bronze, 1 for
                // silver and 2 for gold.
                _stageBronze[i] += carProgress.StageLevelsCompleted[i][0];
                _stageSilver[i] += carProgress.StageLevelsCompleted[i][1];
                _stageGold[i] += carProgress.StageLevelsCompleted[i][2];
            }

            _levelsCompleted = carProgress.LevelsCompleted;

            var carId = Game.GameManager.Car.Id;
            _carScore = 0;
            _parked = 0;
            _crashed = 0;
            _tooSlow = 0;
            // The profile holds level records for every car, and only records with the current car
            // id are summed. For example, two records for this car with scores 120 and 80 give a
            // score of 200.
            foreach (var level in Profile.Levels)
            {
                if (level.CarId != carId)
                {
                    continue;
                }
                _carScore += level.Score;
                _parked += level.TimesSucceed;
                _crashed += level.TimesCrashed;
                _tooSlow += level.TimesTooSlow;
            }

            // The early return comes after the per-car sums, so those still refresh on every show;
            // only the constant level total is skipped.
            if (_variablesCalculated)
            {
                return;
            }

            _variablesCalculated = true;
            _levelsTotal = 0;
            // For example, LevelCount {10, 12, 15} gives a total of 37.
            for (int i = 0; i < Constants.Game.LevelCount.Length; i++)
            {
                _levelsTotal += Constants.Game.LevelCount[i];
            }
        }

        private bool _variablesCalculated;
        private int _levelsCompleted;
        private int _levelsTotal;
        private int _carScore;
        private int _parked;
        private int _crashed;
        private int _tooSlow;
        private int[] _stageBronze, _stageSilver, _stageGold;
    }
}
