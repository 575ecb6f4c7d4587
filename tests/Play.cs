using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the engine afresh on its own PlayerPrefs file and reads the output lines.</summary>
public abstract class Play : IDisposable
{
	protected readonly List<string> lines = new List<string>();
	readonly string prefs = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");

	protected Play()
	{
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefs);
		Restart();
	}

	/// <summary>A new launch: the engine forgets everything but the saved PlayerPrefs.</summary>
	protected void Restart()
	{
		Engine.Reset();
		Scenes.Register();
		Engine.output = lines.Add;
	}

	protected static void Do(params string[] commands)
	{
		foreach (string c in commands) Player.Command(c);
	}

	/// <summary>Saves the given settings, then opens the scene and lets it settle for a second.</summary>
	protected static void Open(string scene, params (string key, int value)[] prefs)
	{
		foreach (var p in prefs) PlayerPrefs.SetInt(p.key, p.value);
		Engine.Load(scene);
		Do("wait 1");
	}

	protected static int Menu { get { return Camera.main.GetComponent<MenuDisabler>().current_menu; } }
	protected static MainGameScript Main { get { return Find("Main").GetComponent<MainGameScript>(); } }
	protected static GameObject Ship { get { return Main.spaceship; } }
	protected static Gauges Gauges { get { return Find("Main").GetComponent<Gauges>(); } }

	/// <summary>The Game scene with the given settings, launched and flying under the ship's own control.</summary>
	protected static void Launch(params (string key, int value)[] prefs)
	{
		Open("Game", prefs.Concat(new[] { ("#Played", 5) }).ToArray());
		Do("tap launch_button", "wait 3.5");
	}
	protected static GameObject Find(string name) { return GameObject.Find(name); }

	public void Dispose() { File.Delete(prefs); }
}
