using System;
using System.Collections.Generic;
using System.IO;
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

	public void Dispose() { File.Delete(prefs); }
}
