namespace CarParkingGame.UiSolution.Interface
{
	/// <summary>Where a screen, window or widget is in its show/hide cycle.</summary>
	public enum WidgetStateType
	{
		Hidden,
		/// <summary>
		/// Opening and Closing lie between Hidden and Visible in the cycle.
		/// </summary>
		Opening,
		Visible,
		Closing
	}
}
