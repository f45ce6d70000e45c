namespace PocketSlider
{
	/// <summary>
	/// The way the gap moves in FrmSlider.SwitchPosition.
	/// </summary>
	public enum MoveDirection
	{
		MoveUp,
		MoveDown,
		MoveLeft,
		MoveRight
	}
}
