/*
 * Shows the offers when the player cannot afford a price. Prepare records the two currency costs
 * and works out how much of each the player lacks. DoBeforeShow then picks at most three options:
 * paying with owned currency 2 through a callback, or buying currency packs whose sizes come from
 * the store at OnAwake. Pack buttons stay disabled and refresh icons stay visible until the store
 * reports initialization. DoAfterHide unblocks the toolbar and clears the Prepare state, so
 * Prepare must be called before every show.
 */
using System;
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
    /// <summary>
    /// Relies on the order of the pack arrays: _getCurrency1[i] sells _currency1Values[i] and
    /// _getCurrency2[i] sells _currency2Values[i], with the largest pack last.
    /// </summary>
    public class ShortOnMoneyWindow : UisWindowMove
    {
        #region variables
        /// <summary>
        /// Option that pays with currency 2 that the player already owns, through
        /// BuyUsingCurrency2.
        /// </summary>
        [SerializeField]
        private GameObject _useCoins;

        [SerializeField]
        private GameObject[] _getCurrency1;
        [SerializeField]
        private GameObject[] _getCurrency2;

        /// <summary>
        /// Needs at least three entries, because DoBeforeShow sets indices 0 to 2 directly.
        /// </summary>
        [SerializeField]
        private GameObject[] _refreshIcons;

        /// <summary>
        /// Buttons of every pack object; used only to enable them once the store is ready, then
        /// dropped.
        /// </summary>
        private List<Button> _buttons;
        /// <summary>
        /// False until the store is initialized; while false, buttons stay disabled and refresh
        /// icons are shown.
        /// </summary>
        private bool _storeInit;


        /// <summary>
        /// Number of options made visible during the current DoBeforeShow; the selection rules cap
        /// it at 3.
        /// </summary>
        private int _displayedCount;
        /// <summary>
        /// Pack sizes read once in OnAwake, so later changes in the store are not picked up.
        /// </summary>
        private int[] _currency1Values;
        private int[] _currency2Values;
        #endregion //  variables


        public override IEnumerable<UisWidget> EnabledWidgets
        {
            get
            {
                yield return UisManager.Get<ToolbarWidget>();
                yield return UisManager.Get<ToolbarCurrencyWidget>();
            }
        }



        #region props
        // Czy okno wyświetlono z właściwego wywołania (Prepare)
        protected bool ProperCall
        {
            get;
            set;
        }
        
        /// <summary>
        /// Cost minus owned currency 1, or 0 when the player already has enough; set in Prepare.
        /// </summary>
        protected ulong MissingCurrency1
        {
            get;
            set;
        }

        protected ulong MissingCurrency2
        {
            get;
            set;
        }

        /// <summary>
        /// Full price in each currency, as passed to Prepare.
        /// </summary>
        protected int Currency1
        {
            get;
            set;
        }

        protected int Currency2
        {
            get;
            set;
        }
        
        /// <summary>
        /// Callback handed on to ConfirmPaymentWindow when the player chooses to pay with currency
        /// 2.
        /// </summary>
        protected Action BuyUsingCurrency2
        {
            get;
            set;
        }

        protected UisWidget CallerWidget
        {
            get;
            set;
        }
        #endregion //  props

        #region defs
        /// <summary>
        /// Read straight from the profile inventory on each access, so it is always current.
        /// </summary>
        private ulong OwnedCurrency1
        {
            get
            {
                return GameConfig.Instance.Profile.Inventory.Currency1ReadOnly;
            }
        }

        private ulong OwnedCurrency2
        {
            get
            {
                return GameConfig.Instance.Profile.Inventory.Currency2ReadOnly;
            }
        }
        #endregion //  defs

        #region bindings
        /// <summary>
        /// Exposes the currency 2 price to UI bindings.
        /// </summary>
        [BindableProperty]
        public int Bind_Currency2
        {
            get
            {
                return Currency2;
            }
        }
        #endregion //  bindings





        public override void OnAwake()
        {
            base.OnAwake();

            // The six entries must match _getCurrency1 one to one, since the loops index both
            // arrays with the same i.
            _currency1Values = new int[]
            {
                StoreManager.Instance.Bind_Cur1_Iap1,
                StoreManager.Instance.Bind_Cur1_Iap2,
                StoreManager.Instance.Bind_Cur1_Iap3,
                StoreManager.Instance.Bind_Cur1_Iap4,
                StoreManager.Instance.Bind_Cur1_Iap5,
                StoreManager.Instance.Bind_Cur1_Iap6
            };

            _currency2Values = new int[]
            {
                StoreManager.Instance.Bind_Cur2_Iap1,
                StoreManager.Instance.Bind_Cur2_Iap2,
                StoreManager.Instance.Bind_Cur2_Iap3,
                StoreManager.Instance.Bind_Cur2_Iap4,
                StoreManager.Instance.Bind_Cur2_Iap5,
                StoreManager.Instance.Bind_Cur2_Iap6
            };

            // Collected from both pack arrays so that the store-ready handler can enable them all
            // together.
            _buttons = new List<Button>();

            foreach (GameObject go in _getCurrency1)
            {
                _buttons.Add(go.GetComponent<Button>());
            }

            foreach (GameObject go in _getCurrency2)
            {
                _buttons.Add(go.GetComponent<Button>());
            }

            // If the store is already up, buttons keep their default state and no handler is
            // attached.
            _storeInit = StoreManager.Instance.IsInitialized();
            if (_storeInit == false)
            {
                // nasłuch
                StoreManager.OnSuccessfullyInitialized += StoreManagerOnOnSuccessfullyInitialized;

                // buttony warunkowo
                foreach (Button b in _buttons)
                {
                    b.interactable = false;
                }
            }
        }

        /// <summary>
        /// Runs at most once: it unsubscribes itself, then enables all pack buttons and hides every
        /// refresh icon.
        /// </summary>
        private void StoreManagerOnOnSuccessfullyInitialized(object sender, EventArgs eventArgs)
        {
            StoreManager.OnSuccessfullyInitialized -= StoreManagerOnOnSuccessfullyInitialized;
            _storeInit = true;

            foreach (Button b in _buttons)
            {
                b.interactable = true;
            }

            foreach (GameObject go in _refreshIcons)
            {
                go.SetActive(false);
            }

            // The list is only needed for this one enable, so it is released afterwards.
            _buttons.Clear();
            _buttons = null;

            System.GC.Collect();
        }





        public override IEnumerator Show()
        {
            yield return base.Show();
        }

        /// <summary>
        /// Hides every option, then makes up to three visible, chosen according to which currencies
        /// the price uses and how much of each is missing.
        /// </summary>
        protected override void DoBeforeShow()
        {
            base.DoBeforeShow();

            // Toolbar input stays blocked until DoAfterHide unblocks it.
            UisManager.Get<ToolbarWidget>().BlockToolbarInput(true);
            UisManager.Get<ToolbarCurrencyWidget>().BlockToolbarInput(true);

            _displayedCount = 0;


            _useCoins.SetActive(false);

            for (int i = 0; i < _getCurrency1.Length; i++)
            {
                _getCurrency1[i].SetActive(false);
            }

            for (int i = 0; i < _getCurrency2.Length; i++)
            {
                _getCurrency2[i].SetActive(false);
            }

            //  jest tylko kasa pierwszego rodzaju - wyświetlamy dostępne opcje zakupu za nią
            if (Currency1 > 0 && Currency2 == 0)
            {
                // Only currency 1 is needed: the first three packs large enough to cover the
                // shortfall, in array order. With packs 100, 300, 600, 1200, 2500, 6000 and 500
                // missing, 600, 1200 and 2500 are shown.
                for (int i = 0; i < _getCurrency1.Length; i++)
                {
                    if (_displayedCount < 3 && (ulong)_currency1Values[i] >= MissingCurrency1)
                    {
                        _getCurrency1[i].SetActive(true);
                        _displayedCount++;
                    }
                }
            }
            //  jest kasa obu rodzajów - wyświetlamy dostępne opcje
            else if (Currency1 > 0 && Currency2 > 0)
            {
                //  wyświetlamy opcje zakupu za kasę drugiego rodzaju
                if ((ulong)Currency2 <= OwnedCurrency2 && BuyUsingCurrency2 != null)
                {
                    // Shown only if the player owns enough currency 2 and Prepare was given a
                    // callback; it uses one of the three slots.
                    _useCoins.SetActive(true);
                    _displayedCount++;
                }

                //  najpierw opcje za kasę drugiego rodzaju

                //  komplet opcji za kasę drugiego rodzaju - wyświetlamy ostatnią
                if ((ulong)_currency2Values[_currency2Values.Length - 1] <= MissingCurrency2)
                {
                    // Even the largest pack does not cover the shortfall, so only that pack is
                    // offered.
                    _getCurrency2[_currency2Values.Length - 1].SetActive(true);
                    _displayedCount++;
                }
                else
                {
                    for (int i = 0; i < _getCurrency2.Length; i++)
                    {
                        // Currency 2 packs may only bring the count up to 2, which keeps at least
                        // one slot for a currency 1 pack.
                        if (_displayedCount < 2 && (ulong)_currency2Values[i] >= MissingCurrency2)
                        {
                            _getCurrency2[i].SetActive(true);
                            _displayedCount++;
                        }
                    }
                }

                //  teraz opcje za kasę pierwszego rodzaju
                
                //  wyświetlamy "the biggie"
                if ((ulong)_currency1Values[_currency1Values.Length - 1] <= MissingCurrency1)
                {

                    // Same rule for currency 1: if even the largest pack does not cover the
                    // shortfall, only that pack is shown.
                    _getCurrency1[_currency1Values.Length - 1].SetActive(true);
                    _displayedCount++;
                }
                else
                {
                    for (int i = 0; i < _getCurrency1.Length; i++)
                    {
                        if (_displayedCount < 3 && (ulong)_currency1Values[i] >= MissingCurrency1)
                        {
                            _getCurrency1[i].SetActive(true);
                            _displayedCount++;
                        }
                    }
                }
            }
            //  tylko kasa drugiego rodzaju
            else
            {
                // Also reached when both costs are 0. Then MissingCurrency2 is 0, every pack
                // qualifies, and the first three are shown.
                for (int i = 0; i < _getCurrency2.Length; i++)
                {
                    if (_displayedCount < 3 && (ulong)_currency2Values[i] >= MissingCurrency2)
                    {
                        _getCurrency2[i].SetActive(true);
                        _displayedCount++;
                    }
                }
            }

            //  dopychanie kasy z 2 - od ostatniej opcji
            if (_displayedCount < 3 && Currency2 > 0)
            {
                // Tops up to three options with currency 2 packs that are still hidden, starting
                // from the largest.
                for (int i = _getCurrency2.Length - 1; i >= 0; i--)
                {
                    if (_getCurrency2[i].activeSelf == false)
                    {
                        _getCurrency2[i].SetActive(true);
                        _displayedCount++;
                    }

                    // Stops as soon as three options are visible.
                    if (_displayedCount > 2)
                    {
                        break;
                    }
                }
            }

            //  dopychanie kasy z 1 - od ostatniej opcji
            if (_displayedCount < 3)
            {
                // Any slots still free are filled with hidden currency 1 packs, again starting
                // from the largest.
                for (int i = _getCurrency1.Length - 1; i >= 0; i--)
                {
                    if (_getCurrency1[i].activeSelf == false)
                    {
                        _getCurrency1[i].SetActive(true);
                        _displayedCount++;
                    }

                    if (_displayedCount > 2)
                    {
                        break;
                    }
                }
            }

            // While the store is not ready, refresh icons mark the disabled packs. The first icon
            // is skipped when the use-coins option is shown.
            if (_storeInit == false)
            {
                _refreshIcons[0].SetActive(!_useCoins.activeSelf);
                _refreshIcons[1].SetActive(true);
                _refreshIcons[2].SetActive(true);
            }
        }

        /// <summary>
        /// Resets every value set by Prepare, so the next show without a new Prepare offers nothing
        /// stale.
        /// </summary>
        protected override void DoAfterHide()
        {
            base.DoAfterHide();

            UisManager.Get<ToolbarWidget>().BlockToolbarInput(false);
            UisManager.Get<ToolbarCurrencyWidget>().BlockToolbarInput(false);


            ProperCall = false;
            Currency1 = 0;
            Currency2 = 0;
            MissingCurrency1 = 0;
            MissingCurrency2 = 0;
            BuyUsingCurrency2 = null;
        }





        // do właściwego wywołania okna
        public void Prepare(int cur1, int cur2, Action buyUsingCurrency2 = null)
        {
            // Only debug builds warn when a mixed price comes without a currency 2 callback.
            // Without it, the use-coins option is never shown.
            if (Debug.isDebugBuild)
            {
                if (cur1 > 0 && cur2 > 0 && buyUsingCurrency2 == null)
                {
                    Debug.LogWarning("ShortOnMoneyWindow.Display: Nie przekazano akcji na kupowanie z użyciem cur2!");
                }
            }

            ProperCall = true;
            Currency1 = cur1;
            Currency2 = cur2;
            // The ulong subtraction wraps when the player owns more than the cost, e.g. cost 100
            // and owned 250 gives a huge value. The checks below reset that to 0.
            MissingCurrency1 = (ulong)cur1 - OwnedCurrency1;
            MissingCurrency2 = (ulong)cur2 - OwnedCurrency2;
            BuyUsingCurrency2 = buyUsingCurrency2;


            // trzeba sprawdzić, bo wtedy nie zostanie pokazany właściwy typ okna
            if (OwnedCurrency1 >= (ulong)cur1)
            {
                MissingCurrency1 = 0;
            }

            if (OwnedCurrency2 >= (ulong)cur2)
            {
                MissingCurrency2 = 0;
            }
        }

        /// <summary>
        /// Offers payment of the currency 2 price only, with zero currency 1, and swaps to the
        /// confirmation window.
        /// </summary>
        public void UseCurrency2()
        {
            // pokazujemy okno potwierdzenia zakupy przy użyciu monety
            UisManager.Get<ConfirmPaymentWindow>().Prepare(0, Currency2, BuyUsingCurrency2);
            // Prepare on the other window runs first, while Currency2 and BuyUsingCurrency2 still
            // hold their values; this window's DoAfterHide clears them.
            UisManager.HideCurrentWindowAndOpenAnother<ConfirmPaymentWindow>();
        }
    }
}
