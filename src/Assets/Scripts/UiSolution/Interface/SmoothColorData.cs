/*
 * Settings for fading a SpriteRenderer or Image between a visible and a hidden color over a set
 * duration. The defaults are opaque black, transparent black and 0.25.
 */
using UnityEngine;
using UnityEngine.UI;

namespace CarParkingGame.UiSolution.Interface
{
    [System.Serializable]
    public class SmoothColorData
    {
        public bool StartVisible;
        public Component Graphic;
        public Color VisibleColor = Color.black;
        public Color HiddenColor = new Color(0, 0, 0, 0);
        public float SmoothColorDuration = 0.25f;

        /// <summary>
        /// Any other Graphic type reads as black, and writes to it are ignored.
        /// </summary>
        public Color GraphicsColor
        {
            get
            {
                if (Graphic is SpriteRenderer)
                    return ((SpriteRenderer) Graphic).color;
                if (Graphic is Image)
                    return ((Image) Graphic).color;
                return Color.black;
            }
            set
            {
                if (Graphic is SpriteRenderer)
                    ((SpriteRenderer)Graphic).color = value;
                if (Graphic is Image)
                    ((Image)Graphic).color = value;
            }
        }
    }
}
