/*
 * Stage and level picker for time attack. On awake it collects the stage buttons and indexes their
 * level buttons by stage and level id. Each show restores the last picked stage, scrolls the grid
 * to it, and repaints every level's trophy and unlock state from the profile for the picked car.
 * Level taps store the choice in the profile, then open the game screen or, without fuel, the
 * refuel window.
 */
using UnityEngine;
using System.Collections.Generic;
using CarParkingGame.Game;
using CarParkingGame.UiSolution.Interface;
using CarParkingGame.Game.Configuration;

namespace CarParkingGame.Interface
{
    public class StagePickerScreen : UisScreen
    {
        [SerializeField]
        private Camera _camera2d;
        [SerializeField]
        private Color _backColor;
        [SerializeField]
        private Color _sceneBack;
        [SerializeField]
        private Color _sceneSelectedBack;
        [SerializeField]
        private RectTransform _stagesGrid;
        [SerializeField]
        private Sprite[] _trophies;
        [SerializeField]
        private Color[] _borders;
        [SerializeField]
        private Color[] _numbers;
        private StageButton[] _stageButtons;
        private int _selectedStageId;
        /// <summary>
        /// Maps stage id to level id to button, built once in PrepareLevels; RefreshLevels expects
        /// stage and level ids to run from 1 without gaps.
        /// </summary>
        private Dictionary<byte, Dictionary<byte, LevelButton>> _levelButtons;

        public override System.Collections.Generic.IEnumerable<UisWidget> EnabledWidgets
        {
            get 
            {
                yield return UisManager.Get<ToolbarWidget>();
                yield return UisManager.Get<ToolbarCurrencyWidget>();
                yield return UisManager.Get<ToolbarGoBackWidget>();
            }
        }

        /// <summary>
        /// Indexed by trophy id, with index 0 the look of a level without a trophy; Borders and
        /// Numbers use the same indexing.
        /// </summary>
        public Sprite[] Trophies
        {
            get { return _trophies; }
        }

        public Color[] Borders
        {
            get { return _borders; }
        }

        public Color[] Numbers
        {
            get { return _numbers; }
        }

        public Color SceneButtonBackColor
        {
            get { return _sceneBack; }
        }

        public Color SceneButtonSelectedBackColor
        {
            get { return _sceneSelectedBack; }
        }

        public override void OnAwake()
        {
            base.OnAwake();
            _stageButtons = GetComponentsInChildren<StageButton>(true);
            PrepareLevels();
        }

        public override void OnBack(BackPressType btn)
        {
            UisManager.Show<GarageScreen>();
        }

        protected override void DoBeforeShow()
        {
            base.DoBeforeShow();
            // Solid background while shown; DoAfterHide returns the camera to depth-only clearing.
            _camera2d.clearFlags = CameraClearFlags.SolidColor;
            _camera2d.backgroundColor = _backColor;

            GameConfig.Instance.Profile.Variables.LastPickedGameMode = (byte)GameManager.GameModeType.TimeAttack;
            // One-time profile check guarded by Fix1: if the last picked stage needs a higher
            // player level than the player has, the stage falls back to 1. The flag is then set,
            // so later shows skip this.
            if (!GameConfig.Instance.Profile.Fixes.Fix1)
            {
                foreach (StageButton btn in _stageButtons)
                {
                    if (btn.StageId == GameConfig.Instance.Profile.Variables.LastPickedStage)
                    {
                        if (btn.Bind_MinPlayerLevel > GameConfig.Instance.Profile.Inventory.LevelReadOnly)
                        {
                            GameConfig.Instance.Profile.Variables.LastPickedStage = 1;
                        }

                        break;
                    }
                }

                GameConfig.Instance.Profile.Fixes.Fix1 = true;
            }

            _selectedStageId = GameConfig.Instance.Profile.Variables.LastPickedStage;
            // Scrolls the grid to the selected stage: stage 1 gives y 0, stage 3 gives y 680.
            _stagesGrid.anchoredPosition = new Vector2(0, (_selectedStageId - 1) * 340);

            PickStage(_selectedStageId);
            RefreshLevels();
            AnalyticsManager.LogScreen("Stage picker");
        }

        protected override void DoAfterHide()
        {
            base.DoAfterHide();
            _camera2d.clearFlags = CameraClearFlags.Depth;
        }

        /// <summary>
        /// Each level is also counted into its stage's Bind_Total, which RefreshLevels later
        /// overwrites.
        /// </summary>
        private void PrepareLevels()
        {
            _levelButtons = new Dictionary<byte, Dictionary<byte, LevelButton>>();
            for (int i = 0; i < _stageButtons.Length; i++)
            {
                int levelTotalCount = 0;
                _levelButtons.Add((byte)_stageButtons[i].StageId, new Dictionary<byte, LevelButton>());
                foreach (LevelButton button in _stageButtons[i].LevelsHolder.GetComponentsInChildren<LevelButton>(true))
                {
                    levelTotalCount++;
                    // Add throws on a duplicate level id within one stage.
                    _levelButtons[(byte)_stageButtons[i].StageId].Add((byte)button.LevelId, button);
                }
                _stageButtons[i].Bind_Total = levelTotalCount;
            }
        }

