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

	/// <summary>Walks forward with W for the time, then stops.</summary>
	protected static void Walk(float seconds)
	{
		Driver.Hold(KeyCode.W);
		Driver.Run(seconds);
		Driver.Release(KeyCode.W);
		Driver.Step();
	}

	/// <summary>Holds E for the time, then lets it go.</summary>
	protected static void HoldE(float seconds)
	{
		Driver.Hold(KeyCode.E);
		Driver.Run(seconds);
		Driver.Release(KeyCode.E);
		Driver.Step();
	}

	/// <summary>A click of the left mouse button, in the frame that takes it.</summary>
	protected static void Click()
	{
		Driver.Click();
		Driver.Step();
	}

	/// <summary>
	/// Stands the player where it stands now but a metre before the thing (behind it for a negative
	/// side), then turns and tilts the view with the mouse, as a player does, until it looks at it.
	/// </summary>
	protected static void Face(GameObject thing, float side = -1f)
	{
		Transform view = Scenes.View.transform;
		Vector3 at = thing.transform.position;
		Scenes.Player.transform.position = new Vector3(at.x, Scenes.Player.transform.position.y, at.z + side);
		for (int i = 0; i < 300; i++)
		{
			Vector3 to = at - view.position;
			float yaw = Turn(Mathf.Atan2(to.x, to.z) * Mathf.Rad2Deg - view.eulerAngles.y);
			float pitch = Turn(-Mathf.Atan2(to.y, Mathf.Sqrt(to.x * to.x + to.z * to.z)) * Mathf.Rad2Deg - view.localEulerAngles.x);
			if (Math.Abs(yaw) < 0.05f && Math.Abs(pitch) < 0.05f)
				break;
			// The controller turns two degrees a frame for a full axis.
			Driver.SetAxis("Mouse X", Mathf.Clamp(yaw / 2f, -1f, 1f));
			Driver.SetAxis("Mouse Y", Mathf.Clamp(-pitch / 2f, -1f, 1f));
			Driver.Step();
		}
		Driver.SetAxis("Mouse X", 0f);
		Driver.SetAxis("Mouse Y", 0f);
		Driver.Step();
	}

	static float Turn(float degrees)
	{
		return ((degrees % 360f) + 540f) % 360f - 180f;
	}

	/// <summary>Loads the scene and lets its objects start.</summary>
	protected static void Load(string scene)
	{
		Driver.Load(scene);
		Driver.Step();
	}
}
