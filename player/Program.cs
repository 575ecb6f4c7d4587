// The start: plays the engine's part. Loads the Splash scene, then reads commands, one a line.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Player
{
	public static void Main()
	{
		// Scenes must be registered before Load can build Splash by name.
		Scenes.Register();
		Engine.Load("Splash");
		string line;
		// Stops on the engine's quit flag, at end of input, or when Command returns false for
		// quit.
		while (!Engine.quit && (line = Console.ReadLine()) != null && Command(line)) { }
	}

	/// <summary>
	/// Invariant culture, so 0.5 reads as a half on any machine locale.
	/// </summary>
	static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	/// <summary>Runs one command; false on quit.</summary>
	public static bool Command(string line)
	{
		// Runs of spaces and tabs collapse, so a blank line gives no words and is skipped.
		string[] w = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return true;
		try
		{
			switch (w[0])
			{
				case "quit": return false;
				case "wait": Engine.Run(Number(w[1])); return true;
				case "tilt": Engine.Tilt(Number(w[1])); return true;
				case "back": Engine.Key(KeyCode.Escape); Engine.Frame(); return true;
				case "show": Show(); return true;
				case "tap": case "hold": case "drag": break;
				default: Console.WriteLine("unknown command: " + w[0]); return true;
			}
			GameObject g = null;
			Vector2 at = default(Vector2);
			// An off-screen object of that name is passed over for the first one on the screen.
			foreach (GameObject o in Engine.Objects.Where(o => o.name == w[1]))
				if (OnScreen(o, out at)) { g = o; break; }
			// GameObject.Find sees only active objects, which is how the two messages are told
			// apart.
			if (g == null) { Console.WriteLine((GameObject.Find(w[1]) == null ? "no active object to touch: " : "not on the screen: ") + w[1]); return true; }
			Engine.Touch(at, TouchPhase.Began);
			Engine.Frame();
			if (w[0] == "hold")
				for (int i = (int)Math.Round(Number(w[2]) / Engine.Step); i > 0; i--) { Engine.Touch(at, TouchPhase.Stationary); Engine.Frame(); }
			if (w[0] == "drag")
			{
				// drag keeps x and jumps in one Moved frame to a fraction of the screen height:
				// 0.25 on an 800-pixel screen gives y 200.
				at = new Vector2(at.x, Number(w[2]) * Screen.height);
				Engine.Touch(at, TouchPhase.Moved);
				Engine.Frame();
			}
			Engine.Touch(at, TouchPhase.Ended);
			Engine.Frame();
		}
		catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException)
		{
			// A missing word or an unreadable number is reported, and the loop goes on.
			Console.WriteLine("bad command: " + line);
		}
		return true;
	}

	/// <summary>The centre of the object's GUITexture, or of its GUI-drawn sprite, in screen pixels.</summary>
	static bool OnScreen(GameObject g, out Vector2 at)
	{
		Sprite2D sprite = g.GetComponent<Sprite2D>();
		if (g.guiTexture != null)
		{
			Rect r = g.guiTexture.GetScreenRect();
			at = new Vector2(r.x + r.width / 2, r.y + r.height / 2);
		}
		else if (sprite != null) at = new Vector2(sprite.x + sprite.width / 2, Screen.height - sprite.y - sprite.height / 2);
		else { at = default(Vector2); return false; }
		return at.x >= 0 && at.x <= Screen.width && at.y >= 0 && at.y <= Screen.height;
	}

	static void Show()
	{
		Console.WriteLine("scene: " + Application.loadedLevelName);
		Camera cam = Camera.main;
		// Only a camera with a MenuDisabler prints a menu line; the Game scene's camera has none.
		MenuDisabler menus = cam == null ? null : cam.GetComponent<MenuDisabler>();
		if (menus != null) Console.WriteLine("menu: " + menus.current_menu);
		foreach (GameObject g in Engine.Objects.Where(o => o.guiText != null && o.guiText.enabled))
			Console.WriteLine("text " + g.name + ": " + g.guiText.text.Replace("\n", "\\n"));
		foreach (string label in Engine.Labels) Console.WriteLine("label: " + label);
		foreach (Sprite2D s in Engine.Objects.Select(o => o.GetComponent<Sprite2D>()).Where(s => s != null && s.enabled))
			Console.WriteLine("gauge " + s.name + ": " + s.currentValue.ToString("0.##", CultureInfo.InvariantCulture));
		foreach (var p in PlayerPrefs.All) Console.WriteLine("pref " + p.Key + ": " + p.Value);
	}
}
