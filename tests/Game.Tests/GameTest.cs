using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the engine afresh with its own PlayerPrefs folder and a seeded Random, and loads
/// scenes through the example's builders.
/// </summary>
public abstract class GameTest : IDisposable
{
	readonly string prefs = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));

	protected GameTest()
	{
		Environment.SetEnvironmentVariable("UNITY_PREFS_DIR", prefs);
		Driver.Reset();
		UnityEngine.Random.InitState(7);
		Scenes.Register();
	}

	public void Dispose()
	{
		Driver.Reset();
		if (Directory.Exists(prefs))
			Directory.Delete(prefs, true);
	}

	/// <summary>The scene's first component of the type, active or not.</summary>
	protected static T One<T>() where T : Component
	{
		return Driver.Objects().SelectMany(g => g.GetComponents<T>()).First();
	}

	/// <summary>What the scene's scripts threw (logged and swallowed, as Unity does).</summary>
	protected static string[] Thrown()
	{
		return Driver.Exceptions.Select(e => e.ToString()).ToArray();
	}

	/// <summary>Loads the scene and lets its objects start.</summary>
	protected static void Load(string scene)
	{
		Driver.Load(scene);
		Driver.Step();
	}
}
