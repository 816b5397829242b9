/*
 * Runs a store window with one main body and two currency sub-bodies, swapped by the buttons and
 * tracked in _state. A back press from a sub-body returns to the main body; only from Base does it
 * close the window. Before each show, the buttons are enabled from rewarded-video and store
 * readiness. Each disabled button gets its refresh indicator. If the store finishes initializing
 * later while the window is visible, a one-shot handler re-enables the purchase buttons.
 */
namespace CarParkingGame.Interface
{
  using System.Collections.Generic;
  using Game;
  using Game.GameProgress;
  using UiSolution.Binding;
  using UiSolution.Interface;
  using UnityEngine;
  using UnityEngine.UI;

  public class StoreWindow : UisWindowMove
  {
    /// <summary>
    /// Which body is showing. It is kept in step with the three body GameObjects by the open
    /// methods and by OnBack.
    /// </summary>
    public enum StoreState
    {
      Base,
      Currency1,
      Currency2
    }

    [SerializeField] private GameObject _bodyMain;

    [SerializeField] private GameObject _bodyCurrency1;
    [SerializeField] private GameObject _bodyCurrency2;

    [SerializeField] private Button _freeCurrency2;
    [SerializeField] private Button _getCurrency1;
    [SerializeField] private Button _getCurrency2;
    [SerializeField] private RectTransform _freeGoldRefresh;
    [SerializeField] private RectTransform _currency1Refresh;
    [SerializeField] private RectTransform _currency2Refresh;

    // Premium currency body
    [SerializeField] private HorizontalLayoutGroup _premiumLayoutGroup;
    [SerializeField] private GameObject _premiumFreeCurrency;
    /// <summary>
    /// Copied into the premium layout's left and right padding on every show.
    /// </summary>
    [SerializeField] private int _premiumLayoutMargins;
    [SerializeField] private int _premiumLayoutSpacing;

    private StoreState _state;
    private WaitForSeconds _halfSecondWait = new WaitForSeconds(0.5f);

    public override IEnumerable<UiSolution.Interface.UisWidget> EnabledWidgets
    {
      get
      {
        yield return UiSolution.Interface.UisManager.Get<ToolbarWidget>();
        yield return UiSolution.Interface.UisManager.Get<ToolbarGoBackWidget>();
        yield return UiSolution.Interface.UisManager.Get<ToolbarCurrencyWidget>();
      }
    }

    [BindableProperty]
    public int Bind_FreeGoldAmount { get { return GameConfig.Instance.Server.Ads.FreeGoldAmount; } }

    public override void OnAwake()
    {
      // Each button gets its action listener first and the click sound second, so both run on each
      // click.
      StoreManager.OnSuccessfullyInitialized += this.StoreManagerOnOnSuccessfullyInitialized;
      _freeCurrency2.onClick.AddListener(this.CallGift);
      _getCurrency1.onClick.AddListener(this.CallOpenCurrency1);
      _getCurrency2.onClick.AddListener(this.CallOpenCurrency2);
      _freeCurrency2.onClick.AddListener(AudioManager.PlayButtonClick);
      _getCurrency1.onClick.AddListener(AudioManager.PlayButtonClick);
      _getCurrency2.onClick.AddListener(AudioManager.PlayButtonClick);
      base.OnAwake();
    }

    protected override void DoBeforeShow()
    {
      base.DoBeforeShow();
      // The free button depends on a rewarded video being ready right now. It is checked only at
      // show time.
      _freeCurrency2.interactable = AdsManager.Instance.IsRewardedVideoAvailable(AdsManager.VideoZoneType.Currency);
      _getCurrency1.interactable = StoreManager.Instance.IsInitialized();
      _getCurrency2.interactable = StoreManager.Instance.IsInitialized();
      // A refresh indicator is shown exactly when its button is not interactable.
      _freeGoldRefresh.gameObject.SetActive(_freeCurrency2.interactable == false);
      _currency1Refresh.gameObject.SetActive(_getCurrency1.interactable == false);
      _currency2Refresh.gameObject.SetActive(_getCurrency2.interactable == false);
      // The premium free-currency entry is always hidden, and the layout padding and spacing are
      // reapplied to fit the remaining items.
      _premiumFreeCurrency.SetActive(false);
      _premiumLayoutGroup.padding.left = _premiumLayoutMargins;
      _premiumLayoutGroup.padding.right = _premiumLayoutMargins;
      _premiumLayoutGroup.spacing = _premiumLayoutSpacing;
    }

    public override void OnBack(UiSolution.Interface.BackPressType btn)
    {
      // Sub-bodies consume the back press by returning to the main body, so it takes a second
      // press from Base to close the window.
      if (this._state == StoreState.Currency1)
      {
        this._state = StoreState.Base;
        this._bodyCurrency1.SetActive(false);
        this._bodyMain.SetActive(true);
      }
      else if (this._state == StoreState.Currency2)
      {
        this._state = StoreState.Base;
        this._bodyCurrency2.SetActive(false);
        this._bodyMain.SetActive(true);
      }
      else if (this._state == StoreState.Base)
      {
        base.OnBack(btn);
      }
    }

    private void CallGift()
    {
    }

    private void CallOpenCurrency1()
    {
      this._state = StoreState.Currency1;
      this._bodyMain.SetActive(false);
      this._bodyCurrency1.SetActive(true);
    }

    private void CallOpenCurrency2()
    {
      this._state = StoreState.Currency2;
      this._bodyMain.SetActive(false);
      this._bodyCurrency2.SetActive(true);
    }

    /// <summary>
    /// Unsubscribes on its first call, so it acts at most once per window. If the window is hidden
    /// at that moment, the next DoBeforeShow reads the store state instead.
    /// </summary>
    private void StoreManagerOnOnSuccessfullyInitialized(object sender, System.EventArgs eventArgs)
    {
      StoreManager.OnSuccessfullyInitialized -= this.StoreManagerOnOnSuccessfullyInitialized;
      if (this.StateVisible == false)
      {
        return;
      }

      this._getCurrency1.interactable = StoreManager.Instance.IsInitialized();
      this._getCurrency2.interactable = StoreManager.Instance.IsInitialized();
      this._currency1Refresh.gameObject.SetActive(this._getCurrency1.interactable == false);
      this._currency2Refresh.gameObject.SetActive(this._getCurrency2.interactable == false);
    }
  }
}
