// Stand-in for Unity's Input: keys, mouse buttons, buttons and axes as the driver (the host) feeds them.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum KeyCode
	{
		None, Backspace, Tab, Return, Escape, Space, Quote, Comma, Minus, Period, Slash, Question,
		Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z, Delete,
		UpArrow, DownArrow, RightArrow, LeftArrow, F1, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
		RightShift, LeftShift, RightControl, LeftControl, RightAlt, LeftAlt,
		Mouse0, Mouse1, Mouse2, Mouse3, Mouse4, Mouse5, Mouse6,
		JoystickButton0, JoystickButton1, JoystickButton2, JoystickButton3, JoystickButton4, JoystickButton5,
		JoystickButton6, JoystickButton7, JoystickButton8, JoystickButton9,
		Joystick1Button0, Joystick1Button1, Joystick1Button2, Joystick1Button3, Joystick1Button4,
		Joystick1Button5, Joystick1Button6, Joystick1Button7, Joystick1Button8, Joystick1Button9
	}

	public static class Input
	{
		static readonly HashSet<string> held = new HashSet<string>(), down = new HashSet<string>(), up = new HashSet<string>();
		static readonly List<(string name, bool down, bool autoRelease)> queued = new List<(string, bool, bool)>();
		static readonly List<string> releaseNext = new List<string>();
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static Vector3 mousePosition { get; internal set; }

		internal static void Queue(string name, bool isDown, bool autoRelease) { queued.Add((name, isDown, autoRelease)); }
		internal static void Reset()
		{
			held.Clear(); down.Clear(); up.Clear(); queued.Clear(); releaseNext.Clear(); axes.Clear();
			mousePosition = Vector3.zero;
		}
		internal static void BeginFrame()
		{
			down.Clear();
			up.Clear();
			foreach (string k in releaseNext) { held.Remove(k); up.Add(k); }
			releaseNext.Clear();
			var later = new List<(string, bool, bool)>();
			foreach (var q in queued)
			{
				// A key pressed again before its release waits for the next frame.
				if (q.down && (held.Contains(q.name) || up.Contains(q.name))) { later.Add(q); continue; }
				if (q.down) { held.Add(q.name); down.Add(q.name); if (q.autoRelease) releaseNext.Add(q.name); }
				else if (held.Remove(q.name)) up.Add(q.name);
			}
			queued.Clear();
			queued.AddRange(later);
		}

		// Unity's key names ("e", "space", "left shift", "f1", "1", "return") to KeyCode names.
		static string KeyName(string name)
		{
			name = name.ToLowerInvariant();
			if (name.Length == 1 && char.IsDigit(name[0])) return "Alpha" + name;
			if (name.Length == 1 && char.IsLetter(name[0])) return name.ToUpperInvariant();
			switch (name)
			{
				case "up": case "down": case "left": case "right": return char.ToUpper(name[0]) + name.Substring(1) + "Arrow";
				case "enter": return "Return";
				case "'": return "Quote";
				case ",": return "Comma";
				case ".": return "Period";
				case "/": return "Slash";
				case "?": return "Question";
			}
			return string.Concat(name.Split(' ').Select(p => p.Length == 0 ? p : char.ToUpper(p[0]) + p.Substring(1)));
		}

		public static bool GetKey(KeyCode key) { return held.Contains(key.ToString()); }
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key.ToString()); }
		public static bool GetKeyUp(KeyCode key) { return up.Contains(key.ToString()); }
		/// <summary>
		/// An unknown key name gives false, where Unity throws.
		/// </summary>
		public static bool GetKeyDown(string name) { return down.Contains(KeyName(name)); }
		public static bool GetKeyUp(string name) { return up.Contains(KeyName(name)); }
		public static bool GetMouseButton(int button) { return GetKey(KeyCode.Mouse0 + button); }
		public static bool GetMouseButtonDown(int button) { return GetKeyDown(KeyCode.Mouse0 + button); }
		public static bool GetMouseButtonUp(int button) { return GetKeyUp(KeyCode.Mouse0 + button); }
		/// <summary>
		/// Buttons are only the names the driver queues with the "button:" prefix, not keys or
		/// mouse buttons; an unknown one gives false, where Unity throws.
		/// </summary>
		public static bool GetButton(string name) { return held.Contains("button:" + name); }
		public static bool GetButtonDown(string name) { return down.Contains("button:" + name); }

		// Movement axes follow the keys as well as what the driver sets.
		public static float GetAxis(string name)
		{
			// An axis that was never set gives 0, where Unity throws for one that is not set up;
			// keys give ±1 at once, without the smoothing Unity applies to Horizontal and
			// Vertical.
			axes.TryGetValue(name, out float v);
			if (name == "Horizontal") v += (GetKey(KeyCode.D) || GetKey(KeyCode.RightArrow) ? 1f : 0f) - (GetKey(KeyCode.A) || GetKey(KeyCode.LeftArrow) ? 1f : 0f);
			if (name == "Vertical") v += (GetKey(KeyCode.W) || GetKey(KeyCode.UpArrow) ? 1f : 0f) - (GetKey(KeyCode.S) || GetKey(KeyCode.DownArrow) ? 1f : 0f);
			return Mathf.Clamp(v, -1f, 1f);
		}
	}
}
