using UnityEngine;

/// <summary>
/// The position on the screen at which to anchor an object that has a Screen Position script attached.
/// </summary>
public enum GUIAnchor
{
	/// <summary>
	/// Corners only; each value pairs a vertical edge with a horizontal edge.
	/// </summary>
	LowerLeft,
	LowerRight,
	TopLeft,
	TopRight
};
