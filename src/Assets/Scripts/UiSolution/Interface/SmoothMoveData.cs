/*
 * Computes where a UI rectangle sits when visible and when pushed just off one screen edge, for
 * sliding it in from one direction and out toward another. CalculatePositions records the current
 * anchoredPosition as Visible, so it must run while the rectangle is in place. It then derives
 * HiddenFrom and HiddenTo from From and To.
 */
using UnityEngine;

namespace CarParkingGame.UiSolution.Interface
{
    [System.Serializable]
    public class SmoothMoveData
    {
        /// <summary>
        /// Shared by all instances through the one-argument overload; changing it affects every
        /// later calculation that uses it.
        /// </summary>
        public static Vector2 Offset = new Vector2(80f, 80f);
        public WidgetMoveDirection From;
        public WidgetMoveDirection To;

        public Vector2 Visible { get; set; }
        public Vector2 HiddenFrom { get; set; }
        public Vector2 HiddenTo { get; set; }

        public void CalculatePositions(RectTransform t)
        {
            CalculatePositions(t, Offset);
        }

        public void CalculatePositions(RectTransform t, Vector2 offset)
        {
            Visible = t.anchoredPosition;
            HiddenFrom = Calculate(t, From, offset);
            HiddenTo = Calculate(t, To, offset);
        }

        private Vector2 Calculate(RectTransform t, WidgetMoveDirection dir, Vector2 offset)
        {
            // None, or any direction not handled below, leaves the position unchanged.
            if (dir == WidgetMoveDirection.None)
                return t.anchoredPosition;

            var screenSize = UisManager.ScaledScreenSize;
            var visiblePos = t.anchoredPosition;

            var pos = new Vector2(t.localPosition.x, t.localPosition.y);
            // The size is the anchor span times the scaled screen size plus sizeDelta; the pivot
            // is then turned into an offset inside that size.
            var size = new Vector2(t.anchorMax.x * screenSize.x, t.anchorMax.y * screenSize.y) - new Vector2(t.anchorMin.x * screenSize.x, t.anchorMin.y * screenSize.y) + t.sizeDelta;
            var pivot = new Vector2(t.pivot.x * size.x, t.pivot.y * size.y);
            var finalPosition = Vector2.zero;
            
            // Half the scaled screen size is taken as the edge in local coordinates. The target is
            // shifted by the gap between local and anchored position, and only one axis changes.
            // For Bottom, with screen height 1080, size 200, pivot 0.5, offset 80 and local y 0,
            // the target is -540-200-80+100 = -720. An anchored y of 50 becomes -670, and the top
            // edge ends 80 below the screen.
            if (dir == WidgetMoveDirection.Bottom)
            {
                finalPosition = new Vector2(visiblePos.x, -screenSize.y / 2f - size.y - offset.y + pivot.y);
                finalPosition = visiblePos + (finalPosition - pos);
                finalPosition = new Vector2(visiblePos.x, finalPosition.y);
                return finalPosition;
            }
            if (dir == WidgetMoveDirection.Top)
            {
                finalPosition = new Vector2(visiblePos.x, screenSize.y / 2f + offset.y + pivot.y);
                finalPosition = visiblePos + (finalPosition - pos);
                finalPosition = new Vector2(visiblePos.x, finalPosition.y);
                return finalPosition;
            }
            if (dir == WidgetMoveDirection.Left)
            {
                finalPosition = new Vector2(-screenSize.x / 2f - size.x - offset.x + pivot.x, visiblePos.y);
                finalPosition = visiblePos + (finalPosition - pos);
                finalPosition = new Vector2(finalPosition.x, visiblePos.y);
                return finalPosition;
            }
            if (dir == WidgetMoveDirection.Right)
            {
                finalPosition = new Vector2(screenSize.x / 2f + offset.x + pivot.x, visiblePos.y);
                finalPosition = visiblePos + (finalPosition - pos);
                finalPosition = new Vector2(finalPosition.x, visiblePos.y);
                return finalPosition;
            }
            return t.anchoredPosition;
        }
    }
}
