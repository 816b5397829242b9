/*
 * Shows player statistics through bindable properties. Most of them read the live profile progress
 * on every access. The rest return cached fields that CalculateVariables fills before each show.
 * Completed levels and medal counts are summed again from Progress.ProgressCache on every show.
 * The totals that depend only on the active car setups are added up once, and a flag then keeps
 * them from being counted again. These totals then multiply the per-car counts for customizations,
 * stages and levels.
 */
using System.Collections.Generic;
using CarParkingGame.Game;
using CarParkingGame.Game.Configuration;
using CarParkingGame.Game.GameProgress;
using CarParkingGame.UiSolution.Binding;
using CarParkingGame.UiSolution.Interface;

namespace CarParkingGame.Interface
{
    public class ProfileWindow : UisWindowMove
    {
        /// <summary>
        /// Number of car setups marked active; counted once and then used as the multiplier for
        /// every "total" property.
        /// </summary>
        private int _availableCars;
        /// <summary>
        /// Sums of upgrade steps over all active cars; set once, like _availableCars.
        /// </summary>
        private int _totalUpgAcceleration;
        private int _totalUpgSpeed;
        private int _totalUpgBrakes;
        private int _totalUpgTurning;

        /// <summary>
        /// Rebuilt on every show from the progress cache.
        /// </summary>
        private int _levelsCompleted;
        private int _levelsTotal;
        /// <summary>
        /// Medal counts per stage, indexed like Constants.Game.LevelCount. They are created in
        /// CalculateVariables, so the stage getters need the window to have been shown at least
        /// once.
        /// </summary>
        private int[] _stageBronze;
        private int[] _stageSilver;
        private int[] _stageGold;
        /// <summary>
        /// Set after the first full pass so the car-based sums, which only ever grow, are not added
        /// a second time.
        /// </summary>
        private bool _variablesCalculated;

        public override IEnumerable<UisWidget> EnabledWidgets =>
            new UisWidget[] {UisManager.Get<ToolbarWidget>(), UisManager.Get<ToolbarCurrencyWidget>()};

        /// <summary>
        /// Read on each access, so the property values follow the current profile.
        /// </summary>
        private PlayerProfile.CfgProfile Profile => GameConfig.Instance.Profile;

        #region Bindable properties

        #region Currency

        [BindableProperty]
        public int Bind_Cur1Earned
        {
            get { return Profile.Progress.Currency.Currency1Earn; }
        }

        [BindableProperty]
        public int Bind_Cur1Bought
        {
            get { return Profile.Progress.Currency.Currency1Buy; }
        }

        [BindableProperty]
        public int Bind_Cur1Spend
        {
            get { return Profile.Progress.Currency.Currency1Spend; }
        }

        [BindableProperty]
        public int Bind_Cur2Earned
        {
            get { return Profile.Progress.Currency.Currency2Earn; }
        }

        [BindableProperty]
        public int Bind_Cur2Bought
        {
            get { return Profile.Progress.Currency.Currency2Buy; }
        }

        [BindableProperty]
        public int Bind_Cur2Spend
        {
            get { return Profile.Progress.Currency.Currency2Spend; }
        }

        #endregion

        #region Customization

        [BindableProperty]
        public int Bind_CustomWindows
        {
            get { return Profile.Progress.Customization.Windows; }
        }

        [BindableProperty]
        public int Bind_CustomColors
        {
            get { return Profile.Progress.Customization.Colors; }
        }

        [BindableProperty]
        public int Bind_CustomRims
        {
            get { return Profile.Progress.Customization.Rims; }
        }

        [BindableProperty]
        public int Bind_CustomPlates
        {
            get { return Profile.Progress.Customization.Plates; }
        }

        [BindableProperty]
        public int Bind_CustomWindowsTotal
        {
            // Total window options over all active cars; for example 3 cars and 4 window options
            // give 12.
            get { return _availableCars * GameConfig.Instance.Cars.CarWindows.Length; }
        }

        [BindableProperty]
        public int Bind_CustomColorsTotal
        {
            get { return _availableCars * GameConfig.Instance.Cars.CarColors.Length; }
        }

        [BindableProperty]
        public int Bind_CustomRimsTotal
        {
            get { return _availableCars * GameConfig.Instance.Cars.CarRims.Length; }
        }

        #endregion

        #region Upgrades

        [BindableProperty]
        public int Bind_Upgr_Acceleration
        {
            get { return Profile.Progress.Tuning.Acceleration; }
        }

        [BindableProperty]
        public int Bind_Upgr_Speed
        {
            get { return Profile.Progress.Tuning.Speed; }
        }

