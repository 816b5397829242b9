/*
 * Widget that slides SmoothMoveTrans, by default its own RectTransform, over 0.4 s.
 * SmoothMoveInitialize, called from UisManager.Initialize, computes the positions and parks the
 * widget at HiddenFrom.
 */
using UnityEngine;

namespace CarParkingGame.UiSolution.Interface
{
	public abstract class UisWidgetMove : UisWidget, ISmoothMoveUis
	{
		[SerializeField] private SmoothMoveData _smoothMoveData;
		
		protected UisWidgetMove() { }

		public SmoothMoveData SmoothMoveData { get { return _smoothMoveData; } }

		public virtual RectTransform SmoothMoveTrans { get { return HolderTrans; } }

		public virtual float SmoothMoveDuration {get { return 0.4f; }}

		public virtual void SmoothMoveInitialize()
		{
			SmoothMoveData.CalculatePositions(SmoothMoveTrans);
			SmoothMoveTrans.anchoredPosition = SmoothMoveData.HiddenFrom;
		}
	}
}
