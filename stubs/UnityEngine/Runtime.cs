// Stand-in for Unity's player loop: the scene's objects, the frame (Start, FixedUpdate, Update,
// coroutines, LateUpdate, destruction), coroutines and their yield instructions, Time and Debug.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class YieldInstruction { }
	public class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour owner;
		readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal bool done;
		float until = -1f;
		Coroutine waitingFor;
		int startFrame;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			stack.Push(routine);
			startFrame = Time.frameCount;
		}

		// Runs the routine up to its next yield, unless what it waits for is still pending.
		internal void Step()
		{
			while (!done)
			{
				if (owner.destroyed || !owner.gameObject.activeInHierarchy) { done = true; return; }
				if (until >= 0f && Time.time < until) return;
				if (waitingFor != null && !waitingFor.done) return;
				until = -1f;
				waitingFor = null;
				IEnumerator top = stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) { Debug.LogException(e); done = true; return; }
				if (!more)
				{
					stack.Pop();
					if (stack.Count == 0) done = true;
					continue;
				}
				object current = top.Current;
				if (current is IEnumerator nested) { stack.Push(nested); continue; }
				if (current is WaitForSeconds w) until = Time.time + w.seconds;
				else if (current is Coroutine c) waitingFor = c;
				return;
			}
		}
		internal void FrameStep() { if (startFrame != Time.frameCount) Step(); }
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float unscaledTime { get; internal set; }
		public static float fixedDeltaTime = 0.02f;
		public static float timeScale = 1f;
		public static int frameCount { get; internal set; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogException(Exception e) { Console.WriteLine(e); Driver.Exceptions.Add(e); }
		/// <summary>
		/// Draws nothing in this stub, unlike Unity, which draws the line in the Scene view.
		/// </summary>
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
	}

	// The scene's objects and what the frame does with them.
	internal class Scene
	{
		internal static Scene Current = new Scene();
		internal string name = "";
		readonly List<GameObject> objects = new List<GameObject>();
		readonly List<(Object obj, float time)> toDestroy = new List<(Object, float)>();
		internal bool building;

		internal IEnumerable<GameObject> AllObjects() { return objects.Where(g => !g.destroyed).ToArray(); }
		internal void Add(GameObject g) { objects.Add(g); }
		internal void Added(Component c, bool awaken = true)
		{
			if (awaken && !building && c.gameObject.activeInHierarchy) Awaken(c);
		}
		internal void Awaken(GameObject g) { foreach (Component c in g.components.ToArray()) Awaken(c); }
		void Awaken(Component c)
		{
			if (!(c is Behaviour b) || b.awoken || c.destroyed) return;
			b.awoken = true;
			if (!(c is MonoBehaviour)) return;
			Messages.Send(c, "Awake");
			if (b.enabled && !c.destroyed && c.gameObject.activeInHierarchy) Messages.Send(c, "OnEnable");
		}
		internal void ActivationChanged(GameObject g, bool nowActive)
		{
			foreach (GameObject h in g.Hierarchy().ToArray())
			{
				if (h != g && !h.activeSelf) continue;
				foreach (Component c in h.components.ToArray())
				{
					if (!(c is MonoBehaviour b)) continue;
					if (nowActive)
					{
						if (!b.awoken) { if (!building) Awaken(c); }
						else if (b.enabled) Messages.Send(c, "OnEnable");
					}
					else
					{
						if (b.awoken && b.enabled) Messages.Send(c, "OnDisable");
						foreach (Coroutine co in b.coroutines) co.done = true;
					}
				}
			}
		}
		internal void ScheduleDestroy(Object obj, float time) { toDestroy.Add((obj, time)); }
		internal void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			if (obj is GameObject g)
			{
				foreach (GameObject h in g.Hierarchy().ToArray())
				{
					foreach (Component c in h.components.ToArray()) DestroyNow(c);
					h.destroyed = true;
				}
				if (g.transform._parent != null) g.transform._parent.children.Remove(g.transform);
				objects.Remove(g);
				return;
			}
			Component comp = (Component)obj;
			if (comp is MonoBehaviour b && b.awoken && comp.gameObject.activeInHierarchy)
			{
				if (b.enabled) Messages.Call(comp, "OnDisable");
				Messages.Call(comp, "OnDestroy");
			}
			comp.destroyed = true;
			if (!(comp is Transform)) comp.gameObject.components.Remove(comp);
		}

		static IEnumerable<T> Live<T>(IEnumerable<Component> all) where T : Component
		{
			foreach (Component c in all)
				if (c is T t && !c.destroyed && c.gameObject.activeInHierarchy && (!(c is Behaviour b) || b.enabled)) yield return t;
		}
		internal void Frame()
		{
			Component[] all = AllObjects().SelectMany(g => g.components).ToArray();
			foreach (MonoBehaviour m in Live<MonoBehaviour>(all))
				if (m.awoken && !m.started) { m.started = true; Messages.Send(m, "Start"); }
			// FixedUpdate runs once per frame here. Unity runs it at fixed steps, zero or more
			// times per frame.
			foreach (MonoBehaviour m in Live<MonoBehaviour>(all)) Messages.Call(m, "FixedUpdate");
			Physics.Simulate(all);
			foreach (Component c in Live<Component>(all)) c.Tick();
			foreach (MonoBehaviour m in Live<MonoBehaviour>(all))
				if (m.started) Messages.Call(m, "Update");
			foreach (MonoBehaviour m in all.OfType<MonoBehaviour>().Where(m => !m.destroyed).ToArray())
			{
				foreach (Coroutine co in m.coroutines.ToArray()) co.FrameStep();
				m.coroutines.RemoveAll(co => co.done);
			}
			foreach (MonoBehaviour m in Live<MonoBehaviour>(all)) Messages.Call(m, "LateUpdate");
			foreach (var d in toDestroy.Where(d => d.time <= Time.time).ToArray())
			{
				toDestroy.Remove(d);
				DestroyNow(d.obj);
			}
		}
		internal void Clear()
		{
			foreach (GameObject g in objects.ToArray()) if (g.transform._parent == null) DestroyNow(g);
			objects.Clear();
			toDestroy.Clear();
		}
	}

	// The host's part: what Unity's player would do around the scripts. The example and the tests use it
	// to register scene builders, load a scene, step frames and feed the keyboard, mouse and controller.
	public static class Driver
	{
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		static string pendingScene;
		public static readonly List<Exception> Exceptions = new List<Exception>();
		public static bool QuitRequested { get; internal set; }
		public static event Action<string> SceneLoaded;
		public static event Action<UI.Text> TextShown;
		internal static void TextChanged(UI.Text t) { TextShown?.Invoke(t); }

		public static void Register(string scene, Action builder)
		{
			builders[scene] = builder;
		}
		public static string ActiveScene { get { return Scene.Current.name; } }
		// Every object of the scene, active or not.
		public static GameObject[] Objects() { return Scene.Current.AllObjects().ToArray(); }

		// Loads now: destroys the scene's objects, builds the named scene, then wakes its objects.
		public static void Load(string scene)
		{
			if (!builders.TryGetValue(scene, out Action build)) throw new ArgumentException("No scene registered as " + scene);
			pendingScene = null;
			Scene s = Scene.Current;
			s.Clear();
			Physics.Clear();
			s.name = scene;
			s.building = true;
			try { build(); }
			finally { s.building = false; }
			foreach (GameObject g in s.AllObjects().ToArray()) if (g.activeInHierarchy) s.Awaken(g);
			SceneLoaded?.Invoke(scene);
		}
		internal static void RequestLoad(string scene) { pendingScene = scene; }

		// Resets the engine's static state: time, input, settings, quit flag, the host's handlers. Tests call it first.
		public static void Reset()
		{
			SceneLoaded = null;
			TextShown = null;
			Scene.Current.Clear();
			Scene.Current = new Scene();
			Time.time = Time.unscaledTime = 0f;
			Time.frameCount = 0;
			Time.timeScale = 1f;
			Input.Reset();
			QuitRequested = false;
			pendingScene = null;
			Exceptions.Clear();
			AudioListener.volume = 1f;
			AudioListener.pause = false;
			QualitySettings.vSyncCount = 1;
			Cursor.visible = true;
			Cursor.lockState = CursorLockMode.None;
		}

		// One frame of dt seconds of real time.
		public static void Step(float dt = 1f / 30f)
		{
			Time.deltaTime = dt * Time.timeScale;
			// The fixed step is made equal to the frame's scaled delta each frame. Unity keeps
			// fixedDeltaTime at its set value, 0.02 by default, whatever the frame length.
			Time.fixedDeltaTime = Time.deltaTime;
			Time.time += Time.deltaTime;
			Time.unscaledTime += dt;
			Time.frameCount++;
			Input.BeginFrame();
			Scene.Current.Frame();
			if (pendingScene != null) Load(pendingScene);
		}
		// Frames of dt seconds until the given real time has passed.
		public static void Run(float seconds, float dt = 1f / 30f)
		{
			for (float t = 0f; t < seconds - 1e-4f && !QuitRequested; t += dt) Step(dt);
		}

		public static void Press(KeyCode key) { Input.Queue(key.ToString(), true, true); }
		public static void Hold(KeyCode key) { Input.Queue(key.ToString(), true, false); }
		public static void Release(KeyCode key) { Input.Queue(key.ToString(), false, false); }
		public static void Click(int button = 0) { Press(KeyCode.Mouse0 + button); }
		public static void PressButton(string button) { Input.Queue("button:" + button, true, true); }
		public static void HoldButton(string button) { Input.Queue("button:" + button, true, false); }
		public static void ReleaseButton(string button) { Input.Queue("button:" + button, false, false); }
		public static void SetAxis(string axis, float value) { Input.axes[axis] = value; }
	}
}
