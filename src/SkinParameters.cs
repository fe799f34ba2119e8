/*
 * Holds the bind poses, bone transforms and bone weights used for skinning.
 */
using UnityEngine;


public struct SkinParameters
{
	public Matrix4x4[] bindPoses;
	public Transform[] bones;
	public BoneWeight[] weights;
};
