/*
 * Shows the test-drive intro while the last picked stage loads behind it, then hands off to
 * TestDrivePlayWindow. Back presses are ignored here. The start button logs an analytics event,
 * marks the level dirty, and tells the play window to enable the car after it shows.
 */
namespace CarParkingGame.Interface
{
  using System.Collections.Generic;
  using Game;
  using UiSolution.Interface;
  using UnityEngine;
  using UnityEngine.UI;

  public class TestDriveStartWindow : UisWindowMove
  {
    [SerializeField] private Button _startButton;

    /// <summary>
    /// Empty override: back presses do nothing on this window.
    /// </summary>
    public override void OnBack(BackPressType btn) {}

    public override IEnumerable<UisWidget> EnabledWidgets
    {
      get { yield return UisManager.Get<ToolbarTestDriveWidget>(); }
    }

    private void OnEnable()
    {
      this._startButton.onClick.AddListener(this.ActionStartPressed);
      this._startButton.onClick.AddListener(AudioManager.PlayButtonClick);
    }

    private void OnDisable()
    {
      // Removing every listener on disable keeps OnEnable from stacking duplicates when the window
      // is enabled again.
      this._startButton.onClick.RemoveAllListeners();
    }

    protected override void DoBeforeShow()
    {
      base.DoBeforeShow();
      // The stage loads before the window appears, using the last stage picked in the profile.
      UisManager.Get<GameScreen>().StageManager.LoadTestDrive(GameConfig.Instance.Profile.Variables.LastPickedStage);
    }

    private void ActionStartPressed()
    {
      AnalyticsManager.LogEvent(AnalyticsManager.CategoryTestDrive, "Drive", "Start", 1L);
      UisManager.Get<GameScreen>().StageManager.LevelSetDirty();
      // Must be set before the swap, because TestDrivePlayWindow reads it in DoAfterShow.
      UisManager.Get<TestDrivePlayWindow>().EnableCarAction = TestDrivePlayWindow.EnableCarActionType.EnableAfterStart;
      UisManager.HideCurrentWindowAndOpenAnother<TestDrivePlayWindow>();
    }
  }
}
