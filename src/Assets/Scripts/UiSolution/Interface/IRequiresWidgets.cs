using System.Collections.Generic;

namespace CarParkingGame.UiSolution.Interface
{
	/// <summary>A screen or window that shows these widgets while it is open.</summary>
	public interface IRequiresWidgets
	{
		/// <summary>
		/// Opening the owner shows these and hides every other open manager-cached widget.
		/// </summary>
		IEnumerable<UisWidget> EnabledWidgets { get; }
	}
}
