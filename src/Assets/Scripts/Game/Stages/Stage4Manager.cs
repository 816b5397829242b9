/*
 * Logs the "Stage_4" analytics screen on Start and inherits everything else unchanged.
 */
using CarParkingGame.Game.Stages.Cameras;
using UnityEngine;

namespace CarParkingGame.Game.Stages
{
    public class Stage4Manager : AbstractStageManager
    {
        private void Start()
        {
            AnalyticsManager.LogScreen("Stage_4");
        }
    }
}
