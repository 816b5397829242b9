/*
 * Shows the level buttons of the last picked stage, with each button's trophy for the currently
 * picked car. On the first show, PrepareLevels copies the trophy sprites and colours from
 * StagePickerScreen and indexes every LevelButton by stage (holder index + 1) and by LevelId.
 * Every show then calls RefreshLevels. It activates only the selected stage's holder and resets
 * its buttons to the no-trophy look. It applies saved trophies whose car and stage match, then
 * unlocks up to three more locked buttons.
 */
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

using CarParkingGame.Game;
using CarParkingGame.Game.Configuration;
using CarParkingGame.Game.GameProgress;
using CarParkingGame.Game.Stages;
using CarParkingGame.UiSolution.Interface;

namespace CarParkingGame.Interface
{
    public class TimeAttackLevelWindow : UisWindowMove
    {
        [SerializeField] // Level button holder per each stage
        private GameObject[] _levelsHolder;

        /// <summary>
        /// The outer key is the 1-based stage number and the inner key is each button's LevelId.
        /// Add throws if two buttons in one holder share a LevelId.
        /// </summary>
        private Dictionary<byte, Dictionary<byte, LevelButton>> _levelButtons;

        private Sprite[] _trophies;
        private Color[] _borders, _numbers;

        /// <summary>
        /// Makes the button scan and the lookup of StagePickerScreen assets run only on the first
        /// show.
        /// </summary>
        private bool _prepared;

        public override IEnumerable<UisWidget> EnabledWidgets
        {
            get
            {
                yield return UisManager.Get<ToolbarWidget>();
                yield return UisManager.Get<ToolbarCurrencyWidget>();
            }
        }

        /// <summary>
        /// Stages are 1-based, matching the outer keys of _levelButtons.
        /// </summary>
        private byte SelectedStage { get { return GameConfig.Instance.Profile.Variables.LastPickedStage; } }

        protected override void DoBeforeShow()
        {
            base.DoBeforeShow();

            if (!_prepared)
            {
                PrepareLevels();
            }

            RefreshLevels();
        }

        private void PrepareLevels()
        {
            _trophies = UisManager.Get<StagePickerScreen>().Trophies;
            _borders = UisManager.Get<StagePickerScreen>().Borders;
            _numbers = UisManager.Get<StagePickerScreen>().Numbers;

            _levelButtons = new Dictionary<byte, Dictionary<byte, LevelButton>>();

            for (byte i = 0; i < _levelsHolder.Length; i++)
            {
                _levelButtons[(byte)(i + 1)] = new Dictionary<byte, LevelButton>();

                var levelButtons = _levelsHolder[i].GetComponentsInChildren<LevelButton>(true);
                foreach (var levelButton in levelButtons)
                {
                    _levelButtons[(byte)(i + 1)].Add((byte)levelButton.LevelId, levelButton);
                }
            }

            _prepared = true;
        }

        private void RefreshLevels()
        {
            // Toggle level buttons for chosen stage
            for (byte i = 0; i < _levelsHolder.Length; i++)
            {
                _levelsHolder[i].SetActive(i + 1 == SelectedStage);
            }

            // Refresh all level buttons for chosen stage
            foreach (var levelButton in _levelButtons[SelectedStage])
            {
                // Every button is reset to entry 0 first, so trophies from another car or an
                // earlier refresh do not stay visible.
                levelButton.Value.RefreshTrophy(false, _trophies[0], _borders[0], _numbers[0]);
            }

            var chosenCarID = GameConfig.Instance.Profile.Variables.PickedCarId;

            foreach (var level in GameConfig.Instance.Profile.Levels)
            {
                if (level.CarId != chosenCarID || level.StageId != GameConfig.Instance.Profile.Variables.LastPickedStage)
                {
                    continue;
                }

                // The saved TrophyId indexes all three asset arrays. The first argument is true
                // only for trophies above 0.
                _levelButtons[SelectedStage][level.LevelId].RefreshTrophy(level.TrophyId > 0, _trophies[level.TrophyId], _borders[level.TrophyId], _numbers[level.TrophyId]);
            }

            // Walks level ids from 1 to Count in order and unlocks the first three buttons that
            // are still locked. For example, if levels 1 to 4 are already unlocked, levels 5, 6
            // and 7 are unlocked. The ids must run 1..Count without gaps, or the lookup throws.
            var unlocked = 3;
            for (byte i = 1; i <= _levelButtons[SelectedStage].Count; i++)
            {
                if (_levelButtons[SelectedStage][i].Unlocked == false)
                {
                    _levelButtons[SelectedStage][i].Unlock();
                    unlocked--;

                    if (unlocked == 0)
                    {
                        break;
                    }
                }
            }
        }
    }
}
