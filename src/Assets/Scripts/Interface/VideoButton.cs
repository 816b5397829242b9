/*
 * Rewarded-video button that grants currency. DoBeforeShow sets the label and reward icon for the
 * configured reward and enables the button only when a Currency-zone video is available. The
 * DoAfterShow and DoBeforeHide steps start and stop a half-second polling coroutine that shows a
 * refresh indicator until a video becomes available. With default behaviour on, enabling wires
 * ActionVideo, which plays the ad and on success logs an event and opens CollectVideoRewardWindow
 * for the reward.
 */
using CarParkingGame.Game;
using CarParkingGame.UiSolution.Binding;
using CarParkingGame.UiSolution.Components;
using CarParkingGame.UiSolution.Interface;
using System.Collections;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;


namespace CarParkingGame.Interface
{
    public class VideoButton : BindableModel
    {
        [SerializeField] private GameObject _goldReward;
        [SerializeField] private GameObject _cashReward;

        [SerializeField] private TextBinder _labelTextBinder;
        [SerializeField] private Button _videoButton;
        [SerializeField] private RectTransform _freeGoldRefresh;

        /// <summary>
        /// When false, the button neither wires ActionVideo on enable nor changes its label or
        /// reward icons, and callers attach their own handler through AddListener.
        /// </summary>
        [SerializeField] private bool _defaultBehaviour;
        [SerializeField] private CollectVideoRewardWindow.RewardType _reward;


        public Button VideoBtn
        {
            get { return _videoButton; }
        }


        /// <summary>
        /// The reward amounts are read from the server ad config on every get, not cached.
        /// </summary>
        [BindableProperty]
        public int Bind_RewardCur1Value
        {
            get
            {
                return GameConfig.Instance.Server.Ads.FreeCashAmount;
            }
        }

        [BindableProperty]
        public int Bind_RewardCur2Value
        {
            get
            {
                return GameConfig.Instance.Server.Ads.FreeGoldAmount;
            }
        }

        [BindableProperty]
        public int Bind_TaGoldValue
        {
            get
            {
                return GameConfig.Instance.Server.Ads.TimeAttackGoldAmount;
            }
        }

        [BindableProperty]
        public int Bind_TaFuelValue
        {
            get
            {
                return GameConfig.Instance.Server.Ads.TimeAttackFuelAmount;
            }
        }


        private void OnEnable()
        {
            if (!_defaultBehaviour)
            {
                return;
            }

            _videoButton.onClick.AddListener(ActionVideo);
        }

        private void OnDisable()
        {
            // This clears every listener, including those added through AddListener, so callers
            // must add theirs again after a re-enable.
            _videoButton.onClick.RemoveAllListeners();
        }

        public void AddListener(UnityAction action)
        {
            _videoButton.onClick.AddListener(action);
        }

        public void DoBeforeShow()
        {
            if (_defaultBehaviour)
            {
                if (_reward == CollectVideoRewardWindow.RewardType.FreeCash)
                {
                    _labelTextBinder.SetTranslationCode("store_free_cash");
                }
                else if (_reward == CollectVideoRewardWindow.RewardType.FreeGold)
                {
                    _labelTextBinder.SetTranslationCode("store_free_gold");
                }

                _cashReward.SetActive(_reward == CollectVideoRewardWindow.RewardType.FreeCash);
                _goldReward.SetActive(_reward == CollectVideoRewardWindow.RewardType.FreeGold);
            }

            // Availability is checked once here; if no video is ready, DoAfterShow starts polling.
            _videoButton.interactable = AdsManager.Instance.IsRewardedVideoAvailable(AdsManager.VideoZoneType.Currency);
            _freeGoldRefresh.gameObject.SetActive(!_videoButton.interactable);
        }

        public void DoAfterShow()
        {
            if (!_videoButton.interactable)
            {
                // The coroutine is started by name so that StopCoroutine with the same string in
                // DoBeforeHide can stop it.
                StartCoroutine("CheckOnVideoAvailability");
            }
        }

        public void DoBeforeHide()
        {
            StopCoroutine("CheckOnVideoAvailability");

            _freeGoldRefresh.gameObject.SetActive(false);
        }

        private void ActionVideo()
        {
            AudioManager.PlayButtonClick();

            // The button is disabled while the ad plays so repeated taps can't request another
            // video; the callback enables it again.
            _videoButton.interactable = false;

            AdsManager.Instance.ShowRewardedVideo((b) =>
            {
                _videoButton.interactable = true;

                // A completed video opens the reward window, reset for this button's reward type;
                // otherwise polling resumes until another video is available.
                if (b)
                {
                    AnalyticsManager.LogEvent(AnalyticsManager.CategoryAds, "Video", _reward.ToString(), 1);

                    UisManager.Get<CollectVideoRewardWindow>().ResetWindow(_reward);
                    UisManager.Show<CollectVideoRewardWindow>();
                }
                else
                {
                    StartCoroutine("CheckOnVideoAvailability");
                }
            }, AdsManager.VideoZoneType.Currency);
        }


        /// <summary>
        /// One static wait object is reused by every instance and loop pass.
        /// </summary>
        private static WaitForSeconds _halfSecondWait = new WaitForSeconds(0.5f);

        /// <summary>
        /// Shows the refresh indicator, then checks every half second, enabling the button and
        /// hiding the indicator once a video is available.
        /// </summary>
        private IEnumerator CheckOnVideoAvailability()
        {
            _freeGoldRefresh.gameObject.SetActive(true);

            while (true)
            {
                yield return _halfSecondWait;

                _videoButton.interactable = AdsManager.Instance.IsRewardedVideoAvailable(AdsManager.VideoZoneType.Currency);

                if (_videoButton.interactable)
                {
                    _freeGoldRefresh.gameObject.SetActive(false);

                    break;
                }
            }
        }
    }
}
