using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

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
		Driver.TextShown += t => { if (t.gameObject.activeInHierarchy && t.text.Length > 0) Console.WriteLine("[" + t.name + "] " + t.text); };
		Driver.SceneLoaded += s => Console.WriteLine("== scene " + s);
		Console.WriteLine(Help);
		Driver.Load("MainMenu");
		Driver.Run(1f);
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
					Driver.Step();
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
				Driver.Run(float.Parse(rest, CultureInfo.InvariantCulture));
				break;
			default:
				Console.WriteLine(Help);
				break;
		}
		Driver.Run(0.2f);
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
			Driver.Step();
			// The board takes a key as it comes up, so Shift stays down until then.
			Driver.Step();
			if (ch == '?')
			{
				Driver.Release(KeyCode.LeftShift);
				Driver.Step();
			}
		}
	}
}
