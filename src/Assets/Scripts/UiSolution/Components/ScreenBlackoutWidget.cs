/*
 * Color widget that reports false for CacheByManager and adds nothing else.
 */
using CarParkingGame.UiSolution.Interface;
using UnityEngine;

namespace CarParkingGame.UiSolution.Components
{
    public class ScreenBlackoutWidget : UisWidgetColor
    {
        public override bool CacheByManager
        {
            get { return false; }
        }
    }
}
