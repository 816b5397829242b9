/*
 * Shows a moving notification for one achievement: setting AchiId points the title at a
 * translation code, Wait yields for the configured visible time, and a tap can open the
 * achievements window.
 */
using System.Collections;
using UnityEngine;
using CarParkingGame.UiSolution.Components;
using CarParkingGame.UiSolution.Interface;
using CarParkingGame.Game;

namespace CarParkingGame.Interface
{
    public class AchievementNotificationWidget : UisWidgetMove
    {
        public override bool CacheByManager
        {
            get { return false; }
        }

        [SerializeField]
        private float _visibleSeconds;
        [SerializeField]
        private TextBinder _title;

        /// <summary>
        /// Write-only: for example "first" becomes the translation code "achi_first_t".
        /// </summary>
        public string AchiId
        {
            set 
            {
                _title.SetTranslationCode(string.Format("achi_{0}_t", value));
            }
        }

        public IEnumerator Wait()
        {
            yield return new WaitForSeconds(_visibleSeconds);
        }

        /// <summary>
        /// The window is initialized and shown only while it is hidden, so an open window is not
        /// reinitialized.
        /// </summary>
        public void CallShowAchievementsWindow()
        {
            if (UisManager.Get<AchievementsWindow>().StateHidden)
            {
                UisManager.Get<AchievementsWindow>().Initialize();
                UisManager.Show<AchievementsWindow>();
            }
        }
    }
}
