/*
 * Lets the player refill fuel in three ways: paying currency2 to fill the tank, watching a
 * rewarded video for free fuel, or using developer buttons that add one point. Button states come
 * from one handler. It runs on every fuel change while the component is enabled, and once more
 * before each show. When the free-gas button is off because no video is available, a coroutine
 * polls every half second and shows a refresh indicator until a video is ready or the tank is
 * full. The paid refill goes through the confirm or short-on-money windows, whose callbacks carry
 * out the purchase.
 */
using System;
using System.Collections;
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
    /// <summary>
    /// Refuel window
    /// </summary>
    public class RefuelWindow : UisWindowMove
    {
        #region Fields

        [SerializeField]
        private Button _fillTank;

        [SerializeField]
        private Button _freeGas;

        [SerializeField]
        private Button _wait;

        [SerializeField]
        private Button _ready;

        [SerializeField]
        private GameObject _freeGasRefresh;

        /// <summary>
        /// Cached and reused by the polling loop instead of creating a new wait object every half
        /// second.
        /// </summary>
        private WaitForSeconds _halfSecondWait = new WaitForSeconds(0.5f);

	    public GameObject DevTankOnePanel;

        #endregion

        #region Properties

        public override IEnumerable<UisWidget> EnabledWidgets =>
            new UisWidget[]
                {UisManager.Get<ToolbarWidget>(), UisManager.Get<ToolbarCurrencyWidget>(), UisManager.Get<ToolbarGoBackWidget>()};

        /// <summary>
        /// Get owned currency1
        /// </summary>
        private ulong OwnedCurrency1 => GameConfig.Instance.Profile.Inventory.Currency1ReadOnly;

        /// <summary>
        /// Get owned currency2
        /// </summary>
        private ulong OwnedCurrency2 => GameConfig.Instance.Profile.Inventory.Currency2ReadOnly;

        private bool IsVideoAdAvailable =>
            AdsManager.Instance.IsRewardedVideoAvailable(AdsManager.VideoZoneType.Refuel);

        #endregion

        #region Bindable properties

        /// <summary>
        /// Get fill tank cost
        /// </summary>
        [BindableProperty]
        public int Bind_FillTank_Cost => GameConfig.Instance.Server.Fuel.FuelCur2Cost;

        #endregion

        #region Lifecycle

        /// <summary>
        /// Component is enabled
        /// </summary>
        private void OnEnable()
        {
            // Subscribed only while enabled, so a disabled window does not react to fuel changes.
            GameConfig.FuelChanged += GameConfigOnFuelChanged;
        }

        /// <summary>
        /// Component is disabled
        /// </summary>
        private void OnDisable()
        {
            GameConfig.FuelChanged -= GameConfigOnFuelChanged;
        }

        /// <summary>
        /// Window is awaked
        /// </summary>
        public override void OnAwake()
        {
            _fillTank.onClick.AddListener(CallFillTank);
            _freeGas.onClick.AddListener(CallGetFreeGas);
            _wait.onClick.AddListener(CallGoBack);
            _ready.onClick.AddListener(CallGoBack);

            // The click sound is added as a second listener on each button, after the action
            // listener.
            _fillTank.onClick.AddListener(AudioManager.PlayButtonClick);
            _freeGas.onClick.AddListener(AudioManager.PlayButtonClick);
            _wait.onClick.AddListener(AudioManager.PlayButtonClick);
            _ready.onClick.AddListener(AudioManager.PlayButtonClick);

            base.OnAwake();
        }

        /// <summary>
        /// Before window is shown
        /// </summary>
        protected override void DoBeforeShow()
        {
            base.DoBeforeShow();
            _freeGasRefresh.SetActive(false);
	        // Applies the current fuel to the buttons directly, because the event only covers
	        // changes made after this point.
	        GameConfigOnFuelChanged(GameConfig.Instance.Profile.Inventory.FuelReadOnly);
        }

        /// <summary>
        /// After window is shown
        /// </summary>
        protected override void DoAfterShow()
        {
            base.DoAfterShow();

            // Starts polling only when the button is off because no video is available, not
            // because the tank is already full.
            if (!IsVideoAdAvailable && !_freeGas.interactable)
            {
                // Started by name so DoBeforeHide and the ad callback can refer to the same
                // routine by that name.
                StartCoroutine("CheckOnVideoAvailability");
            }
        }

        /// <summary>
        /// Before window is hidden
        /// </summary>
        protected override void DoBeforeHide()
        {
            base.DoBeforeHide();

            // Stops polling when the window leaves, so the loop does not keep running while the
            // window is hidden.
            StopCoroutine("CheckOnVideoAvailability");
        }

        #endregion
        
        #region Logic

        /// <summary>
        /// GameConfig event: fuel changed
        /// </summary>
        private void GameConfigOnFuelChanged(int fuelPoints)
        {
            // With MaxFuel 10 and fuel 7, fill and wait are enabled and ready is hidden. At fuel
            // 10, fill is disabled and only ready is shown.
            _fillTank.interactable = PlayerProfile.CfgInventory.MaxFuel > fuelPoints;
            RefreshFreeFuelInteractibility(fuelPoints);

            _wait.gameObject.SetActive(PlayerProfile.CfgInventory.MaxFuel > fuelPoints);
            _ready.gameObject.SetActive(PlayerProfile.CfgInventory.MaxFuel == fuelPoints);
        }

        /// <summary>
        /// Call go back
        /// </summary>
        private void CallGoBack()
        {
            OnBack(BackPressType.Other);
        }

        /// <summary>
        /// Call fill tank
        /// </summary>
        private void CallFillTank()
        {
            if (OwnedCurrency2 < (ulong) Bind_FillTank_Cost)
            {
                // Not enough currency2: the short-on-money window opens with no purchase callback.
                UisManager.Get<ShortOnMoneyWindow>().Prepare(0, Bind_FillTank_Cost, null);
                UisManager.Show<ShortOnMoneyWindow>();
            }
            else
            {
                // FillTankBuy runs only if the player confirms the payment.
                UisManager.Get<ConfirmPaymentWindow>().Prepare(0, Bind_FillTank_Cost, FillTankBuy);
                UisManager.Show<ConfirmPaymentWindow>();
            }
        }

        /// <summary>
        /// Call get free gas
        /// </summary>
        private void CallGetFreeGas()
        {
            // Disabled right away so repeated taps cannot start a second video while one is
            // playing.
            _freeGas.interactable = false;

            AdsManager.Instance.ShowRewardedVideo(b =>
            {
                if (b)
                {
                    // The grant is clamped so the tank does not go past MaxFuel. For example,
                    // FreeRefuelAmount 30 with MaxFuel 10 and fuel 6 grants 4.
                    int amount = Mathf.Clamp(GameConfig.Instance.Server.Fuel.FreeRefuelAmount, 1,
                        PlayerProfile.CfgInventory.MaxFuel - GameConfig.Instance.Profile.Inventory.FuelReadOnly);

                    GameConfig.Instance.UpdateInventory(0, 0, 0, amount);
                    Progress.ReportProgress(new Refuel(0, 0, amount));
                    GameConfig.SaveProfile();
                    AnalyticsManager.LogEvent(AnalyticsManager.CategoryAds, "Video", "Refuel", 1);
                }

                // Runs whether or not the video was watched, so the button reflects the new fuel
                // level and the current ad availability.
                RefreshFreeFuelInteractibility(GameConfig.Instance.Profile.Inventory.FuelReadOnly);
                
	            if (!IsVideoAdAvailable && !_freeGas.interactable)
	            {
		            StartCoroutine("CheckOnVideoAvailability");
	            }
            }, AdsManager.VideoZoneType.Refuel);
        }

        /// <summary>
        /// Buy fill tank
        /// </summary>
        private void FillTankBuy()
        {
            // Checked again because the balance may have changed between opening the confirm
            // window and confirming.
            if (GameConfig.Instance.Profile.Inventory.Currency2ReadOnly >= (ulong) Bind_FillTank_Cost)
            {
                // Example: with MaxFuel 10 and fuel 3, the purchase adds 7 fuel for the flat
                // Bind_FillTank_Cost.
                var fuel = PlayerProfile.CfgInventory.MaxFuel - GameConfig.Instance.Bind_Fuel;
                GameConfig.Instance.UpdateInventory(0, 0, -Bind_FillTank_Cost, fuel);
                Progress.ReportProgress(new Refuel(0, Bind_FillTank_Cost, fuel));
                GameConfig.SaveProfile();
            }
        }

        /// <summary>
        /// Ad video: wait unit it is available
        /// </summary>
        private IEnumerator CheckOnVideoAvailability()
        {
            _freeGasRefresh.SetActive(true);
			// Ends only through the yield break below; DoBeforeHide can also stop it.
			while (true)
            {
                yield return _halfSecondWait;
				// A full tank ends polling too, because free gas stays disabled then whatever the
				// ad state.
				if (IsVideoAdAvailable || GameConfig.Instance.Profile.Inventory.FuelReadOnly == PlayerProfile.CfgInventory.MaxFuel)
				{
					RefreshFreeFuelInteractibility(GameConfig.Instance.Profile.Inventory.FuelReadOnly);
					_freeGasRefresh.SetActive(false);
					yield break;
				}
            }
        }

        /// <summary>
        /// Refresh free fuel interactibility
        /// </summary>
        private void RefreshFreeFuelInteractibility(int fuelPoints)
        {
            // Free gas needs both room in the tank and a loaded rewarded video.
            _freeGas.interactable = PlayerProfile.CfgInventory.MaxFuel > fuelPoints && IsVideoAdAvailable;
        }

        /// <summary>
        /// DEV: minus one point of fuel
        /// </summary>
        public void DevMinusFuel(int minus)
        {
            // Clamped to the current fuel so fuel cannot go below zero; fuel 2 with minus 5
            // removes 2.
            minus = Mathf.Min(minus, GameConfig.Instance.Profile.Inventory.FuelReadOnly);
            if (GameConfig.Instance.Profile.Inventory.FuelReadOnly >= minus)
                GameConfig.Instance.UpdateInventory(0, 0, 0, -minus);
        }

	    public void DevFillOneWithMoney()
	    {
		    // One fuel point costs 40 currency1 here, or 2 currency2 in DevFillOneWithCoins.
		    if (OwnedCurrency1 < 40)
		    {
			    UisManager.Get<ShortOnMoneyWindow>().Prepare(40, 2, TankOneCurrency2Buy);
			    UisManager.Show<ShortOnMoneyWindow>();
		    }
		    else
		    {
			    UisManager.Get<ConfirmPaymentWindow>().Prepare(40, 0, TankOneCurrency1Buy);
			    UisManager.Show<ConfirmPaymentWindow>();
		    }
	    }

	    public void DevFillOneWithCoins()
	    {
		    if (OwnedCurrency2 < 2)
		    {
			    UisManager.Get<ShortOnMoneyWindow>().Prepare(0, 2, TankOneCurrency2Buy);
			    UisManager.Show<ShortOnMoneyWindow>();
		    }
		    else
		    {
			    UisManager.Get<ConfirmPaymentWindow>().Prepare(0, 2, TankOneCurrency2Buy);
			    UisManager.Show<ConfirmPaymentWindow>();
		    }
	    }

	    private void TankOneCurrency1Buy()
	    {
		    var newCost = 40;
			var newFuel = 1;
			// The currency1 cost goes in the second argument and the fuel in the fourth, matching
			// the other UpdateInventory calls here.
			GameConfig.Instance.UpdateInventory(0, -newCost, 0, newFuel);
		}

	    private void TankOneCurrency2Buy()
	    {
		    var newCost = 2;
		    var newFuel = 1;
		    GameConfig.Instance.UpdateInventory(0, 0, -newCost, newFuel);
	    }

        #endregion
    }
}
