/*
 * Main menu screen: it shows both toolbars and the bottom menu over the shared background. The
 * background is switched on before showing and off after hiding. After showing, it checks the
 * daily reward and offers the basic starter pack.
 */
using CarParkingGame.Game;
using CarParkingGame.UiSolution.Interface;
using System.Collections.Generic;

namespace CarParkingGame.Interface
{
    public class MainMenuScreen : UisScreen
    {
        /// <summary>
        /// Every back press asks to quit through the quit window.
        /// </summary>
        public override void OnBack(BackPressType btn)
        {
            UisManager.Show<QuitGameWindow>();
        }

        public override System.Collections.Generic.IEnumerable<UisWidget> EnabledWidgets
        {
            get 
            {
                yield return UisManager.Get<ToolbarWidget>();
                yield return UisManager.Get<ToolbarCurrencyWidget>();
                yield return UisManager.Get<BottomMainMenuWidget>();
            }
        }

        protected override void DoBeforeShow()
        {
            UisManager.Get<MainBackgroundWidget>().Holder.SetActive(true);
            base.DoBeforeShow();
            AnalyticsManager.LogScreen("Main menu");
        }

        protected override void DoAfterHide()
        {
            base.DoAfterHide();
            UisManager.Get<MainBackgroundWidget>().Holder.SetActive(false);
            // Also hides the starter pack widget that DoAfterShow showed, if it is still visible.
            UisManager.Get<StarterPackWidget>().HideIfVisible();
        }

        protected override void DoAfterShow()
        {
            base.DoAfterShow();
            DayByDayRewardWindow.CheckDayByDayReward();
            UisManager.Get<StarterPackWidget>().PrepareAndShow(StarterPackWidget.StarterPackType.Basic);
        }
    }
}
