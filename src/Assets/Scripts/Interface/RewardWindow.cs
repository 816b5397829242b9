/*
 * Shows 3D reward boxes that the player taps to collect a currency2 reward. Update casts a ray
 * from the first touch through the reward camera, and a hit on the reward layer collects the
 * reward. Collecting adds the server-set gold amount, saves, and closes the window. Until then,
 * back presses are ignored and the toolbar input stays blocked. The boxes and their rotation
 * animations are switched on after the show transition and off before the hide.
 */
using System.Collections;
using System.Collections.Generic;
using CarParkingGame.Game;
using CarParkingGame.Game.GameProgress;
using CarParkingGame.UiSolution.Binding;
using CarParkingGame.UiSolution.Interface;
using UnityEngine;
using UnityEngine.UI;

namespace CarParkingGame.Interface
{
    public class RewardWindow : UisWindowMove
    {
        [SerializeField]
        private Camera _rewardCamera;

        [SerializeField]
        private LayerMask _rewardLayer;

        [SerializeField]
        private GameObject _rewardMasterObject;

        [SerializeField]
        private GameObject[] _rewardBoxes;

        [SerializeField]
        private Animator[] _rewardAnimators;

        /// <summary>
        /// Stops Update from collecting again after the first hit and lets OnBack close the window;
        /// ResetWindow clears it.
        /// </summary>
        private bool _collected;
        private bool _levelUp;
        private RaycastHit _hit;
        
        public override IEnumerable<UisWidget> EnabledWidgets =>
            new UisWidget[] {UisManager.Get<ToolbarWidget>(), UisManager.Get<ToolbarCurrencyWidget>()};

        private void Update()
        {
            // Once collected, touches are ignored, so a second tap cannot grant the reward again.
            if (_collected) return;

            // Only the first touch, and only in the frame it begins, can trigger a collect.
            if (Input.touchCount > 0 && Input.touches[0].phase == TouchPhase.Began)
            {
                Ray touchRay = _rewardCamera.ScreenPointToRay(Input.touches[0].position);
                // The ray reaches 5 units and only hits colliders on _rewardLayer.
                if (Physics.Raycast(touchRay, out _hit, 5, _rewardLayer))
                {
                    Debug.Log(_hit.collider.name);
                    CallCollectReward();
                }
            }
        }

        public override void OnAwake()
        {
            base.OnAwake();
            // Boxes start hidden and appear only after the first show transition.
            EnableBoxes(false);
        }

        public override void OnBack(BackPressType btn)
        {
            if (!_collected) return;
            base.OnBack(btn);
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

        protected override void DoAfterShow()
        {
            base.DoAfterShow();
            // Enabled after the slide-in so the boxes and their animations do not appear while the
            // window is moving.
            EnableBoxes(true);
        }

        protected override void DoBeforeHide()
        {
            base.DoBeforeHide();
            EnableBoxes(false);
        }

        private void EnableBoxes(bool active)
        {
            _rewardMasterObject.SetActive(active);
            // _rewardAnimators is indexed in parallel with _rewardBoxes, so it needs at least as
            // many entries.
            for(var i = 0; i < _rewardBoxes.Length; ++i)
            {
                _rewardBoxes[i].SetActive(active);
                if (active)
                {
                    // boxId starts at 1, so the first box gets 1 and the third gets 3.
                    _rewardAnimators[i].SetInteger("boxId", i + 1);
                    _rewardAnimators[i].SetTrigger("triggerRotate");
                }
            }
        }

        /// <summary>
        /// Must be called before each show to re-arm collection.
        /// </summary>
        public void ResetWindow(bool levelUp)
        {
            _collected = false;
            _levelUp = levelUp;
        }

        public void CallCollectReward()
        {
            // Set before OnBack below, since OnBack does nothing while this is false.
            _collected = true;
            // The third argument is currency2, so the reward is the server's FreeGoldAmount with
            // no fuel added.
            GameConfig.Instance.UpdateInventory(0, 0, GameConfig.Instance.Server.Ads.FreeGoldAmount, 0);
            GameConfig.SaveProfile();
            OnBack(BackPressType.CloseButton);
        }
    }
}
