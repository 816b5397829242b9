/*
 * Window base. By default, back hides the window only when fully Visible, its widgets open before
 * it, the background widget is used, and no widgets are requested.
 */
using System.Collections;
using System.Collections.Generic;

namespace CarParkingGame.UiSolution.Interface
{
	public abstract class UisWindow : UisWidget, IRequiresWidgets
	{
		protected UisWindow() { }

		public virtual void OnBack(BackPressType btn)
		{
			if (State == WidgetStateType.Visible)
			{
				UisManager.Hide(this);
			}
		}

		public virtual bool EnableWidgetsFirst
		{
			get { return true; }
		}

		public virtual bool EnableWindowBack
		{
			get { return true; }
        }

        public virtual IEnumerable<UisWidget> EnabledWidgets { get { yield break; } }
	}
}
