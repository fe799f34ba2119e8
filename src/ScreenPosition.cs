/// <summary>
/// The position on the screen at which to anchor an object that has a ScreenPositioner script attached.
/// </summary>
public enum ScreenPosition
{
	/// <summary>
	/// Nine anchors in row order: upper row first, each row from left to right.
	/// </summary>
	UpperLeft,
	UpperMiddle,
	UpperRight,
	Left,
	Middle,
	Right,
	LowerLeft,
	LowerMiddle,
	LowerRight,
};
