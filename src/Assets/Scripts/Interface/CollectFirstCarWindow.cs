/*
 * A modal window that grants the first car. Back presses are ignored and both toolbars are blocked
 * until the collect button is pressed. That handler unlocks the car, makes it the picked car with
 * Time Attack stage 1 level 1 as the last pick, reports the unlock, saves the profile, loads the
 * car in the garage and closes the window.
 */
namespace CarParkingGame.Interface
{
    using Game;
    using UiSolution.Interface;
    using UnityEngine;
    using UnityEngine.UI;

    public class CollectFirstCarWindow : UisWindowMove
    {
        [SerializeField] private int _firstCarId;
        [SerializeField] private Image _car;

        [SerializeField] private Button _unlockCar;

        private bool _unlocked;

        public override System.Collections.Generic.IEnumerable<UisWidget> EnabledWidgets
        {
            get
            {
                yield return UisManager.Get<ToolbarWidget>();
                yield return UisManager.Get<ToolbarCurrencyWidget>();
            }
        }

        /// <summary>
        /// Until the car is collected this ignores every back request, so the window can only close
        /// through its own button.
        /// </summary>
        public override void OnBack(BackPressType btn)
        {
            if (!_unlocked)
            {
                return;
            }
            base.OnBack(btn);
        }

        public override void OnAwake()
        {
            _unlockCar.onClick.AddListener(CallCollectReward);
            // The thumbnail path is built from the id, so id 3 loads "CarThumbnails/CarThumb_3".
            _car.sprite = Resources.Load<Sprite>("CarThumbnails/CarThumb_" + _firstCarId);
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
            // Releases the toolbar input that DoBeforeShow blocked.
            UisManager.Get<ToolbarWidget>().BlockToolbarInput(false);
            UisManager.Get<ToolbarCurrencyWidget>().BlockToolbarInput(false);
        }

        private void CallCollectReward()
        {
            // This must be set before the OnBack call at the end; otherwise the guard in OnBack
            // would keep the window open.
            _unlocked = true;
            Game.AudioManager.PlayButtonClick();
            GameConfig.Instance.UnlockCar(_firstCarId);
            GameConfig.Instance.Profile.Variables.PickedCarId = (byte)_firstCarId;
            GameConfig.Instance.Profile.Variables.LastPickedGameMode = (byte)GameManager.GameModeType.TimeAttack;
            GameConfig.Instance.Profile.Variables.LastPickedStage = 1;
            GameConfig.Instance.Profile.Variables.LastPickedLevel = 1;
            GameProgress.Progress.ReportProgress(new GameProgress.UnlockCar(0,0,_firstCarId));
            // The profile is saved only after every profile field above has been set.
            GameConfig.SaveProfile();
            UisManager.Get<GarageScreen>().LoadCar(_firstCarId);
            OnBack(BackPressType.CloseButton);
        }
    }
}
