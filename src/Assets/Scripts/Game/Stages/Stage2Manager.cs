/*
 * Logs the "Stage_2" analytics screen on Start and inherits everything else unchanged.
 */
using CarParkingGame.Game.Stages.Cameras;
using UnityEngine;

namespace CarParkingGame.Game.Stages
{
    public class Stage2Manager : AbstractStageManager
    {
        private void Start()
        {
            AnalyticsManager.LogScreen("Stage_2");
        }
    }
}
