// Stand-in for Unity's application services: scene loading, quitting, PlayerPrefs kept in a file,
// the screen's resolution and window mode and the quality level, kept in that file as a Unity player
// keeps them, and the vSync and cursor settings, which keep the values they are given.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Application
	{
		public static void LoadLevel(string name) { SceneManagement.SceneManager.LoadScene(name); }
		public static void Quit() { Console.WriteLine("[Application.Quit]"); Driver.QuitRequested = true; }
		public static string dataPath { get { return PlayerPrefs.Folder; } }
	}

	// Kept in one file, "prefs.txt", in the folder that UNITY_PREFS_DIR names (by default the folder
	// "unity-game" in the user's local application data), so that a run or a test can have its own.
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;
		static string folder;
		internal static string Folder
		{
			get
			{
				string dir = Environment.GetEnvironmentVariable("UNITY_PREFS_DIR");
				if (string.IsNullOrEmpty(dir)) dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "unity-game");
				Directory.CreateDirectory(dir);
				return dir;
			}
		}
		static string FilePath { get { return Path.Combine(Folder, "prefs.txt"); } }
		static Dictionary<string, string> Values
		{
			get
			{
				if (values == null || folder != Folder)
				{
					folder = Folder;
					values = File.Exists(FilePath)
						? File.ReadAllLines(FilePath).Where(l => l.Contains('\t')).ToDictionary(l => l.Substring(0, l.IndexOf('\t')), l => l.Substring(l.IndexOf('\t') + 1))
						: new Dictionary<string, string>();
				}
				return values;
			}
		}
		static void Set(string key, string value) { Values[key] = value; Save(); }
		public static void Save() { File.WriteAllLines(FilePath, Values.Select(p => p.Key + "\t" + p.Value)); }
		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue)
		{
			return Values.TryGetValue(key, out string v) && int.TryParse(v, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i) ? i : defaultValue;
		}
		public static void SetInt(string key, int value) { Set(key, value.ToString(CultureInfo.InvariantCulture)); }
	}


	// Kept in the PlayerPrefs file under the keys a Unity player uses, so that the next run starts with them.
	public static class Screen
	{
		public static int width { get { return PlayerPrefs.GetInt("Screenmanager Resolution Width", 1920); } }
		public static int height { get { return PlayerPrefs.GetInt("Screenmanager Resolution Height", 1080); } }
		public static bool fullScreen
		{
			get { return PlayerPrefs.GetInt("Screenmanager Is Fullscreen mode", 1) == 1; }
			set { PlayerPrefs.SetInt("Screenmanager Is Fullscreen mode", value ? 1 : 0); }
		}
		public static void SetResolution(int w, int h, bool full)
		{
			PlayerPrefs.SetInt("Screenmanager Resolution Width", w);
			PlayerPrefs.SetInt("Screenmanager Resolution Height", h);
			fullScreen = full;
		}
	}

	public enum CursorLockMode { None, Locked, Confined }
	public static class Cursor
	{
		public static bool visible = true;
		public static CursorLockMode lockState;
	}

	public static class QualitySettings
	{
		public static int vSyncCount = 1;
		public static int GetQualityLevel() { return PlayerPrefs.GetInt("UnityGraphicsQuality", 3); }
		public static void SetQualityLevel(int index, bool applyExpensiveChanges) { PlayerPrefs.SetInt("UnityGraphicsQuality", index); }
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		// Loads at the end of the frame, through the builder that the host registered.
		public static void LoadScene(string name) { Driver.RequestLoad(name); }
	}
}
