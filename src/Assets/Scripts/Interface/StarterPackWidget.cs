/*
 * Shows a starter-pack offer banner in one of several layouts. PrepareAndShow maps the widget's
 * pack type to a config type and stops if that offer is not valid. Otherwise it stores both types,
 * lays out the RectTransform from the matching StarterPackData entry, turns on only that entry's
 * holder, places it at its smooth-move hidden position and shows the widget. DoBeforeShow logs an
 * error when a show skips this preparation. The stored config type later drives the discount text
 * and the window opened by CallShowStarterPackWindow.
 */
using System;
using CarParkingGame.Game.Configuration;
using CarParkingGame.UiSolution.Binding;
using CarParkingGame.UiSolution.Interface;
using UnityEngine;
using UnityEngine.UI;

namespace CarParkingGame.Interface
{
    public class StarterPackWidget : UisWidget, ISmoothMoveUis
    {
        public enum StarterPackType
        {
            Basic,
            TestedCar,
            TestedCar2
        }

        [SerializeField] private RectTransform _rect;
        /// <summary>
        /// Indexed by the StarterPackType value, so the entries must follow the enum order Basic,
        /// TestedCar, TestedCar2.
        /// </summary>
        [SerializeField] private StarterPackData[] _starterPacks;

        /// <summary>
        /// Set by PrepareWidget and cleared on every show, so each show needs its own
        /// PrepareAndShow.
        /// </summary>
        private bool _prepared = false;

        StarterPackType _currentStarterPack = StarterPackType.Basic;
        CfgStarterPack.StarterPackType _cfgStarterPackType;

        private StarterPackData CurrentStarterPackData
        {
            get { return _starterPacks[(int) _currentStarterPack]; }
        }

        public override bool CacheByManager { get { return false; } }

        // ========================================================
        // SmoothMove

        public SmoothMoveData SmoothMoveData { get { return CurrentStarterPackData.SmoothMove; } }

        public virtual RectTransform SmoothMoveTrans
        {
            get { return HolderTrans; }
        }

        public virtual float SmoothMoveDuration
        {
            get { return 0.25f; }
        }

        public void SmoothMoveInitialize()
        {
            SmoothMoveData.CalculatePositions(SmoothMoveTrans);
            // The holder starts at its hidden position, where the smooth move begins.
            SmoothMoveTrans.anchoredPosition = SmoothMoveData.HiddenFrom;
        }

        // ========================================================
        // Bind

        [BindableProperty]
        public string Bind_Bonus
        {
            // Example: a config DiscountPercent of 30 binds as "-30%".
            get { return "-" + Game.GameConfig.Instance.StarterPacks[(int) _cfgStarterPackType].DiscountPercent + "%"; }
        }

        // ========================================================
        // Unity

        protected override void DoBeforeShow()
        {
            base.DoBeforeShow();
            if (!_prepared)
            {
                Debug.LogError("StarterPack widget was not prepared!");
            }

            // Cleared so that a later show without PrepareAndShow is reported.
            _prepared = false;
        }

        public void PrepareAndShow(StarterPackType type)
        {
            // Cleared first so that an early return for an invalid offer leaves the widget marked
            // unprepared.
            _prepared = false;

            CfgStarterPack.StarterPackType cfgType;

            switch (type)
            {
                case StarterPackType.Basic:
                    cfgType = CfgStarterPack.StarterPackType.Basic;
                    break;
                case StarterPackType.TestedCar:
                // Both tested-car layouts use the TestedCar config offer, so they share its
                // discount and its window.
                case StarterPackType.TestedCar2:
                    cfgType = CfgStarterPack.StarterPackType.TestedCar;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("type");
            }

            // Nothing is stored or shown when the offer is not valid.
            if (!Game.GameConfig.IsSpecialOfferValid(cfgType))
            {
                return;
            }

            _currentStarterPack = type;
            _cfgStarterPackType = cfgType;
            PrepareWidget();

            UisManager.Show<StarterPackWidget>();
        }

        public void HideIfVisible()
        {
            if (StateVisible)
            {
                UisManager.Hide<StarterPackWidget>();
            }
        }

        private void PrepareWidget()
        {
            for (int i = 0; i < _starterPacks.Length; i++)
            {
                // Every pack holder is hidden so that only the current one is visible afterwards.
                _starterPacks[i].Holder.SetActive(false);
            }

            _rect.sizeDelta = CurrentStarterPackData.Size;
            _rect.anchorMin = CurrentStarterPackData.AnchorMin;
            _rect.anchorMax = CurrentStarterPackData.AnchorMax;
            _rect.pivot = CurrentStarterPackData.Pivot;
            _rect.anchoredPosition = CurrentStarterPackData.Position;

            CurrentStarterPackData.Holder.SetActive(true);

            // Runs once the layout and the holder are in place, then the widget is marked prepared
            // for DoBeforeShow.
            SmoothMoveInitialize();

            _prepared = true;
        }

        public void CallShowStarterPackWindow()
        {
            // Uses the config type stored by the last PrepareAndShow that got past the validity
            // check.
            UisManager.Get<StarterPackWindow>().PrepareWindow(_cfgStarterPackType);
            UisManager.Show<StarterPackWindow>();
        }
    }
}
