// A plain stand-in for the Unity engine: objects, components, behaviours, coroutines and the frame loop
// that a host runs. Not Unity; it holds only what the game's scripts call and what a host needs.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		public AudioSource audio => GetComponent<AudioSource>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public Renderer renderer => GetComponent<Renderer>();
		public Collider collider => GetComponent<Collider>();
		public Camera camera => GetComponent<Camera>();
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		// runs the routine at once up to its first yield; the frame loop resumes it
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine(routine);
			Engine.coroutines.Add(coroutine);
			return coroutine;
		}
	}

	public sealed class GameObject : Object
	{
		private readonly List<Component> components = new List<Component>();
		public bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public Transform transform { get; }
		public GameObject gameObject => this;
		public Camera camera => GetComponent<Camera>();
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public T[] GetComponents<T>() => components.OfType<T>().ToArray();

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		// the first active object of that name
		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.active && o.name == name);

		public void SetActiveRecursively(bool state)
		{
			active = state;
			foreach (Transform child in transform.children)
			{
				child.gameObject.SetActiveRecursively(state);
			}
		}

		// calls the method of that name on each behaviour of this object, with the value if it takes one
		public void SendMessage(string methodName, object value = null)
		{
			foreach (MonoBehaviour behaviour in GetComponents<MonoBehaviour>())
			{
				Engine.Call(behaviour, methodName, value);
			}
		}
	}

	// positions and rotations are held in world space: children do not follow their parent
	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		private Transform parentTransform;
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }

		public Transform parent
		{
			get => parentTransform;
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public Transform Find(string name) => children.FirstOrDefault(child => child.name == name);
	}

	public sealed class Coroutine
	{
		private readonly IEnumerator routine;
		private int frame;
		private float resumeTime;
		internal bool done;

		internal Coroutine(IEnumerator routine)
		{
			this.routine = routine;
			Step();
		}

		internal bool ready => routine.Current switch
		{
			WaitForSeconds => Time.time >= resumeTime,
			Coroutine inner => inner.done,
			_ => Engine.frameCount > frame,
		};

		internal void Step()
		{
			frame = Engine.frameCount;
			done = !routine.MoveNext();
			if (routine.Current is WaitForSeconds wait)
			{
				resumeTime = Time.time + wait.seconds;
			}
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	// the host's side: the loaded scene, and one frame of the player loop
	public static class Engine
	{
		public static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static int frameCount;

		// unloads the scene, as loading another one does
		public static void Clear()
		{
			objects.Clear();
			coroutines.Clear();
		}

		// Awake for the behaviours added since the last frame, then Start, physics, Update, coroutines,
		// LateUpdate and OnGUI, on active objects only; the input of the frame is then cleared
		public static void Frame(float deltaTime)
		{
			frameCount++;
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			List<MonoBehaviour> waking;
			while ((waking = Behaviours().Where(b => !b.awoken).ToList()).Count > 0)
			{
				Send(waking, "Awake", b => b.awoken = true);
			}
			Send(Behaviours().Where(b => !b.started), "Start", b => b.started = true);
			foreach (Rigidbody body in objects.Where(o => o.active).SelectMany(o => o.GetComponents<Rigidbody>()))
			{
				body.Step(deltaTime);
			}
			Send(Behaviours().Where(b => b.started), "Update");
			foreach (Coroutine coroutine in coroutines.ToList())
			{
				if (!coroutine.done && coroutine.ready)
				{
					coroutine.Step();
				}
			}
			coroutines.RemoveAll(c => c.done);
			Send(Behaviours().Where(b => b.started), "LateUpdate");
			GUI.drawn.Clear();
			Send(Behaviours().Where(b => b.started), "OnGUI");
			Input.EndFrame();
		}

		private static List<MonoBehaviour> Behaviours() =>
			objects.Where(o => o.active).SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList();

		private static void Send(IEnumerable<MonoBehaviour> behaviours, string message, System.Action<MonoBehaviour> before = null)
		{
			foreach (MonoBehaviour behaviour in behaviours.Where(b => b.gameObject.active))
			{
				before?.Invoke(behaviour);
				Call(behaviour, message);
			}
		}

		// an engine message: a method of that name on the class or a base class, private ones too
		internal static void Call(MonoBehaviour behaviour, string message, object value = null)
		{
			if (!behaviour.gameObject.active)
			{
				return;
			}
			for (System.Type type = behaviour.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
			{
				const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
				MethodInfo method = type.GetMethod(message, flags);
				if (method != null)
				{
					object[] arguments = method.GetParameters().Length == 0 ? null : new[] { value };
					method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, arguments, null);
					return;
				}
			}
		}
	}
}
