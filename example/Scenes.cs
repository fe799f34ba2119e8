// The host's part, which Unity plays for the game: builds the scenes from the scripts' components, fills
// the fields that art would fill with blank placeholders, runs frames of 1/50 s and feeds them input.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	public static string current;

	// unloads the scene and builds the one named, as Application.LoadLevel does; GameState keeps its values
	public static bool Load(string name)
	{
		Action build = name switch { "StartGUI" => StartGUI, "demo" => Demo, "ColorPicker" => ColorPicker, _ => null };
		if (build == null)
		{
			return false;
		}
		Engine.Clear();
		current = name;
		build();
		FillArt();
		return true;
	}

	// one frame, then the scene that a script asked for
	public static void Frame()
	{
		Engine.Frame(1 / 50f);
		string next = Application.levelToLoad;
		Application.levelToLoad = null;
		if (next != null)
		{
			Load(next);
		}
	}

	public static void Frames(int n)
	{
		for (int i = 0; i < n; i++)
		{
			Frame();
		}
	}

	// the pointer moves to the screen point in one frame, and is released there in the next
	public static void Click(float x, float y, bool touch = false)
	{
		Input.mousePosition = new Vector3(x, y, 0);
		Frame();
		if (touch)
		{
			Input.touches = new[] { new Touch { phase = TouchPhase.Ended } };
		}
		else
		{
			Input.mouseButtonUp = true;
		}
		Frame();
	}

	public static void Key(string key)
	{
		Input.keysUp.Add(key);
		Frame();
	}

	private static void StartGUI()
	{
		GameObject menu = new GameObject("MainGUI");
		menu.AddComponent<MainGUI>();
		menu.AddComponent<LBManager>();
	}

	private static void Demo()
	{
		new GameObject("EventManagerGO").AddComponent<EventManager>();

		GameObject ball = Make("Ball", 0, -0.5f, 1);
		ball.AddComponent<Rigidbody>();
		ball.AddComponent<Collider>();
		ball.AddComponent<AudioSource>();
		ball.AddComponent<Renderer>();
		Make("BallSounds", 0, -0.5f, 1, ball);
		ball.AddComponent<MyAcceleration>();
		ball.AddComponent<BallSounds>();
		ball.AddComponent<BallTextureSwapper>();
		ball.AddComponent<BallCollidingScript>();

		GameObject mainSphere = Make("MainSphere", 0, 0, 5);
		mainSphere.AddComponent<Collider>().size = new Vector3(20, 20, 20);
		mainSphere.AddComponent<MainSphereColliderScript>();
		Make("PinsCollider", 0, -0.5f, 9).AddComponent<Collider>().size = new Vector3(3, 2, 2);
		for (int i = 1; i <= 3; i++)
		{
			GameObject pin = Make("Pin" + i, 0.3f * (i - 2), -0.5f, 9.5f);
			pin.AddComponent<Collider>();
			pin.AddComponent<AudioSource>();
			pin.AddComponent<PinSounds>();
		}

		GameObject alley = Make("Alley", 0, -1, 0);
		BlendShape blendShape = alley.AddComponent<BlendShape>();
		blendShape.baseMesh = AlleyMesh("polysurfAlley", 0);
		blendShape.targets = Enumerable.Range(1, 10).Select(level => new BlendShapeTarget
			{ name = "polysurfAlley" + level, mesh = AlleyMesh("polysurfAlley" + level, level), weight = level == 1 ? 1 : 0 }).ToArray();
		alley.AddComponent<ColliderUpdater>();
		alley.AddComponent<BlendShapeTranform>();
		alley.AddComponent<MeshCollider>().sharedMesh = blendShape.targets[0].mesh;
		alley.AddComponent<AudioSource>();

		GameObject mainCamera = Make("Main Camera", 0, 2.5f, -4);
		mainCamera.transform.eulerAngles = new Vector3(20, 0, 0);
		mainCamera.AddComponent<Camera>();
		mainCamera.AddComponent<CameraInitialPositions>();
		GameObject horizon = Make("Horizon", 0, 2.5f, -4, mainCamera);
		horizon.transform.rotation = mainCamera.transform.rotation;
		horizon.AddComponent<ArtificialHorizon>();

		Make("StartPoint", 0, -0.5f, 1).AddComponent<MoveStarPoint>();
		TextObject("LevelText", 3).AddComponent<LevelTextFieldScript>();
		TextObject("EventText", 2).AddComponent<EventDebugger>();
		TextObject("DebugText", 1).AddComponent<DebugDisplay>();
		GameObject cheering = Make("Cheering", 0, 0, 9);
		cheering.AddComponent<AudioSource>();
		cheering.AddComponent<CheeringSound>();
		GameObject noise = Make("BackgroundNoise", 0, 0, 0);
		noise.AddComponent<AudioSource>();
		noise.AddComponent<BackgroundNoise>();
	}

	// a "Main Camera" and a colour picker for each of four players: a ball between a left and a right button
	private static void ColorPicker()
	{
		Make("Main Camera", 0, 0, -10).AddComponent<Camera>();
		for (int player = 1; player <= 4; player++)
		{
			float x = 4 * player - 10;
			GameObject picker = Make("ColorPicker" + player, x, 0, 0);
			picker.AddComponent<AutoHideColorPicker>().colorPickerNumber = player;
			GameObject ball = Make("PickerBall" + player, x, 0, 0, picker);
			ball.AddComponent<Renderer>();
			ball.AddComponent<TextureSwapper>().playerNumber = player;
			foreach (ButtonChangeColor.buttonAction side in Enum.GetValues<ButtonChangeColor.buttonAction>())
			{
				float sideX = side == ButtonChangeColor.buttonAction.left ? x - 1.2f : x + 1.2f;
				GameObject button = Make(side + "Button" + player, sideX, 0, 0, picker);
				button.AddComponent<Collider>();
				ButtonChangeColor changeColor = button.AddComponent<ButtonChangeColor>();
				changeColor.button = side;
				changeColor.ball = ball;
			}
		}
	}

	private static GameObject Make(string name, float x, float y, float z, GameObject parent = null)
	{
		GameObject made = new GameObject(name);
		made.transform.position = new Vector3(x, y, z);
		made.transform.parent = parent?.transform;
		return made;
	}

	// a 3D text, whose renderer shows the font's texture
	private static GameObject TextObject(string name, float y)
	{
		GameObject text = Make(name, 0, y, 6);
		text.AddComponent<TextMesh>();
		text.AddComponent<Renderer>().material.mainTexture = new Texture2D { name = "font" };
		return text;
	}

	// a placeholder alley: a strip 10 long whose far end rises by half the level
	private static Mesh AlleyMesh(string name, int level)
	{
		Mesh mesh = new Mesh { name = name };
		mesh.vertices = new[] { new Vector3(-1, 0.5f * level, 10), new Vector3(1, 0.5f * level, 10), new Vector3(-1, 0, 0), new Vector3(1, 0, 0) };
		mesh.triangles = new[] { 0, 1, 2, 2, 1, 3 };
		return mesh;
	}

	// what art would fill: each empty Texture2D, AudioClip or Font field, or element, gets a blank one named after it
	private static void FillArt()
	{
		foreach (Component component in Engine.objects.SelectMany(o => o.GetComponents<Component>()))
		{
			foreach (FieldInfo field in component.GetType().GetFields())
			{
				if (field.GetValue(component) is Array array && IsArt(field.FieldType.GetElementType()))
				{
					for (int i = 0; i < array.Length; i++)
					{
						array.SetValue(array.GetValue(i) ?? Placeholder(field.FieldType.GetElementType(), field.Name + "[" + i + "]"), i);
					}
				}
				else if (IsArt(field.FieldType) && field.GetValue(component) == null)
				{
					field.SetValue(component, Placeholder(field.FieldType, field.Name));
				}
			}
		}
	}

	private static bool IsArt(Type type) => type == typeof(Texture2D) || type == typeof(AudioClip) || type == typeof(Font);

	private static UnityEngine.Object Placeholder(Type type, string name)
	{
		UnityEngine.Object art = (UnityEngine.Object)Activator.CreateInstance(type);
		art.name = name;
		return art;
	}
}
