/*
 * Serializable record of three strings, Font, MaterialOutline and MaterialWinTitle, with no
 * behaviour.
 */
using System;

namespace CarParkingGame.UiSolution.Localization
{
    [Serializable]
    public class LocalizerFontInfo
    {
        public string Font;
        public string MaterialOutline;
        public string MaterialWinTitle;

        public LocalizerFontInfo()
        {
        }
    }
}
