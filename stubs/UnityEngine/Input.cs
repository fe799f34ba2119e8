// A plain stand-in for the Unity engine: input, time, screen and application, which the host sets and reads.
// Not Unity; it holds only what the game's scripts call and what a host needs.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Input
	{
		public static Vector3 acceleration { get; set; }
		// origin bottom left
		public static Vector3 mousePosition { get; set; }
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		// released in this frame only
		public static readonly HashSet<string> keysUp = new HashSet<string>();
		public static bool mouseButtonUp;
		public static Touch[] touches = new Touch[0];

		public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float value) ? value : 0;
		public static bool GetKeyUp(string name) => keysUp.Contains(name);
		public static bool GetMouseButtonUp(int button) => button == 0 && mouseButtonUp;
		public static int touchCount => touches.Length;
		public static Touch GetTouch(int index) => touches[index];

		internal static void EndFrame()
		{
			keysUp.Clear();
			mouseButtonUp = false;
			touches = new Touch[0];
		}
	}

	public struct Touch
	{
		public TouchPhase phase;
	}

	public enum TouchPhase
	{
		Began, Moved, Stationary, Ended, Canceled
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		// the stand-in has no clock of its own: the time of the frames run
		public static float realtimeSinceStartup => time;
	}

	public static class Screen
	{
		public static int width { get; set; } = 800;
		public static int height { get; set; } = 480;
		public static int sleepTimeout { get; set; }
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public enum RuntimePlatform
	{
		LinuxPlayer, Android
	}

	public static class Application
	{
		public static RuntimePlatform platform { get; set; }
		// the scene asked for, for the host to load
		public static string levelToLoad;
		public static bool quitRequested;

		public static void LoadLevel(string name)
		{
			levelToLoad = name;
		}

		public static void Quit()
		{
			quitRequested = true;
		}
	}
}
