using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scenes the game loads, as their scene files would hold them: the real scripts on GameObjects
/// with the values a scene sets. A field left unset gets a blank placeholder of its type (missing art
/// is a blank placeholder), and a field of a script type the scene's one component of that type.
/// </summary>
public static partial class Scenes
{
	public static void Register()
	{
		Driver.Register("MainMenu", MainMenu);
		Driver.Register("Main", Game);
		Driver.Register("Mine", Mine);
	}

	/// <summary>A new object with the component, under parent, active or not.</summary>
	public static T Add<T>(string name, Transform parent = null, bool active = true) where T : Component
	{
		GameObject g = Obj(name, parent, active);
		return g.GetComponent<T>() ?? g.AddComponent<T>();
	}

	/// <summary>The object's component of the type, added if it has none.</summary>
	public static T On<T>(GameObject g) where T : Component
	{
		return g.GetComponent<T>() ?? g.AddComponent<T>();
	}

	/// <summary>The scene's first component of the type, active or not, or null.</summary>
	static T Find<T>() where T : Component
	{
		return Driver.Objects().Select(g => g.GetComponent<T>()).FirstOrDefault(c => c != null);
	}

	public static GameObject Obj(string name, Transform parent = null, bool active = true)
	{
		var g = new GameObject(name);
		if (parent != null)
			g.transform.SetParent(parent, false);
		g.SetActive(active);
		return g;
	}

	public static Slider Slider(string name, float max)
	{
		Slider s = Add<Slider>(name);
		s.maxValue = max;
		return s;
	}

	/// <summary>Gives every field the scene left unset a placeholder, as described above.</summary>
	public static void Fill()
	{
		MonoBehaviour[] scripts = Driver.Objects().SelectMany(g => g.GetComponents<MonoBehaviour>()).ToArray();
		Transform holder = Obj("Placeholders").transform;
		foreach (MonoBehaviour c in scripts)
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
				if (f.DeclaringType.Assembly != typeof(GameObject).Assembly && f.GetValue(c) == null)
					f.SetValue(c, Placeholder(f.FieldType, f.Name, holder, scripts));
	}

	static object Placeholder(Type t, string name, Transform holder, MonoBehaviour[] scripts)
	{
		if (t == typeof(string))
			return "";
		if (t.IsArray)
			return Array.CreateInstance(t.GetElementType(), 0);
		if (typeof(MonoBehaviour).IsAssignableFrom(t) && t.Assembly != typeof(GameObject).Assembly)
			return scripts.FirstOrDefault(t.IsInstanceOfType);
		if (t == typeof(GameObject))
			return Obj(name, holder);
		if (t == typeof(Transform))
			return Obj(name, holder).transform;
		if (typeof(Component).IsAssignableFrom(t))
			return Obj(name, holder).AddComponent(t);
		if (typeof(UnityEngine.Object).IsAssignableFrom(t) && !t.IsAbstract)
		{
			var o = (UnityEngine.Object)Activator.CreateInstance(t);
			o.name = name;
			return o;
		}
		return null;
	}

	/// <summary>The main menu: MainMenu1 with its pages and settings, and the loadout shop.</summary>
	static void MainMenu()
	{
		MainMenu1 menu = Add<MainMenu1>("Menu");
		Experience shop = Add<Experience>("Experience");
		menu.experience = shop;
		menu.main1 = Obj("main1");
		menu.page1 = Obj("page1");
		foreach (string page in new[] { "areUSure", "options", "Credits", "Controls", "ControlsXbox", "Shop", "Upload", "canvass", "page2", "page3", "page2b", "page2xbox" })
			typeof(MainMenu1).GetField(page).SetValue(menu, Obj(page, null, false));
		menu.VsyncSlider = Slider("VsyncSlider", 1);
		menu.detailDistanceSlider = Slider("detailDistanceSlider", 100);
		menu.detailDensitySlider = Slider("detailDensitySlider", 2);
		menu.ControlSlider = Slider("ControlSlider", 1);
		menu.ifpressed = Add<ClickA>("ifpressed").gameObject;
		menu.chuj = Add<MainMenuXbox>("chuj").gameObject;
		menu.xboxC = new[] { Obj("xboxPrompt", null, false) };
		menu.chuj.GetComponent<MainMenuXbox>().xboxLayout = menu.xboxC;
		menu.thiss = Obj("intro");
		shop.YesNo = Obj("YesNo", null, false);
		shop.Loading = Obj("Loading", null, false);
		Fill();
	}

	/// <summary>The game scene: the player, then each part of the house and its grounds.</summary>
	static void Game()
	{
		MakePlayer();
		// What the scene's scripts copy (Instantiate) lies here, switched off.
		Prefabs = Obj("Prefabs", null, false).transform;
		Board();
		Items();
		Monsters();
		World();
		Fill();
	}

	/// <summary>The mine, which the game loads from its entrance: plain ground, the player's footsteps and a way back.</summary>
	static void Mine()
	{
		MakePlayer();
		Player.AddComponent<FirstPersonController>();
		Footsteps();
		Ground("Rock", Vector3.zero, new Vector3(20f, 0.4f, 20f));
		EnterMine exit = Trigger("MineExit", new Vector3(0f, 0f, 4f), new Vector3(3f, 3f, 3f)).AddComponent<EnterMine>();
		exit.getOut = true;
		exit.load1 = Ring();
		Fill();
	}

	/// <summary>The player, tagged "Player", with its controller and its view a little above.</summary>
	static void MakePlayer()
	{
		Player = Obj("Player");
		Player.tag = "Player";
		Player.AddComponent<CharacterController>();
		View = Add<Camera>("Camera", Player.transform);
		View.tag = "MainCamera";
		View.transform.localPosition = new Vector3(0f, 0.8f, 0f);
	}

	public static GameObject Player;
	public static Camera View;
	static Transform Prefabs;

	static partial void Board();
	static partial void Items();
	static partial void Monsters();
	static partial void World();
}
