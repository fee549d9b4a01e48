// The start: plays the engine's part on the phone. It builds the scenes the scripts name, runs their
// frames and feeds them a player's touches, typed one command a line on standard input.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Runner
{
	static Vector2? held;

	public static void Start(int? seed)
	{
		UnityEngine.Random.generator = seed.HasValue ? new System.Random(seed.Value) : new System.Random();
		Engine.scenes["menu_scene"] = Scenes.Menu;
		Engine.scenes["start_scene"] = Scenes.Start;
		Engine.quit = false;
		PlayerPrefs.Reload();
		held = null;
		Engine.Load("menu_scene");
		Step();
	}

	public static void Main(string[] args)
	{
		int seedAt = Array.IndexOf(args, "--seed");
		Start(seedAt >= 0 && seedAt + 1 < args.Length ? int.Parse(args[seedAt + 1]) : (int?)null);
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
			Execute(line);
		PlayerPrefs.Save();
	}

	// One frame with the given touch, or the held one, or none.
	public static void Step(Touch? touch = null, bool escape = false)
	{
		if (Engine.quit)
			return;
		Input.touch = touch ?? (held.HasValue ? new Touch { position = held.Value, phase = TouchPhase.Stationary } : (Touch?)null);
		Input.escape = escape;
		Engine.Frame();
		Input.touch = null;
		Input.escape = false;
	}

	public static void Wait(float seconds)
	{
		// Frames are a fixed 1/60 s here, so a wait is rounded to whole frames: wait 0.5 runs 30
		// frames, and wait 0.005 runs none.
		for (int i = 0; i < Math.Round(seconds / Engine.FrameTime); i++)
			Step();
	}

	public static void Execute(string line)
	{
		string command = line.Trim().Split(' ')[0];
		string rest = line.TrimStart().Length > command.Length ? line.TrimStart().Substring(command.Length + 1) : "";
		switch (command)
		{
			case "tap":
			case "press":
				Vector2? point = ScreenPoint(rest.Trim());
				if (point == null)
					break;
				Step(new Touch { position = point.Value, phase = TouchPhase.Began });
				if (command == "press")
					held = point;
				else
					Step(new Touch { position = point.Value, phase = TouchPhase.Ended });
				break;
			case "release":
				if (held.HasValue)
				{
					Vector2 at = held.Value;
					held = null;
					Step(new Touch { position = at, phase = TouchPhase.Ended });
				}
				break;
			case "key":
				Step(null, rest.Trim() == "escape");
				break;
			case "type":
				if (!TouchScreenKeyboard.visible)
				{
					Console.WriteLine("no keyboard is open");
					break;
				}
				TouchScreenKeyboard.open.text = rest;
				Step();
				// The runner hides the keyboard itself; Unity's TouchScreenKeyboard.visible is
				// read-only and changes only when the player closes the keyboard.
				TouchScreenKeyboard.visible = false;
				Step();
				break;
			case "wait":
				float seconds;
				Wait(float.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds) ? seconds : 1f);
				break;
			case "show":
				Show();
				break;
			case "":
				break;
			default:
				Console.WriteLine("unknown command: " + command);
				break;
		}
	}

	static Vector2? ScreenPoint(string name)
	{
		GameObject target = Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy && Camera.main.InView(o.transform.position));
		if (target == null)
		{
			Console.WriteLine(name + " is not on the screen");
			return null;
		}
		Vector3 p = Camera.main.WorldToScreenPoint(target.transform.position);
		return new Vector2(p.x, p.y);
	}

	public static void Show()
	{
		Console.WriteLine("scene " + Engine.scene);
		// As a person reads the screen: top to bottom, then left to right.
		foreach (GameObject o in Engine.objects.OrderByDescending(o => Math.Round(o.transform.position.y, 1)).ThenBy(o => Math.Round(o.transform.position.x, 1)))
		{
			Renderer r = o.GetComponent<Renderer>();
			TextMesh t = o.GetComponent<TextMesh>();
			if (!o.activeInHierarchy || !Camera.main.InView(o.transform.position) || (r == null ? t == null || t.text == "" : !r.enabled))
				continue;
			string line = "  " + o.name;
			if (t != null)
				line += " \"" + t.text.Replace("\n", " ") + "\"";
			if (r != null && r.material.color.a < 0.99f)
				line += " dimmed";
			else if (r != null && (r.material.color.g < 0.99f || r.material.color.b < 0.99f))
				line += " red";
			Console.WriteLine(line);
		}
	}
}
