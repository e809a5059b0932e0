using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: loads "MainMenu" as Unity's player would and runs the game's frames, taking one
/// command a line from standard input and printing what the screen would show.
/// </summary>
public static class Program
{
	public const string Help = @"Commands, one a line:
  press KEY...     press keys or input buttons in turn (KeyCode names: E, Return, Escape, Space,
                   Tab, Mouse0...; buttons: Fire1, Fire2, Fire3...)
  hold KEY         hold a key or button down, release KEY lets it go
  axis NAME VALUE  hold an input axis at the value until it is set again (Mouse X, Mouse Y, LT,
                   RT...); Mouse ScrollWheel turns one notch: the value for one frame, then 0
  slide NAME VALUE move the slider on the object of that name
  type TEXT        type the text, a key a character (? is Shift+Slash)
  click [OBJECT.]METHOD [TEXT]
                   a UI button: calls METHOD on the first active script that has it, or on the
                   object named; a method that takes a text gets TEXT, as a text field hands it
  show NAME        what the screen shows of the objects of that name
  wait SECONDS     let time pass
  quit             leave";

	public static void Main()
	{
		Start();
		string line;
		while (!Driver.QuitRequested && (line = Console.ReadLine()) != null && line.Trim() != "quit")
			Run(line.Trim());
		Console.WriteLine("== quit");
	}

	/// <summary>Registers the scenes and the printing, and loads "MainMenu".</summary>
	public static void Start()
	{
		Scenes.Register();
		// A text in view that changes is printed at once; one that changes out of view, as it comes into view.
		Driver.TextShown += t => { if (inView.Contains(t) && InView(t) && t.text.Length > 0) { shown.Add(t); Console.WriteLine("[" + t.name + "] " + t.text); } };
		Driver.SceneLoaded += s => { loaded = true; Console.WriteLine("== scene " + s); };
		Console.WriteLine(Help);
		Driver.Load("MainMenu");
		Wait(1f);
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
					if (IsKey(k, out KeyCode key))
						Driver.Press(key);
					else
						Driver.PressButton(k);
					// The engine takes a key again only after the frame that lets it go.
					Step();
					Step();
				}
				break;
			case "hold":
				if (IsKey(rest, out KeyCode held))
					Driver.Hold(held);
				else
					Driver.HoldButton(rest);
				break;
			case "release":
				if (IsKey(rest, out KeyCode released))
					Driver.Release(released);
				else
					Driver.ReleaseButton(rest);
				break;
			case "axis":
			case "slide":
				int last = rest.LastIndexOf(' ');
				float value = float.Parse(rest.Substring(last + 1), CultureInfo.InvariantCulture);
				string name = last < 0 ? "" : rest.Substring(0, last);
				if (words[0] == "axis")
				{
					Driver.SetAxis(name, value);
					// A wheel reports its motion in the frame it turns: one notch.
					if (name == "Mouse ScrollWheel")
					{
						Step();
						Driver.SetAxis(name, 0f);
					}
				}
				else
				{
					Slider slider = Driver.Objects().Where(g => g.name == name && g.activeInHierarchy).Select(g => g.GetComponent<Slider>()).FirstOrDefault(s => s != null);
					if (slider == null)
						Console.WriteLine("No slider is called " + name);
					else
						slider.value = value;
				}
				break;
			case "type":
				Type(rest);
				break;
			case "click":
				Click(rest);
				break;
			case "show":
				Show(rest);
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
	static HashSet<Text> inView = new HashSet<Text>();
	static bool loaded;

	/// <summary>
	/// One frame; then a text that comes into view (its object shown, the text enabled, its alpha
	/// and its canvas groups' above 0) is shown, as a changed text is; a text that its own
	/// animation brings up (a cue such as the board's "no answer") comes into view as the
	/// animation starts.
	/// </summary>
	public static void Step()
	{
		loaded = false;
		Driver.Step();
		// A scene loaded at the frame's end comes into view in the next, once its scripts have started.
		if (loaded)
			return;
		var now = new HashSet<Text>();
		foreach (Text t in Driver.Objects().Where(g => g.activeInHierarchy).Select(g => g.GetComponent<Text>()).Where(t => t != null))
		{
			Animation a = t.GetComponent<Animation>();
			bool cue = a != null && a.isPlaying && playing.Add(a);
			if (a != null && !a.isPlaying)
				playing.Remove(a);
			if (InView(t))
				now.Add(t);
			if ((cue || a == null && now.Contains(t) && !inView.Contains(t)) && t.text.Length > 0 && !shown.Contains(t))
				Console.WriteLine("[" + t.name + "] " + t.text);
		}
		inView = now;
		shown.Clear();
	}

	static bool InView(Text t)
	{
		// A canvas group at alpha 0, such as the closed backpack's, hides the texts under it.
		for (Transform p = t.transform; p != null; p = p.parent)
			if (p.GetComponent<CanvasGroup>()?.alpha <= 0f)
				return false;
		return t.gameObject.activeInHierarchy && t.enabled && t.alpha > 0f;
	}

