/*
 * Shows a one-off discounted pack offer and grants its contents when the purchase completes. The
 * caller must run PrepareWindow before showing the window. That call picks the pack config by its
 * type index, shows the matching holder, reads the localized price from StoreManager, and derives
 * a crossed-out pre-discount price. While the window is visible, the toolbar widgets are
 * input-blocked. ProductBought grants the currencies and any car, sets the profile flag for that
 * offer, saves the profile, and closes the window.
 */
namespace CarParkingGame.Interface
{
  using System;
  using System.Collections.Generic;
  using System.Text.RegularExpressions;
  using Game;
  using Game.Configuration;
  using Game.GameProgress;
  using UiSolution.Components;
  using UiSolution.Interface;
  using UnityEngine;

  public class StarterPackWindow : UisWindowMove
  {
    [SerializeField] private TextBinder _title;
    [SerializeField] private TMPro.TextMeshProUGUI _oldCost;
    [SerializeField] private RectTransform _oldCostLine;
    /// <summary>
    /// Each holder is active only when its array position equals the integer value of the chosen
    /// pack type, which is also the index used into GameConfig.Instance.StarterPacks.
    /// </summary>
    [SerializeField, Header("Holder index must be identical as Starter Pack index in GameConfig")]
    private GameObject[] _holders;

    private string _originalCost;
    private string _cost;
    /// <summary>
    /// Set by PrepareWindow and cleared on every show, so each show needs a fresh PrepareWindow
    /// call.
    /// </summary>
    private bool _prepared;
    private int _spIndex;

    public override IEnumerable<UiSolution.Interface.UisWidget> EnabledWidgets
    {
      get
      {
        yield return UiSolution.Interface.UisManager.Get<ToolbarWidget>();
        yield return UiSolution.Interface.UisManager.Get<ToolbarCurrencyWidget>();
      }
    }

    /// <summary>
    /// Valid only after PrepareWindow has set _spIndex; before that it reads the pack at index 0.
    /// </summary>
    private CfgStarterPack CurrentData { get { return GameConfig.Instance.StarterPacks[_spIndex]; } }

    [UiSolution.Binding.BindableProperty]
    public int Bind_Currency1 { get { return this.CurrentData.Currency1; } }
    [UiSolution.Binding.BindableProperty]
    public int Bind_Currency2 { get { return this.CurrentData.Currency2; } }

    [UiSolution.Binding.BindableProperty]
    public string Bind_Bonus { get { return string.Format("-{0}%", this.CurrentData.DiscountPercent); } }
    [UiSolution.Binding.BindableProperty]
    public string Bind_OrginalCost { get { return this._originalCost; } }
    [UiSolution.Binding.BindableProperty]
    public string Bind_Cost { get { return this._cost; } }

    public override void OnBack(UiSolution.Interface.BackPressType btn)
    {
      // Only the close button closes the offer; any other back press type is ignored. This is why
      // CallMaybeLater and ProductBought pass CloseButton explicitly.
      if (btn != UiSolution.Interface.BackPressType.CloseButton)
      {
        return;
      }

      base.OnBack(btn);
    }

    protected override void DoBeforeShow()
    {
      base.DoBeforeShow();
      // Toolbar input stays blocked while the offer is up and is released again in DoAfterHide.
      UiSolution.Interface.UisManager.Get<ToolbarWidget>().BlockToolbarInput(true);
      UiSolution.Interface.UisManager.Get<ToolbarCurrencyWidget>().BlockToolbarInput(true);
      if (!this._prepared)
      {
        Debug.LogError("StarterPack widget was not prepared!");
      }
      this._prepared = false;
    }

    protected override void DoAfterHide()
    {
      base.DoAfterHide();
      UiSolution.Interface.UisManager.Get<ToolbarWidget>().BlockToolbarInput(false);
      UiSolution.Interface.UisManager.Get<ToolbarCurrencyWidget>().BlockToolbarInput(false);
    }

