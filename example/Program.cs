// The start: the menu scene, then one command a line from standard input, each answered (README).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

// Reads commands from standard input until the input ends or a script has asked to quit, and skips
// blank lines without an echo. Each other line is echoed, handed to Run and answered with one
// result. Run either drives the scene host through Scenes, sets input or stored values, or reports
// the scene with Show.
Scenes.Load("StartGUI");
string line;
// The quit flag is checked first, so no further line is read once a script has quit.
while (!Application.quitRequested && (line = Console.ReadLine()) != null)
{
	// RemoveEmptyEntries collapses repeated spaces, and a blank line gives zero words.
	string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	if (words.Length > 0)
	{
		Console.WriteLine("> " + line);
		Console.WriteLine(Run(words));
	}
}
if (Application.quitRequested)
{
	Console.WriteLine("the game quit");
}

static string Run(string[] words)
{
	try
	{
		// A missing argument throws IndexOutOfRangeException and a bad number throws
		// FormatException. Both are caught below, and an unknown command falls out of the switch,
		// so all three end in "can't read".
		switch (words[0])
		{
			case "frames":
				Scenes.Frames(int.Parse(words[1]));
				return "ran " + words[1] + " frames; scene " + Scenes.current;
			case "click":
			case "touch":
				// Click runs two frames, moving the pointer in the first and releasing it in the
				// second. The reply is built by appending "ed", as in "clicked" or "touched".
				Scenes.Click(Number(words[1]), Number(words[2]), words[0] == "touch");
				return words[0] + "ed " + words[1] + " " + words[2] + "; scene " + Scenes.current;
			case "key":
				Scenes.Key(words[1]);
				return "released key " + words[1];
			case "tilt":
				Input.acceleration = Vector(words, 1);
				return "acceleration " + Input.acceleration;
			case "axis":
				Input.axes["Horizontal"] = Number(words[1]);
				Input.axes["Vertical"] = Number(words[2]);
				return "axes " + words[1] + " " + words[2];
			case "send":
				GameObject target = GameObject.Find(words[1]);
				// The argument depends on the word count. Three words send none. Four words send
				// the Collider of the object named by the fourth, and a missing object or collider
				// throws. Longer lines send a Collision whose velocity needs three numbers, as in
				// "send Ball OnCollisionEnter 0 0 5".
				object value = words.Length == 3 ? null
					: words.Length == 4 ? GameObject.Find(words[3])?.GetComponent<Collider>() ?? throw new FormatException()
					: new Collision { relativeVelocity = Vector(words, 3) };
				(target ?? throw new FormatException()).SendMessage(words[2], value);
				return "sent " + words[2] + " to " + words[1];
			case "pref":
				// Numeric values are stored as ints so that GetInt finds them, and GetInt returns
				// its default for a stored string.
				if (int.TryParse(words[2], out int number))
				{
					PlayerPrefs.SetInt(words[1], number);
				}
				else
				{
					PlayerPrefs.SetString(words[1], words[2]);
				}
				return "stored " + words[1];
			case "load":
				return Scenes.Load(words[1]) ? "loaded " + words[1] : "no scene " + words[1];
			case "show":
				return Show();
		}
	}
	catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
	{
	}
	return "can't read: " + string.Join(" ", words);
}

// The invariant culture reads "0.5" the same in every locale.
static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

static Vector3 Vector(string[] words, int first) => new Vector3(Number(words[first]), Number(words[first + 1]), Number(words[first + 2]));

// the scene, what OnGUI drew, each active object, and the sounds played since the last show
static string Show()
{
	List<string> lines = new List<string> { "scene " + Scenes.current };
	foreach ((Rect r, string content) in GUI.drawn)
	{
		// GUI rects count y from the top and clicks from the bottom. For example, y 100 and height
		// 40 on a 480 screen gives a centre at 480-100-20 = 360.
		string centre = FormattableString.Invariant($"{r.x + r.width / 2:0} {Screen.height - r.y - r.height / 2:0}");
		lines.Add("  drew " + content.Replace("\n", " / ") + ", centre at click " + centre);
	}
	foreach (GameObject o in Engine.objects.Where(o => o.active))
	{
		List<string> shows = new List<string> { "at " + o.transform.position };
		if (o.transform.eulerAngles != Vector3.zero)
		{
			shows.Add("turned " + o.transform.eulerAngles);
		}
		if (o.GetComponent<TextMesh>() is TextMesh text)
		{
			shows.Add("text \"" + text.text + "\"");
		}
		else if (o.GetComponent<Renderer>()?.material.mainTexture is Texture texture)
		{
			shows.Add("texture " + texture.name);
		}
		if (o.GetComponent<Rigidbody>() is Rigidbody body)
		{
			shows.Add("velocity " + body.velocity);
		}
		if (o.GetComponent<MeshCollider>() is MeshCollider meshCollider)
		{
			shows.Add("collider mesh " + (meshCollider.sharedMesh?.name ?? "none"));
		}
		if (o.GetComponent<BlendShape>()?.outMesh is Mesh mesh)
		{
			shows.Add("first vertex " + mesh.vertices[0]);
		}
		lines.Add("  " + o.name + " " + string.Join(", ", shows));
	}
	// Identical entries are merged, so three plays show as "(3 times)". Groups keep the order in
	// which each was first played.
	lines.AddRange(AudioSource.played.GroupBy(sound => sound).Select(g => "  played " + g.Key + (g.Count() > 1 ? " (" + g.Count() + " times)" : "")));
	// Clearing the list makes each show report only what played since the previous one.
	AudioSource.played.Clear();
	return string.Join(Environment.NewLine, lines);
}
