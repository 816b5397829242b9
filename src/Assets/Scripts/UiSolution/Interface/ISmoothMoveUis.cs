using UnityEngine;

namespace CarParkingGame.UiSolution.Interface
{
	/// <summary>A UI element that slides in and out (see UisUtils.SmoothMove).</summary>
	public interface ISmoothMoveUis
	{
		SmoothMoveData SmoothMoveData { get; }
		RectTransform SmoothMoveTrans { get; }
		float SmoothMoveDuration { get; }
		/// <summary>
		/// UisManager.Initialize calls this once for each registered widget that implements it.
		/// </summary>
		void SmoothMoveInitialize();
	}
}
