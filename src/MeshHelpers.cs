using UnityEngine;

public static class MeshHelpers
{
	// returns a new mesh of the given name, holding copies of the arrays of the given mesh
	public static Mesh DuplicateMesh(Mesh mesh, string name)
	{
		Mesh newMesh = new Mesh();
		newMesh.name = name;
		newMesh.vertices = mesh.vertices;
		newMesh.bindposes = mesh.bindposes;
		newMesh.boneWeights = mesh.boneWeights;
		newMesh.colors = mesh.colors;
		newMesh.normals = mesh.normals;
		newMesh.tangents = mesh.tangents;
		newMesh.triangles = mesh.triangles;
		newMesh.uv = mesh.uv;
		newMesh.uv2 = mesh.uv2;
		return newMesh;
	}
}
