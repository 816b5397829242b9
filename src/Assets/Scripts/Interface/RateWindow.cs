/*
 * Prompts the player to rate the game. "Rate" marks the profile as rated, saves, and opens the
 * game store. "Later" counts the refusal and sets the run at which to ask again. Both buttons then
 * replace this window with TimeAttackStartWindow.
 */
using CarParkingGame.Game;
using CarParkingGame.UiSolution.Binding;
using CarParkingGame.UiSolution.Interface;
using UnityEngine;
using UnityEngine.UI;

namespace CarParkingGame.Interface
{
    /// <summary>
    /// Rate window
    /// </summary>
    public class RateWindow : UisWindowMove {
        #region Fields

        [SerializeField]
        private Button _rate;

        [SerializeField]
        private Button _later;
    
        #endregion

        #region Bindable properties

        [BindableProperty]
        public string Bind_GameName {
            get { return "Real Car Parking Simulator 16 Pro"; }
        }

        #endregion
    
        #region Lifecycle

        /// <summary>
        /// Window is awaked
        /// </summary>
        public override void OnAwake() {
            _rate.onClick.AddListener(RateGame);
            _later.onClick.AddListener(RateLater);
            base.OnAwake();
        }

        #endregion

        #region Logic

        /// <summary>
        /// Rate later
        /// </summary>
        private void RateLater() {
            // Each refusal pushes the next prompt further away, up to a limit.
            GameConfig.Instance.Profile.Progress.Rate.Later++;

            // The next prompt run is the current run plus the refusal count, clamped to 1..5. For
            // example, the first refusal adds 1 run and the seventh adds 5.
            GameConfig.Instance.Profile.Progress.Rate.Run = GameConfig.Instance.Profile.Progress.Other.Run +
                                                            Mathf.Clamp(
                                                                GameConfig.Instance.Profile.Progress.Rate.Later, 1, 5);

            UisManager.HideCurrentWindowAndOpenAnother<TimeAttackStartWindow>();
        }

        /// <summary>
        /// Rate game
        /// </summary>
        private void RateGame() {
            // Saved before the store opens so the rated state is already stored when the player
            // leaves the game.
            GameConfig.Instance.Profile.Progress.Rate.Rated = true;
            GameConfig.SaveProfile();

            AudioManager.PlayButtonClick();
            GameManager.OpenGameStore(false);

            UisManager.HideCurrentWindowAndOpenAnother<TimeAttackStartWindow>();
        }

        #endregion
    }
}
