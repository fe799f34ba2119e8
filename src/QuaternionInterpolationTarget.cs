/*
 * Pairs a rotation with its weight for weighted quaternion interpolation.
 */
using UnityEngine;

public struct QuaternionInterpolationTarget
{
	public Quaternion quaternion;
	public float weight;
}
