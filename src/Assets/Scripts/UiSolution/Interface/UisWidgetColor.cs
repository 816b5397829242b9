/*
 * Widget that fades a colour through ISmoothColorUis. OnAwake sets the starting colour from
 * StartVisible and then runs the base setup. Only SpriteRenderer and Image graphics are coloured
 * here; any other graphic is left as authored.
 */
using UnityEngine;
using UnityEngine.UI;

namespace CarParkingGame.UiSolution.Interface
{
	public abstract class UisWidgetColor : UisWidget, ISmoothColorUis
	{
		[SerializeField] private SmoothColorData _smoothColorData;

		protected UisWidgetColor() { }
		
		public SmoothColorData SmoothColorData { get { return _smoothColorData; } }

		public override void OnAwake()
		{
			if (SmoothColorData.Graphic is SpriteRenderer)
			{
				((SpriteRenderer) SmoothColorData.Graphic).color = SmoothColorData.StartVisible
					? SmoothColorData.VisibleColor
					: SmoothColorData.HiddenColor;
			}
			else if (SmoothColorData.Graphic is Image)
			{
				((Image) SmoothColorData.Graphic).color = SmoothColorData.StartVisible
					? SmoothColorData.VisibleColor
					: SmoothColorData.HiddenColor;
			}
			base.OnAwake();
		}
	}
}