	/// <summary>True when the word names a key (a KeyCode, "enter", or a digit's key) rather than an input button.</summary>
	static bool IsKey(string name, out KeyCode key)
	{
		key = name.Length == 1 && char.IsDigit(name[0]) ? KeyCode.Alpha0 + (name[0] - '0') : name.ToLowerInvariant() == "enter" ? KeyCode.Return : KeyCode.None;
		return key != KeyCode.None || Enum.TryParse(name, true, out key);
	}

	/// <summary>
	/// A UI button: it calls a method that returns nothing and takes no parameter or one text (what
	/// follows the method's name, as a text field hands over what was typed), on the first active
	/// script that has one, or on the object named before the dot.
	/// </summary>
	public static void Click(string line)
	{
		string[] words = line.Split(' ', 2);
		int dot = words[0].LastIndexOf('.');
		string method = words[0].Substring(dot + 1), target = dot < 0 ? null : words[0].Substring(0, dot);
		var found = Driver.Objects().Where(g => g.activeInHierarchy && (target == null || g.name == target))
			.SelectMany(g => g.GetComponents<MonoBehaviour>())
			.SelectMany(m => m.GetType().GetMethods().Where(f => f.Name == method).Select(f => (script: m, f))).ToArray();
		var button = found.FirstOrDefault(b => b.f.ReturnType == typeof(void) && b.f.GetParameters().Length < 2
			&& b.f.GetParameters().All(p => p.ParameterType == typeof(string)));
		if (button.f == null)
			Console.WriteLine(found.Length == 0 ? "No button calls " + words[0]
				: "No button calls " + words[0] + ": a button's method returns nothing and takes nothing or one text");
		else
			button.f.Invoke(button.script, button.f.GetParameters().Length == 0 ? null : new object[] { words.Length > 1 ? words[1] : "" });
	}

	/// <summary>
	/// Prints what the screen shows of the objects of that name: shown or not, where each stands and
	/// how it is turned, the clips and sounds that play on it, and its parts' numbers, flags and texts.
	/// </summary>
	public static void Show(string name)
	{
		GameObject[] found = Driver.Objects().Where(g => g.name == name).ToArray();
		if (found.Length == 0)
			Console.WriteLine("Nothing is called " + name);
		foreach (GameObject g in found)
		{
			Animation clips = g.GetComponent<Animation>();
			AudioSource[] sources = g.GetComponents<AudioSource>();
			Console.WriteLine("[" + name + "] " + string.Join(", ", new[] { (g.activeInHierarchy ? "shown" : "hidden") + " at " + g.transform.position + " turned " + g.transform.eulerAngles }
				.Concat((clips == null ? new AnimationState[0] : clips.Cast<AnimationState>()).Where(s => s.enabled).Select(s => "plays " + s.name))
				.Concat(sources.Where(a => a.isPlaying).Select(a => "sounds " + (a.clip == null ? "" : a.clip.name) + " at volume " + Invariant(a.volume)))
				.Concat(sources.Where(a => a.lastOneShot != null).Select(a => "last one-shot " + a.lastOneShot.name + " at volume " + Invariant(a.volume * a.lastOneShotScale)))));
			foreach (Component part in g.GetComponents<Component>())
			{
				// Its fields and its readable properties, but not the engine's name, tag and enabled.
				string[] values = part.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => Readable(f.FieldType)).Select(f => f.Name + " = " + Invariant(f.GetValue(part)))
					.Concat(part.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
						.Where(p => p.GetGetMethod() != null && p.GetIndexParameters().Length == 0 && !p.DeclaringType.IsAssignableFrom(typeof(Behaviour)) && Readable(p.PropertyType))
						.Select(p => p.Name + " = " + Invariant(p.GetValue(part)))).ToArray();
				bool off = part is Behaviour b && !b.enabled;
				if (values.Length > 0 || off)
					Console.WriteLine("  " + part.GetType().Name + (off ? " (off)" : "") + ": " + string.Join(", ", values));
			}
		}
	}

	/// <summary>A number, flag or text, or a list of numbers or flags.</summary>
	static bool Readable(Type type)
	{
		return type.IsPrimitive || type == typeof(string) || type.IsArray && type.GetElementType().IsPrimitive && type != typeof(char[]);
	}

	/// <summary>A value as the screen gives it; an array as a list.</summary>
	static string Invariant(object value)
	{
		return value is Array list ? "[" + string.Join(", ", list.Cast<object>().Select(Invariant)) + "]" : Convert.ToString(value, CultureInfo.InvariantCulture);
	}

	/// <summary>Types the text, a key press a frame; '?' is Shift+Slash.</summary>
	public static void Type(string text)
	{
		foreach (char ch in text)
		{
			KeyCode key = char.IsLetter(ch) ? Enum.Parse<KeyCode>(char.ToUpperInvariant(ch).ToString()) : char.IsDigit(ch) ? KeyCode.Alpha0 + (ch - '0')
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