    public void PrepareWindow(CfgStarterPack.StarterPackType type)
    {
      // The enum value serves as both the holder index and the config index, so their orders must
      // match.
      this._spIndex = (int)type;
      for (int i = 0; i < this._holders.Length; i++)
      {
        this._holders[i].SetActive(i == this._spIndex);
      }

      if (type == CfgStarterPack.StarterPackType.Basic)
      {
        this._title.SetTranslationCode("starterpack_title");
      }
      else
      {
        this._title.SetTranslationCode("specialoffer_title");
      }

      switch (type)
      {
        case CfgStarterPack.StarterPackType.Basic:
          this._cost = StoreManager.Instance.Bind_Sp_Basic_Cost;
          break;
        case CfgStarterPack.StarterPackType.TestedCar:
          this._cost = StoreManager.Instance.Bind_Sp_TestedCar_Cost;
          break;
        default:
          // Only Basic and TestedCar have a store price binding; any other type throws before
          // _prepared is set.
          throw new ArgumentOutOfRangeException();
      }

      this._originalCost = this.GetOriginalCost(this._cost);
      // A null original price still clears the old text here, so the strike line below is sized
      // against empty text.
      this._oldCost.text = this._originalCost ?? string.Empty;

      Vector2 nSize = this._oldCostLine.sizeDelta;
      // The strike-through is 10 units wider than the old price text, which must therefore be
      // assigned first.
      nSize.x = this._oldCost.preferredWidth + 10;
      this._oldCostLine.sizeDelta = nSize;
      this._oldCost.gameObject.SetActive(!string.IsNullOrEmpty(this._originalCost));

      this._prepared = true;
    }

    /// <summary>
    /// Rebuilds the undiscounted price as price * 100 / (100 - DiscountPercent) and writes it into
    /// the store's localized cost string. Returns null when the store has no numeric price or when
    /// anything throws; exceptions are logged only in debug builds.
    /// </summary>
    private string GetOriginalCost(string cost)
    {
      try
      {
        decimal? price = StoreManager.Instance.GetIapPriceValue(this.CurrentData.IapCode);
        if (!price.HasValue)
        {
          return null;
        }

        price = 100 * price;
        // A DiscountPercent of 100 divides by zero; the exception is caught and the method returns
        // null.
        price /= (100 - this.CurrentData.DiscountPercent);
        // The pattern needs at least two digits, with spaces, commas or dots allowed between them.
        // For example, "$4.99" at 50% off has its "4.99" replaced by 499 / 50 = "9.98" in the
        // configured culture. A single-digit price such as "$5" does not match and comes back
        // unchanged.
        return new Regex(@"[\d]+([\d ,\.])*[\d]+").Replace(cost, string.Format(GameConfig.CurrentCulture, "{0:#,##0.00}", price));
      }
      catch (Exception e)
      {
        if (Debug.isDebugBuild)
        {
          Debug.LogException(e);
        }
      }
      return null;
    }

    public void CallMaybeLater()
    {
      this.OnBack(UiSolution.Interface.BackPressType.CloseButton);
    }

    public void CallBuy()
    {
      // The config's IapCode enum value is passed to the store as an int.
      StoreManager.Instance.ActionBuy((int)this.CurrentData.IapCode);
    }

    public void ProductBought(StoreManager.IapCodes iapCode)
    {
      // StarterPacks indexes 0 and 1 are tied here to sp_basic and sp_testedcar, matching the
      // Basic and TestedCar order used in PrepareWindow.
      CfgStarterPack package = null;
      switch (iapCode)
      {
        case StoreManager.IapCodes.sp_basic:
          package = GameConfig.Instance.StarterPacks[0];
          GameConfig.Instance.Profile.Progress.Actions.HideSpecialOfferBasic = true;
          break;
        case StoreManager.IapCodes.sp_testedcar:
          package = GameConfig.Instance.StarterPacks[1];
          GameConfig.Instance.Profile.Progress.Actions.HideSpecialOfferTestedCar = true;
          break;
        default:
          throw new ArgumentOutOfRangeException("iapCode");
      }

      if (package == null)
      {
        return;
      }

      // Currency is added and reported only when the pack holds some.
      if (package.Currency1 + package.Currency2 > 0)
      {
        GameConfig.Instance.UpdateInventory(0, package.Currency1, package.Currency2, 0);
        Progress.ReportProgress(new BuyCurrency(package.Currency1, package.Currency2));
      }

      if (package.CarId > 0)
      {
        GameConfig.Instance.UnlockCar(package.CarId);
        Progress.ReportProgress(new UnlockCar(0, 0, package.CarId));
          
        // If the garage is open, it returns to its base state and shows the new car, which also
        // becomes the picked car.
        if (UiSolution.Interface.UisManager.Get<GarageScreen>().StateVisible)
        {
          UiSolution.Interface.UisManager.Get<GarageScreen>().SetGarageState(GarageScreen.GarageState.Base);
          UiSolution.Interface.UisManager.Get<GarageScreen>().LoadCar(package.CarId);
          GameConfig.Instance.Profile.Variables.PickedCarId = (byte)package.CarId;
        }
      }

      // Saved once after every grant and flag change.
      GameConfig.SaveProfile();

      this.OnBack(UiSolution.Interface.BackPressType.CloseButton);
    }
  }
}
