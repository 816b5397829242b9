/*
 * Background widget whose only behavior is returning false from CacheByManager.
 */
using CarParkingGame.UiSolution.Interface;

namespace CarParkingGame.Interface
{
    public class MainBackgroundWidget : UisWidget
    {
        public override bool CacheByManager { get { return false; } }
    }
}
