// Stand-in for the Unity engine's object model: Object, GameObject, Component, Behaviour and
// MonoBehaviour. It keeps the scene's objects and calls the scripts' messages by name; it draws nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class Object
	{
		internal bool destroyed;
		string _name;
		public virtual string name { get { return _name; } set { _name = value; } }

		public static bool operator ==(Object a, Object b)
		{
			bool an = (object)a == null || a.destroyed, bn = (object)b == null || b.destroyed;
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return ReferenceEquals(this, o) || o == null && destroyed; }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name + " (" + GetType().Name + ")"; }
		public int GetInstanceID() { return base.GetHashCode(); }

		internal Object Clone() { return (Object)MemberwiseClone(); }

		public static void Destroy(Object obj) { Destroy(obj, 0f); }
		public static void Destroy(Object obj, float t)
		{
			if (obj == null) return;
			Scene.Current.ScheduleDestroy(obj, Time.time + t);
		}

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return (T)Instantiate((Object)original, position, rotation); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object copy = Instantiate(original);
			Transform t = copy is GameObject g ? g.transform : ((Component)copy).transform;
			t.position = position;
			t.rotation = rotation;
			return copy;
		}
		public static Object Instantiate(Object original)
		{
			if (original is GameObject go) return GameObject.Copy(go);
			if (original is Component c)
			{
				GameObject g = GameObject.Copy(c.gameObject);
				return g.components[c.gameObject.components.IndexOf(c)];
			}
			return original.Clone();
		}

		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
		public static Object FindObjectOfType(Type type) { return FindObjectsOfType(type).FirstOrDefault(); }
		public static T[] FindObjectsOfType<T>() where T : Object { return FindObjectsOfType(typeof(T)).Cast<T>().ToArray(); }
		public static Object[] FindObjectsOfType(Type type)
		{
			return Scene.Current.AllObjects().Where(g => g.activeInHierarchy)
				.SelectMany(g => type == typeof(GameObject) ? new Object[] { g } : g.components.Where(type.IsInstanceOfType).ToArray()).ToArray();
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		bool _active = true;
		public string tag = "Untagged";
		public int layer;

		public GameObject(string name)
		{
			this.name = name;
			Scene.Current.Add(this);
			AddComponent<Transform>();
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public bool activeSelf { get { return _active; } }
		public bool activeInHierarchy { get { return _active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public bool active { get { return activeInHierarchy; } }
		public void SetActive(bool value)
		{
			if (_active == value) return;
			bool was = activeInHierarchy;
			_active = value;
			if (was != activeInHierarchy) Scene.Current.ActivationChanged(this, !was);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			c.name = name;
			components.Add(c);
			Scene.Current.Added(c);
			return c;
		}
		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
		public Component GetComponent(Type type) { return components.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c)); }
		public Component GetComponent(string type) { return components.FirstOrDefault(c => !c.destroyed && TypeMatches(c.GetType(), type)); }
		static bool TypeMatches(Type t, string name)
		{
			for (; t != null; t = t.BaseType) if (t.Name == name) return true;
			return false;
		}
		public T[] GetComponents<T>() { return GetComponents(typeof(T)).Cast<T>().ToArray(); }
		public Component[] GetComponents(Type type) { return components.Where(c => !c.destroyed && type.IsInstanceOfType(c)).ToArray(); }
		public T GetComponentInChildren<T>() { return (T)(object)GetComponentInChildren(typeof(T)); }
		public Component GetComponentInChildren(Type type) { return GetComponentInChildren(type, false); }
		public Component GetComponentInChildren(Type type, bool includeInactive)
		{
			if (!includeInactive && !activeInHierarchy) return null;
			Component c = GetComponent(type);
			if (c != null) return c;
			foreach (Transform child in transform.children)
			{
				c = child.gameObject.GetComponentInChildren(type, includeInactive);
				if (c != null) return c;
			}
			return null;
		}
		/// <summary>
		/// Parents are searched whether or not they are active, unlike Unity, whose
		/// GetComponentInParent by default returns components only on active objects.
		/// </summary>
		public T GetComponentInParent<T>()
		{
			for (Transform t = transform; t != null; t = t.parent) { T c = t.gameObject.GetComponent<T>(); if (c != null) return c; }
			return default(T);
		}
		internal IEnumerable<GameObject> Hierarchy()
		{
			yield return this;
			foreach (Transform child in transform.children.ToArray())
				foreach (GameObject g in child.gameObject.Hierarchy()) yield return g;
		}

		/// <summary>
		/// The options argument is ignored, so nothing is logged when no script receives the
		/// message, unlike Unity, which logs an error under RequireReceiver.
		/// </summary>
		public void SendMessage(string method, SendMessageOptions options)
		{
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour) Messages.Send(c, method);
		}

		public static GameObject Find(string name)
		{
			if (name.Contains("/"))
			{
				string[] parts = name.Trim('/').Split('/');
				GameObject root = Scene.Current.AllObjects().FirstOrDefault(g => g.activeInHierarchy && g.transform.parent == null && g.name == parts[0]);
				if (root == null) return null;
				Transform t = root.transform.Find(string.Join("/", parts.Skip(1)));
				return t != null && t.gameObject.activeInHierarchy ? t.gameObject : null;
			}
			return Scene.Current.AllObjects().FirstOrDefault(g => g.activeInHierarchy && g.name == name);
		}
		public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }
		public static GameObject FindGameObjectWithTag(string tag) { return FindGameObjectsWithTag(tag).FirstOrDefault(); }
		/// <summary>
		/// A tag that is not defined gives an empty array in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Scene.Current.AllObjects().Where(g => g.activeInHierarchy && g.tag == tag).ToArray();
		}


		// Instantiate: a copy of the hierarchy with its components' field values, references inside it
		// (arrays of them too, each copy its own array) pointed at the copies, as Unity's Instantiate does.
		internal static GameObject Copy(GameObject original)
		{
			var map = new Dictionary<Object, Object>();
			GameObject copy = CopyTree(original, null, map);
			foreach (Object o in map.Values.ToArray())
				if (o is Component c) Remap(c, map);
			if (copy.activeInHierarchy) foreach (GameObject g in copy.Hierarchy()) Scene.Current.Awaken(g);
			return copy;
		}
		static GameObject CopyTree(GameObject original, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject g = (GameObject)original.Clone();
			g.name = parent == null ? original.name + "(Clone)" : original.name;
			g.components = new List<Component>();
			map[original] = g;
			foreach (Component c in original.components)
			{
				// MemberwiseClone copies every field, private and unserialized ones too, whereas
				// Unity's Instantiate copies only serialized fields.
				Component cc = (Component)c.Clone();
				cc.gameObject = g;
				cc.Reset();
				g.components.Add(cc);
				map[c] = cc;
			}
			Transform t = g.transform;
			t.children = new List<Transform>();
			t._parent = null;
			Scene.Current.Add(g);
			if (parent != null) t.SetParent(parent, false);
			else { t.position = original.transform.position; t.rotation = original.transform.rotation; }
			foreach (Transform child in original.transform.children) CopyTree(child.gameObject, t, map);
			foreach (Component cc in g.components) Scene.Current.Added(cc, false);
			return g;
		}
		static void Remap(Component c, Dictionary<Object, Object> map)
		{
			for (Type type = c.GetType(); type != typeof(Component); type = type.BaseType)
				foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.Name == "gameObject" || f.Name == "children" || f.Name == "parent" && c is Transform) continue;
					object v = f.GetValue(c);
					// Only single references and arrays are remapped here, so a List field in the
					// copy is the same list as the original's, whereas Unity gives the copy its
					// own serialized list.
					if (v is Object o && map.TryGetValue(o, out Object to)) f.SetValue(c, to);
					else if (v is Object[] a)
					{
						Object[] b = (Object[])a.Clone();
						for (int i = 0; i < b.Length; i++)
							if ((object)b[i] != null && map.TryGetValue(b[i], out to)) b[i] = to;
						f.SetValue(c, b);
					}
				}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject != null ? gameObject.name : base.name; } set { if (gameObject != null) gameObject.name = value; else base.name = value; } }
		internal virtual void Reset() { }
		// What the engine does with the component each frame (animation, audio, navigation).
		internal virtual void Tick() { }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public Component GetComponent(string type) { return gameObject.GetComponent(type); }
		public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
	}

	public class Behaviour : Component
	{
		bool _enabled = true;
		public bool enabled
		{
			get { return _enabled; }
			set
			{
				if (_enabled == value) return;
				_enabled = value;
				if (this is MonoBehaviour && gameObject.activeInHierarchy && awoken) Messages.Send(this, value ? "OnEnable" : "OnDisable");
			}
		}
		internal bool awoken, started;
		internal override void Reset() { awoken = started = false; }
	}

	public class MonoBehaviour : Behaviour
	{
		internal List<Coroutine> coroutines = new List<Coroutine>();
		internal override void Reset() { base.Reset(); coroutines = new List<Coroutine>(); }

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var co = new Coroutine(this, routine);
			coroutines.Add(co);
			co.Step();
			return co;
		}
		public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
		public Coroutine StartCoroutine(string methodName, object value)
		{
			object r = Messages.Call(this, methodName, value == null ? new object[0] : new[] { value });
			return r is IEnumerator e ? StartCoroutine(e) : null;
		}
		public void StopAllCoroutines() { foreach (Coroutine c in coroutines) c.done = true; }
	}

	// Calls a script's message by name at any access level, as Unity does.
	internal static class Messages
	{
		static readonly Dictionary<(Type, string, int), MethodInfo> cache = new Dictionary<(Type, string, int), MethodInfo>();
		internal static MethodInfo Find(Type type, string name, int args)
		{
			if (cache.TryGetValue((type, name, args), out MethodInfo m)) return m;
			for (Type t = type; t != null && m == null; t = t.BaseType)
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args)
					?? (args == 0 ? null : t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == name && x.GetParameters().Length == 0));
			return cache[(type, name, args)] = m;
		}
		// A message from the engine: one that returns IEnumerator runs as a coroutine.
		internal static void Send(Component c, string name, params object[] args)
		{
			if (Call(c, name, args) is IEnumerator e && c is MonoBehaviour mb) mb.StartCoroutine(e);
		}
		internal static object Call(Component c, string name, params object[] args)
		{
			MethodInfo m = Find(c.GetType(), name, args.Length);
			if (m == null) return null;
			try
			{
				return m.Invoke(c, m.GetParameters().Length == 0 ? null : args);
			}
			catch (TargetInvocationException ex)
			{
				Debug.LogException(ex.InnerException);
				return null;
			}
		}
	}
}
