/*
 * Coroutines that ease a UI object from its current position or colour to a target, sampling
 * UisSettings.AnimationCurve each frame. Progress t rises by deltaTime/duration and stops once it
 * passes 1. For example, at 60 fps with 0.4 s that takes about 25 frames. A zero duration, or a
 * start that already equals the target, sets the end value at once.
 */
using System.Collections;
using UnityEngine;

namespace CarParkingGame.UiSolution.Interface
{
    public static class UisUtils
    {
        public static IEnumerator SmoothMove(ISmoothMoveUis w, bool show)
        {
            if (w.SmoothMoveTrans == null)
            {
                yield break;
            }

            var startPos = w.SmoothMoveTrans.anchoredPosition;
            // Hiding slides toward HiddenTo, then the object is parked at HiddenFrom, so the next
            // show comes in from HiddenFrom.
            var endPos = show ? w.SmoothMoveData.Visible : w.SmoothMoveData.HiddenTo;

            // The instant path sets HiddenFrom, not HiddenTo, when hiding, to match the parking
            // spot set after an animated hide.
            if (w.SmoothMoveDuration == 0 || startPos == endPos)
            {
                if (show)
                {
                    w.SmoothMoveTrans.anchoredPosition = w.SmoothMoveData.Visible;
                }
                else
                {
                    w.SmoothMoveTrans.anchoredPosition = w.SmoothMoveData.HiddenFrom;
                }
                yield break;
            }

            var t = 0f;
            // t grows before the curve is sampled, so the first frame already moves and the last
            // sample has t just above 1.
            while (t <= 1.0f)
            {
                t += Time.deltaTime / w.SmoothMoveDuration;
                w.SmoothMoveTrans.anchoredPosition = Vector2.Lerp(startPos, endPos, UisManager.Settings.AnimationCurve.Evaluate(t));
                yield return null;
            }
            if (!show)
            {
                w.SmoothMoveTrans.anchoredPosition = w.SmoothMoveData.HiddenFrom;
            }
        }

        public static IEnumerator SmoothColor(ISmoothColorUis w, bool show)
        {
            var startColor = w.SmoothColorData.GraphicsColor;
            var endColor = show ? w.SmoothColorData.VisibleColor : w.SmoothColorData.HiddenColor;

            // With no final assignment after the loop, the end colour is the curve value at the
            // last sampled t.
            if (w.SmoothColorData.SmoothColorDuration == 0 || startColor == endColor)
            {
                w.SmoothColorData.GraphicsColor = endColor;
                yield break;
            }

            var t = 0f;
            while (t <= 1.0f)
            {
                t += Time.deltaTime / w.SmoothColorData.SmoothColorDuration;
                w.SmoothColorData.GraphicsColor = Color.Lerp(startColor, endColor, UisManager.Settings.AnimationCurve.Evaluate(t));
                yield return null;
            }
        }
    }
}
