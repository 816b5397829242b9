namespace CarParkingGame.UiSolution.Interface
{
	/// <summary>Screen edge a widget slides in from or out to.</summary>
	public enum WidgetMoveDirection
	{
		/// <summary>
		/// No edge to slide from or to.
		/// </summary>
		None,
		Top,
		Bottom,
		Left,
		Right
	}
}
