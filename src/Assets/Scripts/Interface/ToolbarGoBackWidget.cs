/*
 * Toolbar button that, before each show, displays the pause icon while the GameScreen is visible
 * and the back icon otherwise, so exactly one of the two icons is active.
 */
using UnityEngine;

namespace CarParkingGame.Interface
{
    public class ToolbarGoBackWidget : UiSolution.Interface.UisWidgetMove
    {
        [SerializeField] private GameObject _iconBack;
        [SerializeField] private GameObject _iconPause;

        // ========================================================
        // Unity

        protected override void DoBeforeShow()
        {
            base.DoBeforeShow();

            if (UiSolution.Interface.UisManager.Get<GameScreen>().StateVisible)
            {
                _iconBack.SetActive(false);
                _iconPause.SetActive(true);
            }

            else
            {
                _iconBack.SetActive(true);
                _iconPause.SetActive(false);
            }
        }
    }
}
