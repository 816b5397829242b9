/*
 * Builds a list of achievement rows from the configured ids and keeps their progress current. The
 * first Initialize call clones the row prefab once per id, sizes the grid to fit them, then
 * destroys the prefab. Every later call only refreshes rows that are not yet completed, including
 * calls made by the achievement-earned event while the window is enabled.
 */
using System.Collections.Generic;

namespace CarParkingGame.Interface
{
    using Game.GameProgress;
    using UiSolution.Interface;
    using UnityEngine;

    public class AchievementsWindow : UisWindowMove
    {
        [SerializeField] private RectTransform _gridParent;
        [SerializeField] private RectTransform _grid;
        [SerializeField] private AchievementItem _achiPrefab;
        [SerializeField] private int _gridSpace;
        [SerializeField] private int _gridElementHeight;
        [SerializeField] private string[] _achievements;

        public override IEnumerable<UisWidget> EnabledWidgets
        {
            get
            {
                yield return UisManager.Get<ToolbarWidget>();
                yield return UisManager.Get<ToolbarCurrencyWidget>();
            }
        }

        private int _panelHeight;

        private bool _isInitialized;

        private void OnEnable()
        {
            // The handler is attached only while the window is enabled, so earned events raised
            // while it is disabled do not refresh the rows.
            AchievementsManager.AchievementEarned += AchievementsManagerOnAchievementEarned;
        }

        private void OnDisable()
        {
            AchievementsManager.AchievementEarned -= AchievementsManagerOnAchievementEarned;
        }

        private void AchievementsManagerOnAchievementEarned(object sender, AchiEventArgs achiEventArgs)
        {
            Initialize();
        }

        public void Initialize()
        {
            // After the first build the prefab no longer exists, so this branch only updates
            // existing rows. Completed rows are left as they are.
            if (_isInitialized)
            {
                foreach (var child in _grid.GetComponentsInChildren<AchievementItem>(true))
                {
                    if (child.Completed) continue;
                    child.RefreshAchi(AchievementsManager.GetAchiProgress(child.AchiId));
                }
            }
            else
            {
                for (var i = 0; i < _achievements.Length; i++)
                {
                    // Each clone is named after its id and given the grid, its reward and its
                    // current progress.
                    var go = Instantiate(_achiPrefab.gameObject);
                    go.name = _achievements[i];
                    var item = go.GetComponent<AchievementItem>();
                    item.Initialize(_achievements[i], _grid, AchievementsManager.GetAchiReward(_achievements[i]));
                    item.RefreshAchi(AchievementsManager.GetAchiProgress(_achievements[i]));
                }

                _panelHeight = (int)_gridParent.rect.height;

                // The height is the count times (spacing plus row height), minus one trailing
                // spacing. For example, 5 rows with spacing 10 and height 100 give 5 * 110 - 10 =
                // 540.
                _grid.sizeDelta = new Vector2(_grid.sizeDelta.x, _achievements.Length * (_gridSpace + _gridElementHeight) - _gridSpace);

                // Destroying the template means the build branch must never run twice, and
                // _isInitialized ensures that it does not.
                Destroy(_achiPrefab.gameObject);
                _isInitialized = true;
            }
        }
    }
}
