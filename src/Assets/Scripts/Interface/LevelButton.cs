/*
 * Button for one level in a level grid. RefreshTrophy sets its locked or unlocked look and colors,
 * Unlock opens it without touching colors, and a click acts according to which screen is visible.
 * On the stage picker it passes the level to PickLevel; on the game screen it stores the level as
 * the last picked one and sends a back press.
 */
using CarParkingGame.Game;
using CarParkingGame.UiSolution.Binding;
using CarParkingGame.UiSolution.Interface;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;


namespace CarParkingGame.Interface
{
    public class LevelButton : BindableModel, IPointerClickHandler
    {
        [SerializeField] private int _levelId;

        [SerializeField] private Image _trophy;
        [SerializeField] private Image _border;
        [SerializeField] private TextMeshProUGUI _number;
        [SerializeField] private GameObject _lock;

        /// <summary>
        /// Set only by RefreshTrophy and Unlock, and read by clicks and the Unlocked property.
        /// </summary>
        private bool _isAvailable;


        public int LevelId
        {
            get { return _levelId; }
        }

        public Image Trophy
        {
            get { return _trophy; }
        }

        public bool Unlocked
        {
            get { return _isAvailable; }
        }


        /// <summary>
        /// An unlocked level shows its number and trophy; a locked one shows only the lock.
        /// </summary>
        public void RefreshTrophy(bool isAvailable, Sprite sprite, Color borderColor, Color numberColor)
        {
            _isAvailable = isAvailable;

            _number.gameObject.SetActive(isAvailable);
            _trophy.gameObject.SetActive(isAvailable);
            _lock.SetActive(!isAvailable);

            _number.color = numberColor;
            _border.color = borderColor;

            // A null sprite disables the Image component but leaves its GameObject active, so the
            // trophy slot stays laid out but draws nothing.
            if (sprite == null)
            {
                _trophy.enabled = false;
            }
            else
            {
                _trophy.sprite = sprite;
                _trophy.enabled = true;
            }
        }

        /// <summary>
        /// Changes visibility only; the sprite and colors from the last RefreshTrophy stay.
        /// </summary>
        public void Unlock()
        {
            _isAvailable = true;

            _number.gameObject.SetActive(true);
            _trophy.gameObject.SetActive(true);
            _lock.SetActive(false);
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            if (!_isAvailable)
            {
                AudioManager.PlayButtonClickError();
            }
            else
            {
                // The stage picker check comes first; if neither screen is visible the click does
                // nothing.
                if (UisManager.Get<StagePickerScreen>().StateVisible)
                {
                    UisManager.Get<StagePickerScreen>().PickLevel(_levelId);
                }
                else if (UisManager.Get<GameScreen>().StateVisible)
                {
                    AudioManager.PlayButtonClick();

                    // The id is cast to byte, so values above 255 wrap.
                    GameConfig.Instance.Profile.Variables.LastPickedLevel = (byte) _levelId;
                    UisManager.OnBack(BackPressType.Other);
                }
            }
        }
    }
}
