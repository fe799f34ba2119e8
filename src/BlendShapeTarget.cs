using UnityEngine;

// one target of a blend shape: a mesh, and how much of it is blended in
[System.Serializable]
public class BlendShapeTarget
{
	public string name;
	public Mesh mesh;
	public float weight;
}
