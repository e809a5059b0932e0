// Stand-in for Unity's animation, audio, rendering, light, camera and particle components. They keep
// state and follow time (clips play for their length); nothing is drawn or heard.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum WrapMode { Default = 0, Once = 1, Clamp = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

	public class AnimationClip : Object
	{
		public float length = 1f;
		public WrapMode wrapMode;
		internal readonly List<(string path, Type type, string property, AnimationCurve curve)> curves = new List<(string, Type, string, AnimationCurve)>();
		// A curve drives a member of a component under the animated object: "m_Enabled" switches the
		// component (a Behaviour, a Collider) on and off, any other name a float field or property; a
		// curve of the GameObject type ("m_IsActive") shows and hides the object.
		public void SetCurve(string relativePath, Type type, string propertyName, AnimationCurve curve) { curves.Add((relativePath, type, propertyName, curve)); }
	}

	public struct Keyframe
	{
		public float time, value;
		public Keyframe(float time, float value) { this.time = time; this.value = value; }
	}
	// Straight lines between its keys, flat before the first and after the last.
	public class AnimationCurve
	{
		public Keyframe[] keys;
		public AnimationCurve(params Keyframe[] keys) { this.keys = keys; }
		public static AnimationCurve Constant(float timeStart, float timeEnd, float value) { return new AnimationCurve(new Keyframe(timeStart, value), new Keyframe(timeEnd, value)); }
		public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd) { return new AnimationCurve(new Keyframe(timeStart, valueStart), new Keyframe(timeEnd, valueEnd)); }
		public float Evaluate(float t)
		{
			if (keys.Length == 0) return 0f;
			if (t <= keys[0].time) return keys[0].value;
			for (int i = 1; i < keys.Length; i++)
				if (t <= keys[i].time) return Mathf.Lerp(keys[i - 1].value, keys[i].value, (t - keys[i - 1].time) / Mathf.Max(keys[i].time - keys[i - 1].time, 1e-6f));
			return keys[keys.Length - 1].value;
		}
	}

	public class AnimationState
	{
		public string name;
		public AnimationClip clip;
		public float time;
		public float speed = 1f;
		public bool enabled;
		public WrapMode wrapMode;
		public float length { get { return clip.length; } }
		public float normalizedTime { get { return time / length; } set { time = value * length; } }
	}

	// A clip that no scene defines is created on first use with a plain length of one second.
	public class Animation : Behaviour, IEnumerable
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public AnimationClip clip;
		public WrapMode wrapMode;
		internal override void Reset() { base.Reset(); }

		public AnimationState this[string name]
		{
			get
			{
				if (!states.TryGetValue(name, out AnimationState s))
					states[name] = s = new AnimationState { name = name, clip = new AnimationClip { name = name }, wrapMode = wrapMode };
				return s;
			}
		}
		public IEnumerator GetEnumerator() { return states.Values.ToList().GetEnumerator(); }

		public bool isPlaying { get { return states.Values.Any(s => s.enabled); } }
		public bool IsPlaying(string name) { return states.TryGetValue(name, out AnimationState s) && s.enabled; }
		public bool Play() { return clip != null && Play(clip.name); }
		public bool Play(string name)
		{
			foreach (AnimationState other in states.Values) if (other.name != name) other.enabled = false;
			AnimationState s = this[name];
			if (!s.enabled || s.time >= s.length && !Loops(s)) s.time = s.speed < 0f ? s.length : 0f;
			s.enabled = true;
			return true;
		}
		public void CrossFade(string name, float fadeLength) { Play(name); }
		public void Stop() { foreach (AnimationState s in states.Values) { s.enabled = false; s.time = 0f; } }
		public void Stop(string name) { AnimationState s = this[name]; s.enabled = false; s.time = 0f; }

		static bool Loops(AnimationState s) { return s.wrapMode == WrapMode.Loop || s.wrapMode == WrapMode.PingPong || s.clip.wrapMode == WrapMode.Loop; }
		internal override void Tick()
		{
			foreach (AnimationState s in states.Values.ToArray())
			{
				if (!s.enabled) continue;
				s.time += Time.deltaTime * s.speed;
				// A looping clip's time counts on past its length, as Unity's does.
				if (Loops(s)) continue;
				if (s.time >= s.length || s.time < 0f)
				{
					s.enabled = s.wrapMode == WrapMode.ClampForever;
					s.time = Mathf.Clamp(s.time, 0f, s.length);
				}
				Sample(s);
			}
		}
		// Writes the clip's curves at the state's time, as the clip plays.
		void Sample(AnimationState s)
		{
			foreach (var c in s.clip.curves)
			{
				Transform t = c.path == "" ? transform : transform.Find(c.path);
				if (t != null && c.type == typeof(GameObject)) { t.gameObject.SetActive(c.curve.Evaluate(s.time) > 0.5f); continue; }
				Component target = t != null ? t.GetComponent(c.type) : null;
				if (target == null) continue;
				float v = c.curve.Evaluate(s.time);
				// "m_Enabled" is the scene's name for any component's enabled flag.
				bool enabling = c.property == "m_Enabled";
				string member = enabling ? "enabled" : c.property;
				object value = enabling ? v > 0.5f : v;
				var f = c.type.GetField(member);
				if (f != null) f.SetValue(target, value);
				else c.type.GetProperty(member)?.SetValue(target, value);
			}
		}
	}

	// Keeps the state it is given.
	public class Animator : Behaviour
	{
		public string currentState;
		public void Play(string state) { currentState = state; }
	}

	public class AudioClip : Object
	{
		public float length = 1f;
	}

	// Plays nothing; isPlaying stays true while the clip's length runs (or for ever when it loops).
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		float vol = 1f;
		// Kept within 0 and 1, as Unity keeps it.
		public float volume { get { return vol; } set { vol = Mathf.Clamp01(value); } }
		public float pitch = 1f;
		public bool loop;
		public float maxDistance = 500f;
		public float time;
		bool playing;
		public bool isPlaying { get { return playing; } }
		public void Play() { playing = true; time = 0f; }
		public void Stop() { playing = false; time = 0f; }
		public void PlayOneShot(AudioClip c) { PlayOneShot(c, 1f); }
		public void PlayOneShot(AudioClip c, float volumeScale) { lastOneShot = c; lastOneShotScale = volumeScale; }
		// What was last played as a one-shot and at what scale of the volume, for a host that wants to know.
		public AudioClip lastOneShot;
		public float lastOneShotScale = 1f;
		internal override void Tick()
		{
			if (!playing || AudioListener.pause) return;
			time += Time.deltaTime * Mathf.Abs(pitch);
			float length = clip != null ? clip.length : 1f;
			if (time >= length) { if (loop) time -= length; else { playing = false; time = 0f; } }
		}
	}

	public class AudioListener : Behaviour
	{
		public static float volume = 1f;
		public static bool pause;
	}

	public class AudioReverbZone : Behaviour
	{
		public float minDistance = 10f, maxDistance = 15f;
	}

	public class Texture : Object { }
	public class Texture2D : Texture { }

	// Keeps its properties by name.
	public class Material : Object
	{
		readonly Dictionary<string, object> props = new Dictionary<string, object>();
		public Material() { }
		public Material(Material source) { if (source != null) { foreach (var p in source.props) props[p.Key] = p.Value; } }
		public void SetColor(string name, Color value) { props[name] = value; }
		public Color GetColor(string name) { return props.TryGetValue(name, out object v) ? (Color)v : Color.white; }
		public void SetFloat(string name, float value) { props[name] = value; }
		public void EnableKeyword(string keyword) { props["keyword:" + keyword] = true; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		Material[] mats = { new Material() };
		public Material material { get { return mats[0]; } }
		// Seen when some corner or the centre of its bounds is in the main camera's view.
		public bool isVisible
		{
			get
			{
				Camera cam = Camera.main;
				if (!enabled || !gameObject.activeInHierarchy || cam == null || !cam.gameObject.activeInHierarchy) return false;
				Bounds b = bounds;
				for (int i = 0; i < 9; i++)
				{
					Vector3 p = i == 8 ? b.center : new Vector3((i & 1) == 0 ? b.min.x : b.max.x, (i & 2) == 0 ? b.min.y : b.max.y, (i & 4) == 0 ? b.min.z : b.max.z);
					Vector3 v = cam.WorldToViewportPoint(p);
					if (v.z >= cam.nearClipPlane && v.z <= cam.farClipPlane && v.x >= 0f && v.x <= 1f && v.y >= 0f && v.y <= 1f) return true;
				}
				return false;
			}
		}
		public Bounds bounds { get { return new Bounds(transform.position, transform.lossyScale); } }
		internal override void Reset() { mats = mats.Select(m => new Material(m)).ToArray(); }
	}
	public class MeshRenderer : Renderer { }
	public class SkinnedMeshRenderer : Renderer { }

	public class Light : Behaviour
	{
		public float intensity = 1f;
		public float range = 10f;
		public Color color = Color.white;
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;
		public float nearClipPlane = 0.3f, farClipPlane = 1000f;
		public float aspect { get { return Screen.width / (float)Screen.height; } }
		public static Camera main { get { return GameObject.FindGameObjectsWithTag("MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled); } }

		// Viewport: x and y 0..1 across the view, z the distance in front of the camera.
		public Vector3 WorldToViewportPoint(Vector3 p)
		{
			Vector3 l = Quaternion.Inverse(transform.rotation) * (p - transform.position);
			float t = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad), z = Mathf.Abs(l.z) < 1e-5f ? 1e-5f : l.z;
			return new Vector3(0.5f + l.x / (z * t * aspect) * 0.5f, 0.5f + l.y / (z * t) * 0.5f, l.z);
		}
		public Ray ViewportPointToRay(Vector3 v)
		{
			float t = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
			Vector3 d = new Vector3((v.x - 0.5f) * 2f * t * aspect, (v.y - 0.5f) * 2f * t, 1f);
			return new Ray(transform.position, transform.rotation * d);
		}
		public Ray ScreenPointToRay(Vector3 p) { return ViewportPointToRay(new Vector3(p.x / Screen.width, p.y / Screen.height, 0f)); }
	}

	public class ParticleSystem : Component
	{
		public struct MinMaxCurve
		{
			public float constantMin, constantMax;
			public MinMaxCurve(float min, float max) { constantMin = min; constantMax = max; }
		}
		// Module views onto the system's values, as Unity's modules are.
		public struct MainModule
		{
			internal ParticleSystem ps;
			public MinMaxCurve startLifetime { set { ps.startLifetimeMin = value.constantMin; ps.startLifetimeMax = value.constantMax; } }
			public bool loop { set { ps.loop = value; } }
			public float simulationSpeed { get { return ps.playbackSpeed; } set { ps.playbackSpeed = value; } }
		}
		public MainModule main { get { return new MainModule { ps = this }; } }
		public float startLifetimeMin = 5f, startLifetimeMax = 5f, playbackSpeed = 1f;
		public int maxParticles = 1000;
		public bool loop = true;
		bool playing;
		public bool isPlaying { get { return playing; } }
		public void Play() { playing = true; }
		public void Stop() { playing = false; }
	}

	public class WindZone : Component
	{
		public float windMain = 1f, windTurbulence = 1f;
	}

	public class Terrain : Behaviour
	{
		public float detailObjectDistance = 80f, detailObjectDensity = 1f;
		public static Terrain activeTerrain { get { return Object.FindObjectOfType<Terrain>(); } }
	}

}

namespace UnityEngine.Rendering
{
	public enum ShadowCastingMode { Off, On, TwoSided, ShadowsOnly }
}

namespace UnityEngine.Serialization
{
	public class FormerlySerializedAsAttribute : System.Attribute
	{
		public FormerlySerializedAsAttribute(string oldName) { }
	}
}

namespace UnityEngine.Video
{
	// Keeps its playing state; shows nothing.
	public class VideoPlayer : Behaviour
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}
}
