namespace PocketSlider
{
	/// <summary>
	/// Pocket PC screen sizes, width by height, as Utilities.GetCurrentScreenSize reports them.
	/// </summary>
	public enum ScreenResolution
	{
		R240x240,
		R240x320,
		R240x400,
		R320x320,
		R480x480,
		R480x640,
		R480x800,
		Unsupported
	}
}
