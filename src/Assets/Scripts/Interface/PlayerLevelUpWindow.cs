/*
 * Shows the level-up reward screen. ResetWindow works out a currency2 reward from the number of
 * levels gained. The collect button grants that reward, fills the tank to the maximum, reports
 * progress and saves the profile. Back presses are ignored until the reward is collected. The
 * toolbar widgets stay input-blocked from just before the window shows until just after it hides.
 */
using System.Collections.Generic;
using CarParkingGame.Game;
using CarParkingGame.Game.Configuration;
using CarParkingGame.Game.GameProgress;
using CarParkingGame.UiSolution.Binding;
using CarParkingGame.UiSolution.Interface;
using UnityEngine;
using UnityEngine.UI;

namespace CarParkingGame.Interface
{
    public class PlayerLevelUpWindow : UisWindowMove
    {
        [SerializeField]
        private Button _collectReward;
        /// <summary>
        /// Gate checked by OnBack; ResetWindow clears it and CallCollectReward sets it, so
        /// ResetWindow must run before each show to re-arm the window.
        /// </summary>
        private bool _collected;
        private int _levelsGained;
        private int _reward;

        public override IEnumerable<UisWidget> EnabledWidgets =>
            new UisWidget[] {UisManager.Get<ToolbarWidget>(), UisManager.Get<ToolbarCurrencyWidget>()};

        /// <summary>
        /// Until the reward is taken, every back request, including the device back button, is
        /// dropped and the window stays open.
        /// </summary>
        public override void OnBack(BackPressType btn)
        {
            if (!_collected) return;
            base.OnBack(btn);
        }

        public override void OnAwake()
        {
            _collectReward.onClick.AddListener(CallCollectReward);
            base.OnAwake();
        }


        protected override void DoBeforeShow()
        {
            base.DoBeforeShow();
            // Blocked here and released in DoAfterHide, so the toolbars cannot be used while the
            // reward is pending.
            UisManager.Get<ToolbarWidget>().BlockToolbarInput(true);
            UisManager.Get<ToolbarCurrencyWidget>().BlockToolbarInput(true);
            AudioManager.PlaySound(AudioManager.Sounds.WindowLevelUp);
        }

        protected override void DoAfterHide()
        {
            base.DoAfterHide();
            UisManager.Get<ToolbarWidget>().BlockToolbarInput(false);
            UisManager.Get<ToolbarCurrencyWidget>().BlockToolbarInput(false);
        }

        #region Bindable properties

        [BindableProperty]
        public int Bind_RewardValue
        {
            get { return _reward; }
        }

        #endregion

        public void ResetWindow(int prevLevel, int curLevel)
        {
            _collected = false;
            // Example: prevLevel 3 and curLevel 5 give 2 levels gained, so the reward is twice
            // LevelUpRewardCur2.
            _levelsGained = curLevel - prevLevel;
            _reward = _levelsGained * GameConfig.Instance.Server.Game.LevelUpRewardCur2;
        }

        private void CallCollectReward()
        {
            // Must be set before the OnBack call below, or OnBack would return early and the
            // window would not close.
            _collected = true;
            AudioManager.PlayButtonClick();
            // The last argument adds the gap between MaxFuel and the current fuel, so the player
            // ends with a full tank along with the currency2 reward.
            GameConfig.Instance.UpdateInventory(0, 0, Bind_RewardValue,
                PlayerProfile.CfgInventory.MaxFuel - GameConfig.Instance.Bind_Fuel);
            Progress.ReportProgress(new LevelUp(0, Bind_RewardValue));
            GameConfig.SaveProfile();
            OnBack(BackPressType.CloseButton);
        }
    }
}
