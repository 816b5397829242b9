/*
 * Runs the live test-drive session on the car owned by GameScreen. Before opening this window, the
 * caller sets EnableCarAction. After the window shows, that value decides whether the car is
 * started fresh or resumed from pause. A back press pauses the car and swaps to PauseWindow.
 */
namespace CarParkingGame.Interface
{
  using System.Collections.Generic;
  using Cars;
  using Game;
  using UiSolution.Interface;

  public class TestDrivePlayWindow : UisWindow
  {
    /// <summary>
    /// Read from GameScreen on every access rather than cached.
    /// </summary>
    private CarSetup _car { get { return UisManager.Get<GameScreen>().Car; } }
    public EnableCarActionType EnableCarAction { get; set; }
    public override bool EnableWidgetsFirst { get { return false; } }

    public override bool EnableWindowBack { get { return false; } }

    public enum EnableCarActionType
    {
      EnableAfterStart,
      UnpauseAfterPause
    }

    /// <summary>
    /// Pauses the car before swapping windows, so it is stopped while PauseWindow is up.
    /// </summary>
    public override void OnBack(BackPressType btn)
    {
      _car.PauseCar(true, false);
      UisManager.HideCurrentWindowAndOpenAnother<PauseWindow>();
    }

    public override IEnumerable<UisWidget> EnabledWidgets
    {
      get
      {
        yield return UisManager.Get<GameControllersWidget>();
        yield return UisManager.Get<ToolbarGoBackWidget>();
        yield return UisManager.Get<ToolbarTestDriveWidget>();
      }
    }

    protected override void DoAfterShow()
    {
      base.DoAfterShow();
      switch (EnableCarAction)
      {
        case EnableCarActionType.EnableAfterStart:
          // A fresh start clears the crash and pause flags before enabling the car, so state left
          // from an earlier run does not carry over.
          _car.Crashed = false;
          _car.Paused = false;
          _car.EnableCar(true);
          break;
        case EnableCarActionType.UnpauseAfterPause:
          _car.PauseCar(false, false);
          break;
      }
    }
  }
}
