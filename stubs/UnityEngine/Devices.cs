// A plain stand-in for the Unity engine: physics, camera, sound, rendering, GUI and storage, each plain,
// recording what it is asked for the host to report. Not Unity; it holds only what the game's scripts
// call and what a host needs.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	// moves by its forces, and by gravity when useGravity is on; no collisions
	public class Rigidbody : Component
	{
		public bool useGravity = true;
		public float mass = 1;
		public Vector3 velocity;
		private Vector3 force;

		public void AddForce(Vector3 force)
		{
			this.force += force;
		}

		internal void Step(float deltaTime)
		{
			velocity += force / mass * deltaTime;
			if (useGravity)
			{
				velocity += new Vector3(0, -9.81f, 0) * deltaTime;
			}
			transform.position += velocity * deltaTime;
			force = Vector3.zero;
		}
	}

	// the stand-in's one shape: a box of this size around the transform's position
	public class Collider : Component
	{
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public class MeshCollider : Collider
	{
		public Mesh sharedMesh;
	}

	public class Collision
	{
		public Vector3 relativeVelocity;
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			direction.Normalize();
			this.direction = direction;
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		// the nearest active collider whose box the ray crosses
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			float nearest = float.MaxValue;
			foreach (Collider collider in Engine.objects.Where(o => o.active).SelectMany(o => o.GetComponents<Collider>()))
			{
				Vector3 min = collider.transform.position - collider.size / 2, max = collider.transform.position + collider.size / 2;
				float near = 0, far = float.MaxValue;
				for (int axis = 0; axis < 3 && near <= far; axis++)
				{
					float o = Axis(ray.origin, axis), d = Axis(ray.direction, axis), t1 = (Axis(min, axis) - o) / d, t2 = (Axis(max, axis) - o) / d;
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (near <= far && near < nearest)
				{
					nearest = near;
					hitInfo.collider = collider;
				}
			}
			return hitInfo.collider != null;
		}

		private static float Axis(Vector3 v, int axis) => axis == 0 ? v.x : axis == 1 ? v.y : v.z;
	}

	// a pinhole camera at its transform, looking along its z axis
	public class Camera : Component
	{
		public float fieldOfView = 60;

		// the first active camera
		public static Camera main => Engine.objects.Where(o => o.active).Select(o => o.camera).FirstOrDefault(c => c != null);

		// the screen point at position.z in front of the camera
		public Vector3 ScreenToWorldPoint(Vector3 position) => transform.position + transform.rotation * Local(position, position.z);

		public Ray ScreenPointToRay(Vector3 position) => new Ray(transform.position, transform.rotation * Local(position, 1));

		private Vector3 Local(Vector3 position, float depth)
		{
			float halfHeight = depth * (float)Math.Tan(fieldOfView * Math.PI / 360);
			float halfWidth = halfHeight * Screen.width / Screen.height;
			return new Vector3((position.x / Screen.width * 2 - 1) * halfWidth, (position.y / Screen.height * 2 - 1) * halfHeight, depth);
		}
	}

	public class AudioClip : Object
	{
		// seconds; a blank clip lasts one
		public float length = 1;
	}

	// plays until the clip's length has passed, or Pause
	public class AudioSource : Component
	{
		// every sound played, for the host to report
		public static readonly List<string> played = new List<string>();
		public AudioClip clip;
		public float volume = 1, pitch = 1, minDistance = 1;
		private float endTime;

		public bool isPlaying => Time.time < endTime;

		public void Play()
		{
			if (clip != null)
			{
				endTime = Time.time + clip.length;
				Record(clip, volume);
			}
		}

		public void Pause()
		{
			endTime = 0;
		}

		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
			Record(clip, volume * volumeScale);
		}

		private void Record(AudioClip sound, float loudness)
		{
			played.Add(FormattableString.Invariant($"{name}: {sound.name} at volume {loudness:0.##}"));
		}
	}

	public class Texture : Object
	{
		public FilterMode filterMode = FilterMode.Bilinear;
	}

	public class Texture2D : Texture
	{
	}

	public enum FilterMode
	{
		Point, Bilinear
	}

	public class Material : Object
	{
		public Texture mainTexture;

		// only the main texture is kept
		public void SetTexture(string propertyName, Texture texture)
		{
			if (propertyName == "_MainTex")
			{
				mainTexture = texture;
			}
		}
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class TextMesh : Component
	{
		public string text;
	}

	// holds its arrays and, like Unity's, hands out and takes copies of them; no bounds are kept
	public class Mesh : Object
	{
		private Vector3[] mVertices = { }, mNormals = { };
		private Matrix4x4[] mBindposes = { };
		private BoneWeight[] mBoneWeights = { };
		private Color[] mColors = { };
		private Vector4[] mTangents = { };
		private int[] mTriangles = { };
		private Vector2[] mUv = { }, mUv2 = { };

		public Vector3[] vertices { get => Copy(mVertices); set => mVertices = Copy(value); }
		public Matrix4x4[] bindposes { get => Copy(mBindposes); set => mBindposes = Copy(value); }
		public BoneWeight[] boneWeights { get => Copy(mBoneWeights); set => mBoneWeights = Copy(value); }
		public Color[] colors { get => Copy(mColors); set => mColors = Copy(value); }
		public Vector3[] normals { get => Copy(mNormals); set => mNormals = Copy(value); }
		public Vector4[] tangents { get => Copy(mTangents); set => mTangents = Copy(value); }
		public int[] triangles { get => Copy(mTriangles); set => mTriangles = Copy(value); }
		public Vector2[] uv { get => Copy(mUv); set => mUv = Copy(value); }
		public Vector2[] uv2 { get => Copy(mUv2); set => mUv2 = Copy(value); }

		public void RecalculateBounds()
		{
		}

		private static T[] Copy<T>(T[] array) => (T[])array.Clone();
	}

	public class Font : Object
	{
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public Font font;
		public GUIStyleState normal = new GUIStyleState();
	}

	// records what OnGUI drew in the frame, in order, for the host to report
	public static class GUI
	{
		public static readonly List<(Rect position, string content)> drawn = new List<(Rect, string)>();
		public static Matrix4x4 matrix = Matrix4x4.identity;

		public static void DrawTexture(Rect position, Texture image)
		{
			drawn.Add((position, image.name));
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			drawn.Add((position, text));
		}
	}

	// an in-memory store
	public static class PlayerPrefs
	{
		private static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue) => values.TryGetValue(key, out object value) && value is int i ? i : defaultValue;
		public static string GetString(string key, string defaultValue) => values.TryGetValue(key, out object value) && value is string s ? s : defaultValue;

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static void SetString(string key, string value)
		{
			values[key] = value;
		}

		public static void DeleteAll()
		{
			values.Clear();
		}
	}
}