        private void RefreshLevels()
        {
            foreach(var stage in _levelButtons)
            {
                foreach (var level in stage.Value)
                {
                    // Every level is first reset to the no-trophy look, so levels without a record
                    // for the picked car stay plain.
                    level.Value.RefreshTrophy(false, _trophies[0], _borders[0], _numbers[0]);
                }
            }

            byte[][] levelTrophyCounts = new byte[_stageButtons.Length][];
            for(int i = 0; i < levelTrophyCounts.Length; i ++)
            {
                // One row per stage, holding the total and then the bronze, silver and gold
                // counts; the total starts at 25 and is not changed here.
                levelTrophyCounts[i] = new byte[] {25, 0, 0, 0};
            }

            var carId = GameConfig.Instance.Profile.Variables.PickedCarId;
            foreach (var refLevel in GameConfig.Instance.Profile.Levels)
            {
                // Only records for the currently picked car count.
                if (refLevel.CarId != carId)
                    continue;
                _levelButtons[refLevel.StageId][refLevel.LevelId].RefreshTrophy((refLevel.TrophyId > 0), _trophies[refLevel.TrophyId], _borders[refLevel.TrophyId], _numbers[refLevel.TrophyId]);

                // Counts are cumulative: a silver also counts as bronze, and a gold as silver and
                // bronze. Levels with trophies 1, 3 and 2 give bronze 3, silver 2 and gold 1.
                if (refLevel.TrophyId == 1)
                    levelTrophyCounts[refLevel.StageId - 1][1] += 1;
                else if (refLevel.TrophyId == 2)
                {
                    levelTrophyCounts[refLevel.StageId - 1][1] += 1;
                    levelTrophyCounts[refLevel.StageId - 1][2] += 1;
                }
                else if (refLevel.TrophyId == 3)
                {
                    levelTrophyCounts[refLevel.StageId - 1][1] += 1;
                    levelTrophyCounts[refLevel.StageId - 1][2] += 1;
                    levelTrophyCounts[refLevel.StageId - 1][3] += 1;
                }
            }

            // For each stage, walks the levels from 1 upward and unlocks the first three locked
            // ones it meets; levels already unlocked don't use up the count, so with levels 1 and
            // 2 unlocked it unlocks 3, 4 and 5.
            for (byte stageId = 1; stageId <= _levelButtons.Count; stageId++)
            {
                int unlockCount = 3;
                for (byte levelId = 1; levelId <= _levelButtons[stageId].Count; levelId++)
                {
                    if (!_levelButtons[stageId][levelId].Unlocked)
                    {
                        _levelButtons[stageId][levelId].Unlock();
                        unlockCount--;
                        if (unlockCount == 0)
                            break;
                    }
                }
            }

            for (int i = 0; i < _stageButtons.Length; i++)
            {
                _stageButtons[i].Refresh();

                // Replaces the level count from PrepareLevels with the first entry of the stage's
                // row.
                _stageButtons[i].Bind_Total = levelTrophyCounts[_stageButtons[i].StageId - 1][0];
                _stageButtons[i].Bind_Bronze = levelTrophyCounts[_stageButtons[i].StageId - 1][1];
                _stageButtons[i].Bind_Silver = levelTrophyCounts[_stageButtons[i].StageId - 1][2];
                _stageButtons[i].Bind_Gold = levelTrophyCounts[_stageButtons[i].StageId - 1][3];
            }
        }

        /// <summary>
        /// Stores the stage in the profile and lets each stage button update its own selection; the
        /// click sound plays only while the screen is visible.
        /// </summary>
        public void PickStage(int stageId)
        {
            if(State == WidgetStateType.Visible)
                AudioManager.PlayButtonClick();
            _selectedStageId = stageId;
            GameConfig.Instance.Profile.Variables.LastPickedStage = (byte)stageId;
            for (int i = 0; i < _stageButtons.Length; i++)
            {
                _stageButtons[i].SelectStage(stageId);
            }
        }

        public void PickLevel(int levelId)
        {
            AudioManager.PlayButtonClick();
            GameConfig.Instance.Profile.Variables.LastPickedGameMode = (byte)GameManager.GameModeType.TimeAttack;
            GameConfig.Instance.Profile.Variables.LastPickedLevel = (byte)levelId;
            // With no fuel, the level choice stays stored and the refuel window opens instead of
            // the game.
            if (GameConfig.Instance.Profile.Inventory.FuelReadOnly > 0)
                UisManager.Show<GameScreen>();
            else
                UisManager.Show<RefuelWindow>();
        }

        /// <summary>
        /// Free ride opens the game without the fuel check.
        /// </summary>
        public void CallFreeRideButton()
        {
            AudioManager.PlayButtonClick();
            GameConfig.Instance.Profile.Variables.LastPickedGameMode = (byte)GameManager.GameModeType.FreeRide;
            UisManager.Show<GameScreen>();
        }
    }
}
