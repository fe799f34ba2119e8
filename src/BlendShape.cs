using UnityEngine;

// blend shape: the mesh that the alley shows is the base mesh plus, for each target,
// its weight (0 to 1) times the target's difference from the base mesh
public class BlendShape : MonoBehaviour {
	public Mesh baseMesh;
	public BlendShapeTarget[] targets;
	public Mesh outMesh;
	
	void Awake()
	{
		outMesh = MeshHelpers.DuplicateMesh(baseMesh, baseMesh.name);
	}
	
	void LateUpdate()
	{
		Vector3[] baseVertices = baseMesh.vertices;
		Vector3[] vertices = baseMesh.vertices;
		foreach(BlendShapeTarget target in targets)
		{
			Vector3[] targetVertices = target.mesh.vertices;
			float weight = Mathf.Clamp01(target.weight);
			for(int i = 0; i < vertices.Length; ++i)
			{
				vertices[i] += weight * (targetVertices[i] - baseVertices[i]);
			}
		}
		outMesh.vertices = vertices;
	}
}
