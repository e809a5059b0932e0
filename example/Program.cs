using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: loads "MainMenu" as Unity's player would and runs the game's frames, taking one
/// command a line from standard input and printing what the screen would show.
/// </summary>
public static class Program
{
	public const string Help = @"Commands, one a line:
  press KEY...     press keys in turn (KeyCode names: E, Return, Escape, Space, Tab, Mouse0...)
  hold KEY         hold a key down, release KEY lets it go
  type TEXT        type the text, a key a character (? is Shift+Slash)
  click METHOD     a UI button: calls METHOD on the script in the scene that has it
  wait SECONDS     let time pass
  quit             leave";

	public static void Main()
	{
		Scenes.Register();
		Driver.TextShown += t => { if (t.gameObject.activeInHierarchy && t.text.Length > 0) { shown.Add(t); Console.WriteLine("[" + t.name + "] " + t.text); } };
		Driver.SceneLoaded += s => Console.WriteLine("== scene " + s);
		Console.WriteLine(Help);
		Driver.Load("MainMenu");
		Wait(1f);
		string line;
		while (!Driver.QuitRequested && (line = Console.ReadLine()) != null && line.Trim() != "quit")
			Run(line.Trim());
		Console.WriteLine("== quit");
	}

	/// <summary>Carries out one command line, then lets a fifth of a second pass.</summary>
	public static void Run(string line)
	{
		string[] words = line.Split(' ', 2);
		string rest = words.Length > 1 ? words[1] : "";
		switch (words[0])
		{
			case "press":
				foreach (string k in rest.Split(' ', StringSplitOptions.RemoveEmptyEntries))
				{
					Driver.Press(Key(k));
					Step();
				}
				break;
			case "hold":
				Driver.Hold(Key(rest));
				break;
			case "release":
				Driver.Release(Key(rest));
				break;
			case "type":
				Type(rest);
				break;
			case "click":
				MonoBehaviour target = Driver.Objects().Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<MonoBehaviour>())
					.FirstOrDefault(m => m.GetType().GetMethod(rest) != null);
				if (target == null)
					Console.WriteLine("No button calls " + rest);
				else
					target.GetType().GetMethod(rest).Invoke(target, null);
				break;
			case "wait":
				Wait(float.Parse(rest, CultureInfo.InvariantCulture));
				break;
			default:
				Console.WriteLine(Help);
				break;
		}
		Wait(0.2f);
	}

	/// <summary>Frames of a thirtieth of a second until the time has passed.</summary>
	public static void Wait(float seconds)
	{
		for (float t = 0f; t < seconds - 1e-4f && !Driver.QuitRequested; t += 1f / 30f)
			Step();
	}

	static readonly HashSet<Animation> playing = new HashSet<Animation>();
	static readonly HashSet<Text> shown = new HashSet<Text>();

	/// <summary>
	/// One frame; then a text that an animation brings up (a cue such as the board's "no answer")
	/// is shown as it starts, as a changed text is.
	/// </summary>
	public static void Step()
	{
		Driver.Step();
		foreach (Text t in Driver.Objects().Where(g => g.activeInHierarchy).Select(g => g.GetComponent<Text>()).Where(t => t != null && t.text.Length > 0))
		{
			Animation a = t.GetComponent<Animation>();
			if (a == null)
				continue;
			if (a.isPlaying && playing.Add(a) && !shown.Contains(t))
				Console.WriteLine("[" + t.name + "] " + t.text);
			else if (!a.isPlaying)
				playing.Remove(a);
		}
		shown.Clear();
	}

	public static KeyCode Key(string name)
	{
		return name.ToLowerInvariant() == "enter" ? KeyCode.Return : (KeyCode)Enum.Parse(typeof(KeyCode), name, true);
	}

	/// <summary>Types the text, a key press a frame; '?' is Shift+Slash.</summary>
	public static void Type(string text)
	{
		foreach (char ch in text)
		{
			KeyCode key = char.IsLetter(ch) ? Key(char.ToUpperInvariant(ch).ToString()) : char.IsDigit(ch) ? KeyCode.Alpha0 + (ch - '0')
				: ch == ' ' ? KeyCode.Space : ch == '\'' ? KeyCode.Quote : ch == ',' ? KeyCode.Comma : ch == '.' ? KeyCode.Period : KeyCode.Slash;
			if (ch == '?')
				Driver.Hold(KeyCode.LeftShift);
			Driver.Press(key);
			Step();
			// The board takes a key as it comes up, so Shift stays down until then.
			Step();
			if (ch == '?')
			{
				Driver.Release(KeyCode.LeftShift);
				Step();
			}
		}
	}
}
