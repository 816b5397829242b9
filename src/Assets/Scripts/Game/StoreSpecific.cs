/*
 * Holds inspector references for store-specific UI that the component removes from itself as soon
 * as it wakes.
 */
using CarParkingGame.UiSolution.Binding;
using CarParkingGame.UiSolution.Components;
using UnityEngine;
using UnityEngine.UI;

namespace CarParkingGame.Game
{
    /// <summary>
    /// No code in this class reads these fields.
    /// </summary>
    public class StoreSpecific : MonoBehaviour
    {
        #region CREDITS

        [Header("Credits")]
        public Image CreditsGameIcon;

        #endregion

        #region GAME_SERVICES

        [Header("GPGS")]
        public TextBinder GpgsSignInBinder;
        public Image[] GpgsSigning;
        public Image[] GpgsLeaderboards;
        public Image[] GpgsAchievements;
        #endregion

        #region SOCIAL

        [Header("Social")]
        public Toggle SettingsNaviSocial;
        public Toggle SettingsNaviLanguage;
        public GameObject[] SocialObjects;
        #endregion
        private void Awake()
        {
            // Destroy(this) removes only this component, not its GameObject.
            Destroy(this); //no need to keep this class on items that doesn't need it
        }

    }

}
