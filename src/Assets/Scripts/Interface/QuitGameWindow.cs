/*
 * Asks the player to confirm quitting. "Yes" blocks UI input, slides the window out, then shows
 * the screen blackout, and only after both finish does it quit the application. "No" closes the
 * window through the normal back path.
 */
using System.Collections;
using CarParkingGame.Game;
using CarParkingGame.UiSolution.Components;
using CarParkingGame.UiSolution.Interface;
using UnityEngine;
using UnityEngine.UI;

namespace CarParkingGame.Interface
{
    /// <summary>
    /// Quit game windows
    /// </summary>
    public class QuitGameWindow : UisWindowMove
    {
        #region Fields

        [SerializeField]
        private Button _yes;

        [SerializeField]
        private Button _no;

        private bool _waitUntilFullscreenClosed;

        #endregion

        #region Lifecycle

        /// <summary>
        /// Window is awaked
        /// </summary>
        public override void OnAwake()
        {
            _yes.onClick.AddListener(() =>
            {
                AudioManager.PlayButtonClick();
                // Run as a coroutine so the closing animations can finish before the application
                // quits.
                StartCoroutine(QuitGame());
            });

            _no.onClick.AddListener(() =>
            {
                AudioManager.PlayButtonClick();
                OnBack(BackPressType.Other);
            });

            base.OnAwake();
        }

        /// <summary>
        /// Prepare to quit the game
        /// </summary>
        private IEnumerator QuitGame()
        {
            // Stops further taps from reaching any window while the exit sequence plays.
            UisManager.BlockInput = true;
            // Each step is waited on in turn: first the slide-out, then the blackout, and only
            // then the quit.
            yield return StartCoroutine(UisUtils.SmoothMove(this, false));
            yield return StartCoroutine(UisManager.Get<ScreenBlackoutWidget>().Show());
            Application.Quit();
        }

        #endregion
    }
}
