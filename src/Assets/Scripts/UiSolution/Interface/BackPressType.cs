namespace CarParkingGame.UiSolution.Interface
{
	/// <summary>What asked to go back: the device back key, a close button or the game itself.</summary>
	public enum BackPressType
	{
		/// <summary>
		/// Passed through UisManager.OnBack to the current window, or to the screen when no window
		/// is open.
		/// </summary>
		HardwareButton,
		CloseButton,
		Other
	}
}
