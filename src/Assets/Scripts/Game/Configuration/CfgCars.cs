/*
 * Groups the car catalogue: car setups, quality string lists, and the window, color, rim and plate
 * customization entries. Each Get method scans its array in order by Id and returns the first
 * match, so with duplicate ids the earlier entry wins. Each returns null when nothing matches, and
 * an unassigned array makes its scan throw.
 */
using System;
using UnityEngine;

namespace CarParkingGame.Game.Configuration
{
    [Serializable]
    public class CfgCars
    {
        public CfgCarSetup[] Setups;
        public CfgCarQuality Quality;
        public CfgCarWindowColor[] CarWindows;
        public CfgCarColor[] CarColors;
        public CfgCarCustom[] CarRims;
        /// <summary>
        /// A single entry rather than an array, so there is no Get lookup for plates.
        /// </summary>
        public CfgCarCustom CarPlates;

        /// <summary>
        /// Example: with setup ids 1, 2 and 5, GetCarSetup(5) returns the third entry and
        /// GetCarSetup(3) returns null, so callers must handle null.
        /// </summary>
        public CfgCarSetup GetCarSetup(int id)
        {
            for (int i = 0; i < Setups.Length; i++)
            {
                if (Setups[i].Id == id)
                {
                    return Setups[i];
                }
            }

            return null;
        }

        public CfgCarWindowColor GetCarWindow(int windowId)
        {
            for (int i = 0; i < CarWindows.Length; i++)
            {
                if (CarWindows[i].Id == windowId)
                {
                    return CarWindows[i];
                }
            }

            return null;
        }

        public CfgCarColor GetCarColor(int colorId)
        {
            for (int i = 0; i < CarColors.Length; i++)
            {
                if (CarColors[i].Id == colorId)
                {
                    return CarColors[i];
                }
            }

            return null;
        }

        public CfgCarCustom GetCarRim(int rimId)
        {
            for (int i = 0; i < CarRims.Length; i++)
            {
                if (CarRims[i].Id == rimId)
                {
                    return CarRims[i];
                }
            }

            return null;
        }
    }

    [Serializable]
    public class CfgCarQuality
    {
        public string[] Body;
        public string[] Interior;
        public string[] Lights;
        public string[] Matte;
        public string[] Taillights;
        public string[] Wheels;
        public string[] Windows;
    }

    /// <summary>
    /// Base for purchasable customizations: the Id matched by the Get lookups plus a cost in each
    /// currency.
    /// </summary>
    [Serializable]
    public class CfgCarCustom
    {
        public int Id;
        public int CostCur1;
        public int CostCur2;
    }

    /// <summary>
    /// Adds the paint color and four color tweaks, one for the garage and one per stage field.
    /// </summary>
    [Serializable]
    public class CfgCarColor : CfgCarCustom
    {
        public Color Color;
        public CfgCarColorTweak TweakGarage;
        public CfgCarColorTweak TweakStage1;
        public CfgCarColorTweak TweakStage2;
        public CfgCarColorTweak TweakStage3;
    }

    [Serializable]
    public class CfgCarColorTweak
    {
        public Color Main;
        public Color Reflection;
    }

    [Serializable]
    public class CfgCarWindowColor : CfgCarCustom
    {
        public Color Color;
        public Color ReflectionColor;
        public Color PreviewColor;
    }
}
