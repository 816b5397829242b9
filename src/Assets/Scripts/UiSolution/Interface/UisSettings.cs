/*
 * Component holding the easing curve sampled by every UisUtils animation.
 */
using UnityEngine;

namespace CarParkingGame.UiSolution.Interface
{
	public abstract class UisSettings : MonoBehaviour
	{
		public AnimationCurve AnimationCurve;
	}
}
