using UnityEngine;

namespace CarParkingGame.Game
{
    /// <summary>
    /// Colour pickers for interface buttons.
    /// </summary>
    /// <seealso cref="CarParkingGame.UiSolution.Interface.UisSettings" />
    public class InterfaceSettings : CarParkingGame.UiSolution.Interface.UisSettings
    {
        private static InterfaceSettings _instance;
        /// <summary>
        /// The singleton instance
        /// </summary>
        public static InterfaceSettings Instance
        {
            // Falls back to a scene search when read before Awake has run, and caches the result.
            // It returns null if no instance is in the scene.
            get { return _instance ?? (_instance = FindObjectOfType<InterfaceSettings>()); }
        }

        #region GAME CONTROLLER

        /// <summary>
        /// Game controller is on and active colour.
        /// </summary>
        [Header("Game controller")]
        public Color GameControllerActive = new Color(1f, 1f, 1f, .9f);
        /// <summary>
        /// Game controller is on and inactive colour.
        /// </summary>
        public Color GameControllerInactive = new Color(1f, 1f, 1f, .5f);
        /// <summary>
        /// Game controller highlight colour.
        /// </summary>
        public Color GameControllerSuggestion = new Color(1f, 1f, 1f, 1f);

        #endregion

        #region Achievements

        /// <summary>
        /// Background color of the Achievement GameObject.
        /// </summary>
        [Header("Achievements")]
        public Color AchiBack;
        /// <summary>
        /// Title color of the Achievement GameObject.
        /// </summary>
        public Color AchiTitle;
        /// <summary>
        /// Description color of the Achievement GameObject.
        /// </summary>
        public Color AchiDescription;
        /// <summary>
        /// Sprite for the trophy image of the Achievement GameObject.
        /// </summary>
        public Sprite AchiTrophy;

        #endregion

        /// <summary>
        /// When the script instance is being loaded.
        /// </summary>
        void Awake()
        {
            // Awake overwrites any instance found earlier, so the last object to wake wins.
            _instance = this;
        }
    }
}