        [BindableProperty]
        public int Bind_Upgr_Brakes
        {
            get { return Profile.Progress.Tuning.Brakes; }
        }

        [BindableProperty]
        public int Bind_Upgr_Turning
        {
            get { return Profile.Progress.Tuning.Turning; }
        }

        [BindableProperty]
        public int Bind_Upgr_AccelerationTotal
        {
            get { return _totalUpgAcceleration; }
        }

        [BindableProperty]
        public int Bind_Upgr_SpeedTotal
        {
            get { return _totalUpgSpeed; }
        }

        [BindableProperty]
        public int Bind_Upgr_BrakesTotal
        {
            get { return _totalUpgBrakes; }
        }

        [BindableProperty]
        public int Bind_Upgr_TurningTotal
        {
            get { return _totalUpgTurning; }
        }

        #endregion

        #region TimeAttack

        [BindableProperty]
        public int Bind_Ta_Parked
        {
            get { return Profile.Progress.TimeAttack.Parked; }
        }

        [BindableProperty]
        public int Bind_Ta_Crashed
        {
            get { return Profile.Progress.TimeAttack.Crashed; }
        }

        [BindableProperty]
        public int Bind_Ta_TooSlow
        {
            get { return Profile.Progress.TimeAttack.TooSlow; }
        }

        #endregion

        #region Other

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
        public int Bind_CarsUnlocked
        {
            // Counts the cars the profile owns, while Bind_CarsTotal counts the active setups.
            get { return Profile.Cars.Count; }
        }

        [BindableProperty]
        public int Bind_CarsTotal
        {
            get { return _availableCars; }
        }

        [BindableProperty]
        public int Bind_Score
        {
            get { return Profile.Progress.Other.Score; }
        }

        #endregion

        #region Stages

        [BindableProperty]
        public int Bind_Stage1Total
        {
            // A stage total is its level count times the active cars; for example 10 levels and 3
            // cars give 30.
            get { return Constants.Game.LevelCount[0] * _availableCars; }
        }

        [BindableProperty]
        public int Bind_Stage2Total
        {
            get { return Constants.Game.LevelCount[1] * _availableCars; }
        }

        [BindableProperty]
        public int Bind_Stage3Total
        {
            get { return Constants.Game.LevelCount[2] * _availableCars; }
        }

        [BindableProperty]
        public int Bind_Stage1Bronze
        {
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

        #endregion

        #endregion

        protected override void DoBeforeShow()
        {
            base.DoBeforeShow();
            // Runs before the bindings are read, so the displayed counts include progress made
            // since the last show.
            CalculateVariables();
        }

        private void CalculateVariables()
        {
            // Reset because the loop below adds onto it.
            _levelsCompleted = 0;

            // New zeroed arrays on each call, so the sums do not carry over from earlier shows.
            _stageBronze = new int[Constants.Game.LevelCount.Length];
            _stageSilver = new int[Constants.Game.LevelCount.Length];
            _stageGold = new int[Constants.Game.LevelCount.Length];

            // Adds up every cache entry. StageLevelsCompleted[i] holds the bronze, silver and gold
            // counts for stage i at indexes 0, 1 and 2.
            foreach (var p in Progress.ProgressCache)
            {
                _levelsCompleted += p.Value.LevelsCompleted;

                for (int i = 0; i < Constants.Game.LevelCount.Length; i++)
                {
                    _stageBronze[i] += p.Value.StageLevelsCompleted[i][0];
                    _stageSilver[i] += p.Value.StageLevelsCompleted[i][1];
                    _stageGold[i] += p.Value.StageLevelsCompleted[i][2];
                }
            }

            // Should be calculated only once
            // Use _variablesCalculated flag
            if (_variablesCalculated) return;

            foreach (var c in GameConfig.Instance.Cars.Setups)
            {
                // Inactive setups count toward neither the car total nor the upgrade totals.
                if (!c.IsActive) continue;
                _availableCars++;

                // The first entry of each upgrade array is not counted, so a car with 5
                // acceleration entries adds 4 steps.
                _totalUpgAcceleration += c.UpgradeAcceleration.Length - 1;
                _totalUpgSpeed += c.UpgradeSpeed.Length - 1;
                _totalUpgBrakes += c.UpgradeBrakes.Length - 1;
                _totalUpgTurning += c.UpgradeTurning.Length - 1;
            }

            _levelsTotal = 0;
            for (int i = 0; i < Constants.Game.LevelCount.Length; ++i)
            {
                // Example: stages of 10, 12 and 15 levels with 2 active cars give 2 × 37 = 74.
                _levelsTotal += _availableCars * Constants.Game.LevelCount[i];
            }

            _variablesCalculated = true;
        }
    }
}
