/*
 * Bundles a mesh's vertex data, skinning data and triangle indices into one value.
 */
using UnityEngine;


public struct MeshParameters
{
	public Vector3[] vertices;
	public Matrix4x4[] bindPoses;
	public BoneWeight[] boneWeights;
	public Color[] colors;
	public Vector3[] normals;
	public Vector4[] tangents;
	public int[] triangles;
	public Vector2[] uv;
	public Vector2[] uv2;
};
