/*
 * Widget base; a CacheByManager value of true lets UisManager track the widget among opened
 * widgets.
 */
namespace CarParkingGame.UiSolution.Interface
{
	public abstract class UisWidget : UisBaseObject
	{
		protected UisWidget() { }

		public virtual bool CacheByManager { get { return true; } }
	}
}
