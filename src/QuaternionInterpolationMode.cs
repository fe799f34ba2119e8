/*
 * Named choices for how quaternion interpolation is carried out.
 */
using UnityEngine;

public enum QuaternionInterpolationMode
{
	NoFlip,
	Average,
	Shortest,
	Longest,
	Cached,
	Slime
};
