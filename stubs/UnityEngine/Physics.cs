// Stand-in for Unity's physics, plain: colliders are boxes (their bounds); a raycast finds the nearest
// enabled collider on the ray; triggers get Enter/Stay/Exit as bounds start, go on and stop overlapping;
// CharacterController.Move and Rigidbody velocities move their objects.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum ForceMode { Force, Impulse = 1, VelocityChange = 2, Acceleration = 5 }
	public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4 }

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
		public float distance { get; internal set; }
	}

	public struct Bounds
	{
		public Vector3 center, extents;
		public Bounds(Vector3 center, Vector3 size) { this.center = center; extents = size * 0.5f; }
		public Vector3 min { get { return center - extents; } }
		public Vector3 max { get { return center + extents; } }
		public bool Contains(Vector3 p)
		{
			return p.x >= min.x && p.x <= max.x && p.y >= min.y && p.y <= max.y && p.z >= min.z && p.z <= max.z;
		}
		public bool Intersects(Bounds b)
		{
			return min.x <= b.max.x && max.x >= b.min.x && min.y <= b.max.y && max.y >= b.min.y && min.z <= b.max.z && max.z >= b.min.z;
		}
		// Distance along the ray to the box, or -1.
		internal float Cast(Vector3 origin, Vector3 dir)
		{
			float tmin = 0f, tmax = float.MaxValue;
			for (int i = 0; i < 3; i++)
			{
				if (Mathf.Abs(dir[i]) < 1e-8f) { if (origin[i] < min[i] || origin[i] > max[i]) return -1f; continue; }
				float t1 = (min[i] - origin[i]) / dir[i], t2 = (max[i] - origin[i]) / dir[i];
				tmin = Mathf.Max(tmin, Mathf.Min(t1, t2));
				tmax = Mathf.Min(tmax, Mathf.Max(t1, t2));
				if (tmin > tmax) return -1f;
			}
			return tmin;
		}
	}

	public struct LayerMask
	{
		public int value;
		public static implicit operator int(LayerMask m) { return m.value; }
		public static implicit operator LayerMask(int v) { return new LayerMask { value = v }; }
	}

	/// <summary>
	/// Carries no contact data here, unlike Unity's Collision, which gives the other collider, the
	/// contact points and the relative velocity.
	/// </summary>
	public class Collision { }

	public class ControllerColliderHit
	{
		public Collider collider { get; internal set; }
		public Transform transform { get { return collider.transform; } }
	}


	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		public Rigidbody attachedRigidbody { get { return gameObject.GetComponentInParent<Rigidbody>(); } }
		internal virtual Vector3 Size { get { return Vector3.one; } }
		internal virtual Vector3 Center { get { return Vector3.zero; } }
		/// <summary>
		/// The box ignores the transform's rotation here, unlike Unity, whose bounds are the
		/// world-space box that encloses the rotated collider; spheres and capsules are also
		/// treated as boxes.
		/// </summary>
		public Bounds bounds { get { return new Bounds(transform.TransformPoint(Center), Abs(Vector3.Scale(transform.lossyScale, Size))); } }
		static Vector3 Abs(Vector3 v) { return new Vector3(Mathf.Abs(v.x), Mathf.Abs(v.y), Mathf.Abs(v.z)); }
		public Vector3 ClosestPointOnBounds(Vector3 p)
		{
			Bounds b = bounds;
			return new Vector3(Mathf.Clamp(p.x, b.min.x, b.max.x), Mathf.Clamp(p.y, b.min.y, b.max.y), Mathf.Clamp(p.z, b.min.z, b.max.z));
		}
	}
	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
		internal override Vector3 Size { get { return size; } }
		internal override Vector3 Center { get { return center; } }
	}
	public class SphereCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f;
		internal override Vector3 Size { get { return Vector3.one * radius * 2f; } }
		internal override Vector3 Center { get { return center; } }
	}
	public class CapsuleCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f, height = 2f;
		internal override Vector3 Size { get { return new Vector3(radius * 2f, height, radius * 2f); } }
		internal override Vector3 Center { get { return center; } }
	}

	// Moves by what it is told, stopped by nothing; collider hits are reported to the scripts.
	public class CharacterController : Collider
	{
		public float height = 2f, radius = 0.5f;
		public Vector3 center;
		internal override Vector3 Size { get { return new Vector3(radius * 2f, height, radius * 2f); } }
		internal override Vector3 Center { get { return center; } }
		public CollisionFlags Move(Vector3 motion)
		{
			// The ground is at the height the controller stands on: falling stops there.
			if (motion.y < 0f) motion.y = 0f;
			transform.position += motion;
			if (motion.sqrMagnitude > 0f)
				foreach (Collider c in Physics.Colliders().Where(c => c != this && !c.isTrigger && c.transform.root != transform.root && c.bounds.Intersects(bounds)).ToArray())
					foreach (Component s in gameObject.components.ToArray())
						if (s is MonoBehaviour) Messages.Send(s, "OnControllerColliderHit", new ControllerColliderHit { collider = c });
			// This stub always reports Below, unlike Unity, where the flags follow what the move
			// actually touched.
			return CollisionFlags.Below;
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1f, drag;
		public bool isKinematic, useGravity = true;
		public Vector3 position { get { return transform.position; } }
		public void AddForce(Vector3 force) { AddForce(force, ForceMode.Force); }
		public void AddForce(Vector3 force, ForceMode mode)
		{
			if (isKinematic) return;
			float dt = Time.fixedDeltaTime;
			velocity += mode == ForceMode.Force ? force * dt / mass : mode == ForceMode.Impulse ? force / mass : mode == ForceMode.Acceleration ? force * dt : force;
		}
		/// <summary>
		/// Has no effect in this stub, unlike Unity, where torque changes the body's angular
		/// velocity.
		/// </summary>
		public void AddTorque(Vector3 torque) { }
		public bool IsSleeping() { return isKinematic || velocity.sqrMagnitude < 1e-4f; }
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0f, -9.81f, 0f);
		public const int DefaultRaycastLayers = -5;
		internal static IEnumerable<Collider> Colliders()
		{
			return Scene.Current.AllObjects().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Collider>()).Where(c => c.enabled && !c.destroyed);
		}
		static bool InMask(Collider c, int mask) { return mask == -1 || c.gameObject.layer < 0 || c.gameObject.layer > 31 || (mask & (1 << c.gameObject.layer)) != 0; }

		public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
		{
			Vector3 dir = direction.normalized;
			var hits = new List<RaycastHit>();
			foreach (Collider c in Colliders())
			{
				// Triggers are never hit here, unlike Unity, where queries hit triggers by
				// default.
				if (!InMask(c, layerMask) || c.isTrigger) continue;
				Bounds b = c.bounds;
				if (b.Contains(origin)) continue;
				float d = b.Cast(origin, dir);
				if (d >= 0f && d <= maxDistance) hits.Add(new RaycastHit { collider = c, distance = d });
			}
			// Hits are sorted nearest first here, whereas Unity's RaycastAll gives no order.
			return hits.OrderBy(h => h.distance).ToArray();
		}
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
		{
			RaycastHit[] hits = RaycastAll(origin, direction, maxDistance, layerMask);
			hit = hits.FirstOrDefault();
			return hits.Length > 0;
		}
		// The capsule swept along the direction: every collider whose bounds the swept box meets.
		public static RaycastHit[] CapsuleCastAll(Vector3 point1, Vector3 point2, float radius, Vector3 direction, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
		{
			Vector3 r = Vector3.one * radius, end = direction.normalized * maxDistance;
			Vector3 lo = Vector3.Min(Vector3.Min(point1, point2), Vector3.Min(point1, point2) + end) - r;
			Vector3 hi = Vector3.Max(Vector3.Max(point1, point2), Vector3.Max(point1, point2) + end) + r;
			var swept = new Bounds((lo + hi) * 0.5f, hi - lo);
			Vector3 mid = (point1 + point2) * 0.5f;
			// The distance here is from the capsule's midpoint to the nearest point of each box,
			// not the distance along the sweep that Unity reports. Triggers are not skipped.
			return Colliders().Where(c => InMask(c, layerMask) && c.bounds.Intersects(swept))
				.Select(c => new RaycastHit { collider = c, distance = Vector3.Distance(mid, c.ClosestPointOnBounds(mid)) })
				.OrderBy(h => h.distance).ToArray();
		}

		static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		// Each body resting on what it landed on, by that contact.
		static readonly Dictionary<Rigidbody, (Collider, Collider)> resting = new Dictionary<Rigidbody, (Collider, Collider)>();

		// Moves rigidbodies, then sends the trigger and collision messages for pairs whose bounds meet.
		internal static void Simulate(Component[] all)
		{
			float dt = Time.deltaTime;
			foreach (Rigidbody rb in all.OfType<Rigidbody>().Where(r => !r.destroyed && r.gameObject.activeInHierarchy && !r.isKinematic))
			{
				if (rb.useGravity && !resting.ContainsKey(rb)) rb.velocity += gravity * dt;
				rb.velocity *= Mathf.Clamp01(1f - rb.drag * dt);
				rb.transform.position += rb.velocity * dt;
			}
			Collider[] cols = Colliders().ToArray();
			var now = new HashSet<(Collider, Collider)>();
			// Only moving things (a rigidbody or a character controller) start contacts, as in Unity.
			foreach (Collider a in cols.Where(c => c is CharacterController || c.attachedRigidbody != null))
				foreach (Collider b in cols)
				{
					if (a == b || a.transform.root == b.transform.root || !a.bounds.Intersects(b.bounds)) continue;
					var key = a.GetInstanceID() < b.GetInstanceID() ? (a, b) : (b, a);
					if (now.Contains(key)) continue;
					now.Add(key);
					bool trigger = a.isTrigger || b.isTrigger;
					if (!trigger && !(a is CharacterController) && !(b is CharacterController))
					{
						// A body stops where it hits; one that came down onto the top of what it hit rests there.
						Rigidbody rb = a.attachedRigidbody;
						if (rb != null && !rb.isKinematic && !touching.Contains(key))
						{
							Send(a, b, "OnCollisionEnter");
							if (a.bounds.min.y - rb.velocity.y * dt >= b.bounds.max.y) resting[rb] = key;
							rb.velocity = Vector3.zero;
						}
						else if (touching.Contains(key)) Send(a, b, "OnCollisionStay");
						continue;
					}
					if (!trigger) continue;
					Send(key.Item1, key.Item2, touching.Contains(key) ? "OnTriggerStay" : "OnTriggerEnter");
				}
			// A collider disabled, deactivated or destroyed while touching gets no exit, as in Unity.
			foreach (var key in touching.Where(k => !now.Contains(k)).ToArray())
			{
				bool trigger = key.Item1.isTrigger || key.Item2.isTrigger;
				if (cols.Contains(key.Item1) && cols.Contains(key.Item2)) Send(key.Item1, key.Item2, trigger ? "OnTriggerExit" : "OnCollisionExit");
			}
			touching.Clear();
			foreach (var k in now) touching.Add(k);
			foreach (var r in resting.Where(r => !now.Contains(r.Value)).ToArray()) resting.Remove(r.Key);
		}
		static void Send(Collider a, Collider b, string message)
		{
			bool collision = message.StartsWith("OnCollision");
			foreach (var (self, other) in new[] { (a, b), (b, a) })
			{
				object arg = collision ? new Collision() : (object)other;
				foreach (Component s in self.gameObject.components.ToArray())
					if (s is MonoBehaviour m && m.enabled && !s.destroyed) Messages.Send(s, message, arg);
			}
		}
		// Called when a scene is loaded: contacts of the old scene are forgotten.
		internal static void Clear() { touching.Clear(); resting.Clear(); }
	}
}

namespace UnityEngine.AI
{
	// Walks straight to its destination at its speed each frame, facing the way it walks.
	public class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f, stoppingDistance;
		Vector3 dest;
		bool hasDest;
		public Vector3 destination { get { return dest; } set { SetDestination(value); } }
		public bool SetDestination(Vector3 target) { dest = target; hasDest = true; return true; }
		public float remainingDistance { get { return hasDest ? Vector3.Distance(Flat(transform.position), Flat(dest)) : 0f; } }
		static Vector3 Flat(Vector3 v) { return new Vector3(v.x, 0f, v.z); }
		internal override void Tick()
		{
			if (!enabled || !hasDest) return;
			Vector3 to = Flat(dest) - Flat(transform.position);
			float step = speed * Time.deltaTime, d = to.magnitude;
			if (d <= stoppingDistance || d < 1e-4f || step <= 0f) return;
			Vector3 move = to / d * Mathf.Min(step, d - stoppingDistance > 0f ? d - stoppingDistance : d);
			transform.position += move;
			transform.rotation = Quaternion.LookRotation(to);
		}
	}
}
