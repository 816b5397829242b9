/*
 * Shows the reward for a watched video ad and grants it. Callers pick the reward through
 * ResetWindow, which shows one of three reward panels and re-arms the back guard. The collect
 * button adds the server-configured amounts to the inventory, reports progress, saves the profile
 * and closes the window. Toolbar input is blocked while the window is shown, and back presses are
 * ignored until the reward is collected.
 */
namespace CarParkingGame.Interface
{
    using Game;
    using UiSolution.Binding;
    using UiSolution.Interface;
    using UnityEngine;
    using UnityEngine.UI;

    public class CollectVideoRewardWindow : UisWindowMove
    {
        public enum RewardType
        {
            FreeGold, FreeCash, GoldAndRefuel
        }

        [SerializeField] private GameObject _goldReward;
        [SerializeField] private GameObject _cashReward;
        [SerializeField] private GameObject _goldFuelReward;

        [SerializeField] private Button _collectReward;

        private bool _collected;
        private RewardType _rewardType;

        public override System.Collections.Generic.IEnumerable<UisWidget> EnabledWidgets
        {
            get
            {
                yield return UisManager.Get<ToolbarWidget>();
                yield return UisManager.Get<ToolbarCurrencyWidget>();
            }
        }

        /// <summary>
        /// Cur1 is the cash amount and Cur2 the gold amount. CallCollectReward passes them in the
        /// second and third UpdateInventory slots respectively.
        /// </summary>
        [BindableProperty]
        public int Bind_RewardCur1Value
        {
            get { return GameConfig.Instance.Server.Ads.FreeCashAmount; }
        }

        [BindableProperty]
        public int Bind_RewardCur2Value
        {
            get { return GameConfig.Instance.Server.Ads.FreeGoldAmount; }
        }

        [BindableProperty]
        public int Bind_TaGoldValue
        {
            get { return GameConfig.Instance.Server.Ads.TimeAttackGoldAmount; }
        }

        [BindableProperty]
        public int Bind_TaFuelValue
        {
            get { return GameConfig.Instance.Server.Ads.TimeAttackFuelAmount; }
        }

        /// <summary>
        /// Back is refused until the reward is collected, so the window cannot be dismissed while
        /// the reward is unclaimed.
        /// </summary>
        public override void OnBack(BackPressType btn)
        {
            if (!_collected)
            {
                return;
            }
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
            UisManager.Get<ToolbarWidget>().BlockToolbarInput(true);
            UisManager.Get<ToolbarCurrencyWidget>().BlockToolbarInput(true);
        }

        protected override void DoAfterHide()
        {
            base.DoAfterHide();
            UisManager.Get<ToolbarWidget>().BlockToolbarInput(false);
            UisManager.Get<ToolbarCurrencyWidget>().BlockToolbarInput(false);
        }

        /// <summary>
        /// Call this before showing the window. It clears the _collected flag left over from a
        /// previous reward; without that, back presses would close the window before anything was
        /// granted.
        /// </summary>
        public void ResetWindow(RewardType rewardType)
        {
            _collected = false;
            _rewardType = rewardType;
            // The three comparisons activate exactly one panel for any enum value.
            _goldReward.SetActive(rewardType == RewardType.FreeGold);
            _cashReward.SetActive(rewardType == RewardType.FreeCash);
            _goldFuelReward.SetActive(rewardType == RewardType.GoldAndRefuel);
        }

        private void CallCollectReward()
        {
            // This is set first so that the closing OnBack at the end passes the guard.
            _collected = true;
            Game.AudioManager.PlayButtonClick();

            switch (_rewardType)
            {
                case RewardType.FreeGold:
                    GameConfig.Instance.UpdateInventory(0, 0, Bind_RewardCur2Value, 0);
                    GameProgress.Progress.ReportProgress(new GameProgress.VideoAd(0, Bind_RewardCur2Value));
                    break;
                case RewardType.FreeCash:
                    GameConfig.Instance.UpdateInventory(0, Bind_RewardCur1Value, 0, 0);
                    GameProgress.Progress.ReportProgress(new GameProgress.VideoAd(Bind_RewardCur1Value, 0));
                    break;
                case RewardType.GoldAndRefuel:
                    // Fuel is capped at the room left below the maximum. For example, an amount of
                    // 30 with a maximum of 100 and a current level of 90 gives min(30, 10) = 10.
                    var fuel = Mathf.Min(Bind_TaFuelValue, Game.Configuration.PlayerProfile.CfgInventory.MaxFuel - GameConfig.Instance.Bind_Fuel);
                    GameConfig.Instance.UpdateInventory(0, 0, Bind_TaGoldValue, fuel);
                    GameProgress.Progress.ReportProgress(new GameProgress.VideoAd(0, Bind_TaGoldValue));
                    // The refuel report uses the same capped amount that was added to the
                    // inventory.
                    GameProgress.Progress.ReportProgress(new GameProgress.Refuel(0, 0, fuel));
                    break;
            }

            GameConfig.SaveProfile();

            OnBack(BackPressType.CloseButton);
        }
    }
}
