namespace CarParkingGame.UiSolution.Interface
{
	/// <summary>A UI element that fades its colour in and out (see UisUtils.SmoothColor).</summary>
	public interface ISmoothColorUis
	{
		SmoothColorData SmoothColorData { get; }
	}
}
