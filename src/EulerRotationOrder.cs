using UnityEngine;

/// <summary>
/// The order in which to rotate, intrinsically, around each local axis, starting with the left-most element's axis and ending with the right-most element's axis.
/// </summary>
public enum EulerRotationOrder
{
	/// <summary>
	/// The underlying ints follow declaration order, so reordering changes any stored values.
	/// </summary>
	XYZ, YZX, ZXY, XZY, YXZ, ZYX
};
