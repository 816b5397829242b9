/*
 * Sells in-app products through Unity Purchasing and turns confirmed purchases into in-game
 * rewards. Start registers fourteen consumable products, all mapped to Google Play IDs, and waits
 * for the asynchronous OnInitialized callback, which stores the controller and a receipt validator
 * and caches each product's localized price. ActionBuy starts one purchase at a time and blocks UI
 * input until ProcessPurchase or OnPurchaseFailed clears the flags. ProcessPurchase validates
 * receipts on device platforms and then calls ProductBought, which grants the configured currency
 * amount or hands starter packs to their window. The bindable properties expose pack amounts and
 * price strings to the UI.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using CarParkingGame.UiSolution.Binding;
using CarParkingGame.UiSolution.Interface;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Security;
using UnityEngine.UI;
using CarParkingGame.Game.GameProgress;
using CarParkingGame.Interface;

namespace CarParkingGame.Game {
    /// <summary>
    /// Acts both as a UI binding model and as the store listener Unity Purchasing calls back into,
    /// so its callbacks run against the static store state shared below.
    /// </summary>
    public class StoreManager : BindableModel, IStoreListener
    {
        /// <summary>
        /// Set in Awake to the latest instance, so it points at whichever StoreManager woke last.
        /// </summary>
        public static StoreManager Instance { get; private set; }
        public static event EventHandler OnSuccessfullyInitialized;
        /// <summary>
        /// Static, so a StoreManager created after a scene reload finds it already set in Start and
        /// skips initializing again.
        /// </summary>
        private static IStoreController          _storeController;          // The Unity Purchasing system.
        private static IExtensionProvider        _storeExtensionProvider;  // The store-specific Purchasing subsystems.
        private static CrossPlatformValidator    _validator;
        /// <summary>
        /// True from InitiatePurchase until ProcessPurchase or OnPurchaseFailed finishes, and makes
        /// ActionBuy refuse a second purchase meanwhile.
        /// </summary>
        private bool _processingPurchase;

        /// <summary>
        /// ActionBuy casts its int argument to this enum, and each name's ToString is also the
        /// product ID registered with the store, so the UI passes 21 to buy currency2_iap1.
        /// </summary>
        public enum IapCodes { currency1_iap1 = 11, currency1_iap2 = 12, currency1_iap3 = 13, currency1_iap4 = 14, currency1_iap5 = 15, currency1_iap6 = 16, currency2_iap1 = 21, currency2_iap2 = 22, currency2_iap3 = 23, currency2_iap4 = 24, currency2_iap5 = 25, currency2_iap6 = 26, sp_basic = 30, sp_testedcar = 31 }

        #region BINDED_PROPERTIES

        /// <summary>
        /// Each amount property is read fresh from the server config on every get, so ProductBought
        /// grants whatever value the config holds at the moment the purchase is processed.
        /// </summary>
        [BindableProperty] public int Bind_Cur1_Iap1 { get { return GameConfig.Instance.Server.Iaps.Iap11; } }
        [BindableProperty] public int Bind_Cur1_Iap2 { get { return GameConfig.Instance.Server.Iaps.Iap12; } }
        [BindableProperty] public int Bind_Cur1_Iap3 { get { return GameConfig.Instance.Server.Iaps.Iap13; } }
        [BindableProperty] public int Bind_Cur1_Iap4 { get { return GameConfig.Instance.Server.Iaps.Iap14; } }
        [BindableProperty] public int Bind_Cur1_Iap5 { get { return GameConfig.Instance.Server.Iaps.Iap15; } }
        [BindableProperty] public int Bind_Cur1_Iap6 { get { return GameConfig.Instance.Server.Iaps.Iap16; } }
        [BindableProperty] public int Bind_Cur2_Iap1 { get { return GameConfig.Instance.Server.Iaps.Iap21; } }
        [BindableProperty] public int Bind_Cur2_Iap2 { get { return GameConfig.Instance.Server.Iaps.Iap22; } }
        [BindableProperty] public int Bind_Cur2_Iap3 { get { return GameConfig.Instance.Server.Iaps.Iap23; } }
        [BindableProperty] public int Bind_Cur2_Iap4 { get { return GameConfig.Instance.Server.Iaps.Iap24; } }
        [BindableProperty] public int Bind_Cur2_Iap5 { get { return GameConfig.Instance.Server.Iaps.Iap25; } }
        [BindableProperty] public int Bind_Cur2_Iap6 { get { return GameConfig.Instance.Server.Iaps.Iap26; } }
  
        /// <summary>
        /// Filled only in OnInitialized, keyed by the enum value parsed from each product's
        /// definition ID; stays empty if initialization fails, which makes every cost property show
        /// NoPrice.
        /// </summary>
        static Dictionary<IapCodes, string> _iapPrices = new Dictionary<IapCodes, string>();
        /// <summary>
        /// Holds the numeric localized price for GetIapPriceValue, filled in the same loop as the
        /// display strings.
        /// </summary>
        static Dictionary<IapCodes, decimal> _iapPricesVal = new Dictionary<IapCodes, decimal>();
        /// <summary>
        /// Placeholder price text shown while a product has no cached price, for example before the
        /// store has finished initializing.
        /// </summary>
        private const string NoPrice = "---,--";

        #region COST_PROPERTIES

        /// <summary>
        /// Every cost property follows the same pattern: the cached localized price string for its
        /// product, or NoPrice when none is cached.
        /// </summary>
        [BindableProperty]
        public string Bind_Cur1_Iap1_Cost 
        {
            get
            {
                return _iapPrices.ContainsKey(IapCodes.currency1_iap1) ? _iapPrices[IapCodes.currency1_iap1] : NoPrice;
            }
        }

        [BindableProperty]
        public string Bind_Cur1_Iap2_Cost
        {
            get
            {
                return _iapPrices.ContainsKey(IapCodes.currency1_iap2) ? _iapPrices[IapCodes.currency1_iap2] : NoPrice;
            }
        }

        [BindableProperty]
        public string Bind_Cur1_Iap3_Cost
        {
            get
            {
                return _iapPrices.ContainsKey(IapCodes.currency1_iap3) ? _iapPrices[IapCodes.currency1_iap3] : NoPrice;
            }
        }

        [BindableProperty]
        public string Bind_Cur1_Iap4_Cost
        {
            get
            {
                return _iapPrices.ContainsKey(IapCodes.currency1_iap4) ? _iapPrices[IapCodes.currency1_iap4] : NoPrice;
            }
        }

        [BindableProperty]
        public string Bind_Cur1_Iap5_Cost
        {
            get
            {
                return _iapPrices.ContainsKey(IapCodes.currency1_iap5) ? _iapPrices[IapCodes.currency1_iap5] : NoPrice;
            }
        }

        [BindableProperty]
        public string Bind_Cur1_Iap6_Cost
        {
            get
            {
                return _iapPrices.ContainsKey(IapCodes.currency1_iap6) ? _iapPrices[IapCodes.currency1_iap6] : NoPrice;
            }
        }

        [BindableProperty]
        public string Bind_Cur2_Iap1_Cost
        {
            get
            {
                return _iapPrices.ContainsKey(IapCodes.currency2_iap1) ? _iapPrices[IapCodes.currency2_iap1] : NoPrice;
            }
        }

        [BindableProperty]
        public string Bind_Cur2_Iap2_Cost
        {
            get
            {
                return _iapPrices.ContainsKey(IapCodes.currency2_iap2) ? _iapPrices[IapCodes.currency2_iap2] : NoPrice;
            }
        }

        [BindableProperty]
        public string Bind_Cur2_Iap3_Cost
        {
            get
            {
                return _iapPrices.ContainsKey(IapCodes.currency2_iap3) ? _iapPrices[IapCodes.currency2_iap3] : NoPrice;
            }
        }

        [BindableProperty]
        public string Bind_Cur2_Iap4_Cost
        {
            get
            {
                return _iapPrices.ContainsKey(IapCodes.currency2_iap4) ? _iapPrices[IapCodes.currency2_iap4] : NoPrice;
            }
        }

        [BindableProperty]
        public string Bind_Cur2_Iap5_Cost
        {
            get
            {
                return _iapPrices.ContainsKey(IapCodes.currency2_iap5) ? _iapPrices[IapCodes.currency2_iap5] : NoPrice;
            }
        }

        [BindableProperty]
        public string Bind_Cur2_Iap6_Cost
        {
            get
            {
                return _iapPrices.ContainsKey(IapCodes.currency2_iap6) ? _iapPrices[IapCodes.currency2_iap6] : NoPrice;
            }
        }

        [BindableProperty]
        public string Bind_Sp_Basic_Cost
        {
            get
            {
                return _iapPrices.ContainsKey(IapCodes.sp_basic) ? _iapPrices[IapCodes.sp_basic] : NoPrice;
            }
        }

        [BindableProperty]
        public string Bind_Sp_TestedCar_Cost
        {
            get
            {
                return _iapPrices.ContainsKey(IapCodes.sp_testedcar) ? _iapPrices[IapCodes.sp_testedcar] : NoPrice;
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// Runs before Start, so Instance is already set by the time initialization begins.
        /// </summary>
        private void Awake()
        {
            Instance = this;
        }

        void Start()
        {
            // If we haven't set up the Unity Purchasing reference
            if (_storeController == null)
            {
                // Only the first StoreManager to start triggers initialization;
                // InitializePurchasing also returns early if both store references are already
                // set.
                InitializePurchasing();
            }
        }

        /// <summary>
        /// Enum.Parse throws for a name that is not an IapCodes member, so only exact enum names
        /// such as "sp_basic" are accepted.
        /// </summary>
        public decimal? GetIapPriceValue(string iapCode)
        {
            return GetIapPriceValue((IapCodes) Enum.Parse(typeof(IapCodes), iapCode));
        }

        public decimal? GetIapPriceValue(IapCodes iapCode)
        {
            // Returns null until OnInitialized has cached prices, or for a product the store
            // returned no entry for.
            if (_iapPricesVal.ContainsKey(iapCode)) return _iapPricesVal[iapCode];
            return null;
        }

        // ------------------------------------
        // Init
        // ------------------------------------

        public bool IsInitialized()
        {
            // Both references are assigned together in OnInitialized, so this stays false until
            // that callback has run.
            return _storeController != null && _storeExtensionProvider != null;
        }

        #region INIT

        /// <summary>
        /// Builds the product catalogue and hands it to Unity Purchasing; the result arrives later
        /// in OnInitialized or OnInitializeFailed, so nothing here can be bought until then.
        /// </summary>
        void InitializePurchasing()
        {
            // If we have already connected to Purchasing ...
            if (IsInitialized())
            {
                return;
            }

            // Create a builder, first passing in a suite of Unity provided stores.
            var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

            // The product ID is the enum name, and the store-specific ID is given only for Google
            // Play; ProcessPurchase maps the store ID back through WithStoreSpecificID and parses
            // the enum name.
            builder.AddProduct(IapCodes.currency1_iap1.ToString(), ProductType.Consumable, new IDs() { { "rcps16.cur1.iap1", GooglePlay.Name } });
            builder.AddProduct(IapCodes.currency1_iap2.ToString(), ProductType.Consumable, new IDs() { { "rcps16.cur1.iap2", GooglePlay.Name } });
            builder.AddProduct(IapCodes.currency1_iap3.ToString(), ProductType.Consumable, new IDs() { { "rcps16.cur1.iap3", GooglePlay.Name } });
            builder.AddProduct(IapCodes.currency1_iap4.ToString(), ProductType.Consumable, new IDs() { { "rcps16.cur1.iap4", GooglePlay.Name } });
            builder.AddProduct(IapCodes.currency1_iap5.ToString(), ProductType.Consumable, new IDs() { { "rcps16.cur1.iap5", GooglePlay.Name } });
            builder.AddProduct(IapCodes.currency1_iap6.ToString(), ProductType.Consumable, new IDs() { { "rcps16.cur1.iap6", GooglePlay.Name } });

            builder.AddProduct(IapCodes.currency2_iap1.ToString(), ProductType.Consumable, new IDs() { { "rcps16.cur2.iap1", GooglePlay.Name } });
            builder.AddProduct(IapCodes.currency2_iap2.ToString(), ProductType.Consumable, new IDs() { { "rcps16.cur2.iap2", GooglePlay.Name } });
            builder.AddProduct(IapCodes.currency2_iap3.ToString(), ProductType.Consumable, new IDs() { { "rcps16.cur2.iap3", GooglePlay.Name } });
            builder.AddProduct(IapCodes.currency2_iap4.ToString(), ProductType.Consumable, new IDs() { { "rcps16.cur2.iap4", GooglePlay.Name } });
            builder.AddProduct(IapCodes.currency2_iap5.ToString(), ProductType.Consumable, new IDs() { { "rcps16.cur2.iap5", GooglePlay.Name } });
            builder.AddProduct(IapCodes.currency2_iap6.ToString(), ProductType.Consumable, new IDs() { { "rcps16.cur2.iap6", GooglePlay.Name } });

            builder.AddProduct(IapCodes.sp_basic.ToString(), ProductType.Consumable, new IDs() { { "rcps16.sp.basic", GooglePlay.Name} });
            builder.AddProduct(IapCodes.sp_testedcar.ToString(), ProductType.Consumable, new IDs() { { "rcps16.sp.testedcar", GooglePlay.Name } });

            // Kick off the remainder of the set-up with an asynchrounous call, passing the configuration 
            // and this class' instance. Expect a response either in OnInitialized or OnInitializeFailed.
            UnityPurchasing.Initialize(this, builder);
        }

        /// <summary>
        /// Only Apple platforms run a restore; restored transactions arrive through ProcessPurchase
        /// like new purchases, and elsewhere this only logs in debug builds.
        /// </summary>
        public void RestorePurchases()
        {
            // If Purchasing has not yet been set up ...
            if (!IsInitialized())
            {
                if (UnityEngine.Debug.isDebugBuild) UnityEngine.Debug.Log("RestorePurchases FAIL. Not initialized.");
                return;
            }

            // If we are running on an Apple device ... 
            if (Application.platform == RuntimePlatform.IPhonePlayer ||
                Application.platform == RuntimePlatform.OSXPlayer)
            {
                // ... begin restoring purchases
                if (UnityEngine.Debug.isDebugBuild) UnityEngine.Debug.Log("RestorePurchases started ...");

                // Fetch the Apple store-specific subsystem.
                var apple = _storeExtensionProvider.GetExtension<IAppleExtensions>();
                // Begin the asynchronous process of restoring purchases. Expect a confirmation response in 
                // the Action<bool> below, and ProcessPurchase if there are previously purchased products to restore.
                apple.RestoreTransactions((result) => {
                    // The first phase of restoration. If no more responses are received on ProcessPurchase then 
                    // no purchases are available to be restored.
                    if (UnityEngine.Debug.isDebugBuild) UnityEngine.Debug.Log("RestorePurchases continuing: " + result +
                        ". If no further messages, no purchases available to restore.");
                });
            }
            // Otherwise ...
            else
            {
                if (UnityEngine.Debug.isDebugBuild) UnityEngine.Debug.Log("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
            }
        }


        #endregion


        #region BUY

        /// <summary>
        /// Guards against a purchase already in progress or an uninitialized store, playing the
        /// error click in both cases, and otherwise starts an asynchronous purchase of the product
        /// whose enum value is iap.
        /// </summary>
        public void ActionBuy(int iap)
        {
            if (_processingPurchase)
            {
                AudioManager.PlayButtonClickError();
                if (UnityEngine.Debug.isDebugBuild) UnityEngine.Debug.Log("BuyProductID FAIL. Previous purchase still in progress.");
                return;
            }

            if (!IsInitialized())
            {
                AudioManager.PlayButtonClickError();
                if (UnityEngine.Debug.isDebugBuild) UnityEngine.Debug.Log("BuyProductID FAIL. Not initialized.");
                return;
            }

            AudioManager.PlayButtonClick();

            // An int with no matching enum member becomes its digits as text, which matches no
            // registered product, so the lookup finds nothing and the else branch logs the
            // failure.
            var productName = ((IapCodes)iap).ToString();

            // Fetch the Product reference from Purchasing
            var product = _storeController.products.WithID(productName);

            // If the product exists and is available to purchase ...
            if (product != null && product.availableToPurchase)
            {
                if (UnityEngine.Debug.isDebugBuild) UnityEngine.Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));// ... buy the product. Expect a response either through ProcessPurchase or OnPurchaseFailed asynchronously.

                // Input stays blocked and the busy flag set until a store callback clears them in
                // ProcessPurchase's finally block or in OnPurchaseFailed.
                UisManager.BlockInput = true;
                _processingPurchase = true;

                _storeController.InitiatePurchase(product);
            }
            // Otherwise ...
            else
            {
                // This branch plays the normal click sound, not the error one, and leaves input
                // unblocked.
                if (UnityEngine.Debug.isDebugBuild) UnityEngine.Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
            }
        }


        #region ON_PRODUCT_BOUGHT

        /// <summary>
        /// Grants the reward for one processed purchase and logs an analytics event; called once
        /// per matching receipt, or once directly where no validation runs.
        /// </summary>
        void ProductBought(IapCodes iapCode)
        {
            switch (iapCode)
            {
                case IapCodes.currency1_iap1:
                    // Currency-1 packs pass their configured amount as the second argument and
                    // report it first in BuyCurrency; with Iap11 set to 500, buying currency1_iap1
                    // calls UpdateInventory(0, 500, 0, 0).
                    GameConfig.Instance.UpdateInventory(0, Bind_Cur1_Iap1, 0, 0);
                    Progress.ReportProgress(new BuyCurrency(Bind_Cur1_Iap1, 0));
                    break;
                case IapCodes.currency1_iap2:
                    GameConfig.Instance.UpdateInventory(0, Bind_Cur1_Iap2, 0, 0);
                    Progress.ReportProgress(new BuyCurrency(Bind_Cur1_Iap2, 0));
                    break;
                case IapCodes.currency1_iap3:
                    GameConfig.Instance.UpdateInventory(0, Bind_Cur1_Iap3, 0, 0);
                    Progress.ReportProgress(new BuyCurrency(Bind_Cur1_Iap3, 0));
                    break;
                case IapCodes.currency1_iap4:
                    GameConfig.Instance.UpdateInventory(0, Bind_Cur1_Iap4, 0, 0);
                    Progress.ReportProgress(new BuyCurrency(Bind_Cur1_Iap4, 0));
                    break;
                case IapCodes.currency1_iap5:
                    GameConfig.Instance.UpdateInventory(0, Bind_Cur1_Iap5, 0, 0);
                    Progress.ReportProgress(new BuyCurrency(Bind_Cur1_Iap5, 0));
                    break;
                case IapCodes.currency1_iap6:
                    GameConfig.Instance.UpdateInventory(0, Bind_Cur1_Iap6, 0, 0);
                    Progress.ReportProgress(new BuyCurrency(Bind_Cur1_Iap6, 0));
                    break;

                case IapCodes.currency2_iap1:
                    // Currency-2 packs move the amount to the third argument and to the second
                    // BuyCurrency slot.
                    GameConfig.Instance.UpdateInventory(0, 0, Bind_Cur2_Iap1, 0);
                    Progress.ReportProgress(new BuyCurrency(0, Bind_Cur2_Iap1));
                    break;
                case IapCodes.currency2_iap2:
                    GameConfig.Instance.UpdateInventory(0, 0, Bind_Cur2_Iap2, 0);
                    Progress.ReportProgress(new BuyCurrency(0, Bind_Cur2_Iap2));
                    break;
                case IapCodes.currency2_iap3:
                    GameConfig.Instance.UpdateInventory(0, 0, Bind_Cur2_Iap3, 0);
                    Progress.ReportProgress(new BuyCurrency(0, Bind_Cur2_Iap3));
                    break;
                case IapCodes.currency2_iap4:
                    GameConfig.Instance.UpdateInventory(0, 0, Bind_Cur2_Iap4, 0);
                    Progress.ReportProgress(new BuyCurrency(0, Bind_Cur2_Iap4));
                    break;
                case IapCodes.currency2_iap5:
                    GameConfig.Instance.UpdateInventory(0, 0, Bind_Cur2_Iap5, 0);
                    Progress.ReportProgress(new BuyCurrency(0, Bind_Cur2_Iap5));
                    break;
                case IapCodes.currency2_iap6:
                    GameConfig.Instance.UpdateInventory(0, 0, Bind_Cur2_Iap6, 0);
                    Progress.ReportProgress(new BuyCurrency(0, Bind_Cur2_Iap6));
                    break;

                // Starter packs grant nothing here; StarterPackWindow receives the code and
                // handles the reward itself.
                case IapCodes.sp_basic:
                case IapCodes.sp_testedcar:
                    UisManager.Get<StarterPackWindow>().ProductBought(iapCode);
                    break;
            }

            // Logged for every code that reaches this method, including starter packs.
            AnalyticsManager.LogEvent(AnalyticsManager.CategoryIap, iapCode.ToString(), "Bought", 1L);

            if (UnityEngine.Debug.isDebugBuild) UnityEngine.Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", iapCode));
        }

        #endregion

        #region UNITY_METHODS

        // Unity Purchasing

        public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
        {
            // Purchasing has succeeded initializing. Collect our Purchasing references.
            if (UnityEngine.Debug.isDebugBuild) UnityEngine.Debug.Log("IAP OnInitialized: PASS");

            // Overall Purchasing system, configured with products for this application.
            _storeController = controller;
            // Store specific subsystem, for accessing device-specific store features.
            _storeExtensionProvider = extensions;
            // Built here rather than in Start because receipt validation is only needed once
            // purchases can arrive; it checks receipts against the app's bundle identifier.
            _validator = new CrossPlatformValidator(GooglePlayTangle.Data(), AppleTangle.Data(), Application.identifier);
            // Every product the store returned is parsed back to IapCodes, which works because
            // InitializePurchasing registered each product under its enum name.
            foreach (var product in _storeController.products.all)
            {
                _iapPrices.Add((IapCodes)Enum.Parse(typeof(IapCodes), product.definition.id), product.metadata.localizedPriceString);
                _iapPricesVal.Add((IapCodes)Enum.Parse(typeof(IapCodes), product.definition.id), product.metadata.localizedPrice);
            }
            // Raised after the price caches are filled, so subscribers can read prices and cost
            // properties right away.
            if (OnSuccessfullyInitialized != null) OnSuccessfullyInitialized(this, new EventArgs());
        }


        /// <summary>
        /// No retry is made here, so the store stays uninitialized and ActionBuy and
        /// RestorePurchases refuse to run.
        /// </summary>
        public void OnInitializeFailed(InitializationFailureReason error)
        {
            // Purchasing set-up has not succeeded. Check error for reason. Consider sharing this reason with the user.
            if (UnityEngine.Debug.isDebugBuild) UnityEngine.Debug.Log("IAP OnInitializeFailed InitializationFailureReason:" + error);
        }

        /// <summary>
        /// Called when Unity IAP has a transaction that requires processing. Return whether or not the transaction has been processed.
        /// If Unity IAP receives a PurchaseProcessingResult.Pending response, it will re-send ProcessPurchase for the transaction at
        /// a later time.
        /// </summary>
        public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
        {
            // Any failure below is caught and only logged, and the finally block always releases
            // the input block and the busy flag.
            try
            {
                // Only device platforms validate receipts; on any other platform, such as the
                // editor, the product is granted directly from its definition ID.
                if (Application.platform == RuntimePlatform.Android
                    || Application.platform == RuntimePlatform.IPhonePlayer
                    || Application.platform == RuntimePlatform.OSXPlayer)
                {
                    
                    // Throws IAPSecurityException for a receipt that fails validation, which skips
                    // the loop so nothing is granted.
                    var result = _validator.Validate(args.purchasedProduct.receipt);
                    if (UnityEngine.Debug.isDebugBuild) UnityEngine.Debug.Log("Receipt is valid. Contents:");
                    foreach (IPurchaseReceipt productReceipt in result)
                    {
                        if (UnityEngine.Debug.isDebugBuild) UnityEngine.Debug.Log(productReceipt.productID);
                        if (UnityEngine.Debug.isDebugBuild) UnityEngine.Debug.Log(productReceipt.purchaseDate);
                        if (UnityEngine.Debug.isDebugBuild) UnityEngine.Debug.Log(productReceipt.transactionID);
                        // A receipt carries the store-specific ID, so it is mapped back to the
                        // registered product and its enum name before granting.
                        var prod = _storeController.products.WithStoreSpecificID(productReceipt.productID);
                        var prodId = (IapCodes) Enum.Parse(typeof(IapCodes), prod.definition.id);
                        var google = productReceipt as GooglePlayReceipt;
                        if (google != null)
                        {
                            if (UnityEngine.Debug.isDebugBuild) UnityEngine.Debug.Log(google.purchaseState);
                            // A Google receipt and an Apple receipt each lead to one ProductBought
                            // call, so a receipt with several entries grants once per entry.
                            ProductBought(prodId);
                        }

                        var apple = productReceipt as AppleInAppPurchaseReceipt;
                        if (apple != null)
                        {
                            if (UnityEngine.Debug.isDebugBuild) UnityEngine.Debug.Log(apple.originalTransactionIdentifier);
                            if (UnityEngine.Debug.isDebugBuild) UnityEngine.Debug.Log(apple.subscriptionExpirationDate);
                            if (UnityEngine.Debug.isDebugBuild) UnityEngine.Debug.Log(apple.cancellationDate);
                            if (UnityEngine.Debug.isDebugBuild) UnityEngine.Debug.Log(apple.quantity);
                            ProductBought(prodId);
                        }
                    }
                }
                else
                {
                    // Enum.Parse throws for an unknown ID, which lands in the general catch and
                    // grants nothing.
                    var iapCode = (IapCodes)Enum.Parse(typeof(IapCodes), args.purchasedProduct.definition.id);
                    ProductBought(iapCode);
                }
            }
            catch (IAPSecurityException ex)
            {
                if (UnityEngine.Debug.isDebugBuild) UnityEngine.Debug.LogException(ex);
                if (UnityEngine.Debug.isDebugBuild) UnityEngine.Debug.Log("Invalid receipt, not unlocking content");
            }
            catch (Exception ex)
            {
                if (UnityEngine.Debug.isDebugBuild) UnityEngine.Debug.LogException(ex);
                if (UnityEngine.Debug.isDebugBuild) UnityEngine.Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
            }
            finally
            {
                // Runs on success, on a rejected receipt and on any other exception, including for
                // transactions that did not start from ActionBuy, such as restores.
                UisManager.BlockInput = false;
                _processingPurchase = false;
            }

            // Return a flag indicating whether this product has completely been received, or if the application needs 
            // to be reminded of this purchase at next app launch. Use PurchaseProcessingResult.Pending when still 
            // saving purchased products to the cloud, and when that save is delayed. 
            return PurchaseProcessingResult.Complete;
        }

        /// <summary>
        /// Releases the same input block and busy flag as ProcessPurchase, letting the player try
        /// another purchase.
        /// </summary>
        public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
        {
            UisManager.BlockInput = false;
            _processingPurchase = false;
            // A product purchase attempt did not succeed. Check failureReason for more detail. Consider sharing 
            // this reason with the user to guide their troubleshooting actions.
            if (UnityEngine.Debug.isDebugBuild) UnityEngine.Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
        }

        #endregion
        #endregion

    }
}
