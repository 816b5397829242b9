/*
 * Screen that shows only the new version window over the shared background, switching the
 * background on before showing and off after hiding.
 */
using CarParkingGame.Game;
using CarParkingGame.UiSolution.Interface;
using System.Collections.Generic;

namespace CarParkingGame.Interface
{
    public class NewVersionScreen : UisScreen
    {
        public override System.Collections.Generic.IEnumerable<UisWidget> EnabledWidgets
        {
            get 
            {
                yield return UisManager.Get<NewVersionWindow>();
            }
        }

        /// <summary>
        /// Back presses are ignored, so the back button cannot leave this screen.
        /// </summary>
        public override void OnBack(BackPressType btn)
        {
            return;
        }

        protected override void DoBeforeShow()
        {
            UisManager.Get<MainBackgroundWidget>().Holder.SetActive(true);
            base.DoBeforeShow();
            AnalyticsManager.LogScreen("New version");
        }

        protected override void DoAfterHide()
        {
            base.DoAfterHide();
            UisManager.Get<MainBackgroundWidget>().Holder.SetActive(false);
        }
    }
}
