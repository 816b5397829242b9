/*
 * Toolbar currency display that opens or closes the store and shifts its background to fit the
 * larger of the two currency amounts. The shift is worked out again before each show and whenever
 * GameConfig reports a change to either currency while the widget is enabled.
 */
using CarParkingGame.Game;
using CarParkingGame.UiSolution.Binding;
using CarParkingGame.UiSolution.Interface;
using UnityEngine;

namespace CarParkingGame.Interface
{
    public class ToolbarCurrencyWidget : UisWidgetMove
    {
        [SerializeField] private RectTransform _background;
        /// <summary>
        /// While true, ActionOpenStore ignores presses, including the click sound.
        /// </summary>
        private bool _blockInput;

        // ========================================================
        // Unity

        private void OnEnable()
        {
            GameConfig.Currency1Changed += GameConfigOnCurrencyChanged;
            GameConfig.Currency2Changed += GameConfigOnCurrencyChanged;
        }

        private void OnDisable()
        {
            GameConfig.Currency1Changed -= GameConfigOnCurrencyChanged;
            GameConfig.Currency2Changed -= GameConfigOnCurrencyChanged;
        }

        public void BlockToolbarInput(bool block)
        {
            _blockInput = block;
        }

        public void ActionOpenStore()
        {
            if (_blockInput)
            {
                return;
            }

            Game.AudioManager.PlayButtonClick();

            // Works as a toggle: it opens the store when the store is not visible, and otherwise
            // closes it through back handling as a close-button press.
            if (UisManager.Get<StoreWindow>().State != WidgetStateType.Visible)
            {
                UisManager.Show<StoreWindow>();
            }
            else
            {
                UisManager.OnBack(BackPressType.CloseButton);
            }
        }

        protected override void DoBeforeShow()
        {
            base.DoBeforeShow();
            RefreshBackgroundPosition();
        }

        /// <summary>
        /// Both currency events share this handler. The passed value is ignored because the
        /// position depends on the larger of the two amounts.
        /// </summary>
        private void GameConfigOnCurrencyChanged(ulong val)
        {
            RefreshBackgroundPosition();
        }

        private void RefreshBackgroundPosition()
        {
            // Starts at x 140 and moves left 13 for each extra digit, or 19 at the steps to 4, 7
            // and 10 digits. Example: 12345 gives 140 - 13 - 13 - 19 - 13 = 82.
            float maxCurrency = Mathf.Max(GameConfig.Instance.Bind_Currency1, GameConfig.Instance.Bind_Currency2);

            const int starterBgPosition = 140;
            const int offsetDigit = 13;
            int positionX = starterBgPosition;

            // check if max currency indicate is next level
            if (maxCurrency > 9)
            {
                positionX += -offsetDigit;
            }

            if (maxCurrency > 99)
            {
                positionX += -offsetDigit;
            }

            if (maxCurrency > 999)
            {
                positionX += -offsetDigit - 6;
            }

            if (maxCurrency > 9999)
            {
                positionX += -offsetDigit;
            }

            if (maxCurrency > 99999)
            {
                positionX += -offsetDigit;
            }

            if (maxCurrency > 999999)
            {
                positionX += -offsetDigit - 6;
            }

            if (maxCurrency > 9999999)
            {
                positionX += -offsetDigit;
            }

            if (maxCurrency > 99999999)
            {
                positionX += -offsetDigit;
            }

            if (maxCurrency > 999999999)
            {
                positionX += -offsetDigit - 6;
            }

            if (maxCurrency > 9999999999)
            {
                positionX += -offsetDigit;
            }

            // Reached only when all ten steps apply: the shifts total 148, so 140 would become -8
            // and is held at 0.
            if (positionX < 0)
            {
                positionX = 0;
            }

            _background.anchoredPosition = new Vector2(positionX, 0);
	    }
    }
}
