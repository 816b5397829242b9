/*
 * Logs the "Stage_1" analytics screen on Start and inherits everything else unchanged.
 */
using CarParkingGame.Game.Stages.Cameras;
using UnityEngine;

namespace CarParkingGame.Game.Stages
{
    public class Stage1Manager : AbstractStageManager
    {
        private void Start()
        {
            AnalyticsManager.LogScreen("Stage_1");
        }
    }
}
