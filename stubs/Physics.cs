// Stand-in for the Unity engine: plain physics. Colliders are world boxes (rotation left aside); each
// fixed step moves Rigidbodies (a solid one stops against a solid box) and sends trigger and collision
// enter/exit messages when boxes start or stop overlapping (solid ones: touching). Also Physics.Raycast,
// CharacterController and NavMeshAgent.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
		public Transform transform { get { return collider == null ? null : collider.transform; } }
	}

	public class Collision
	{
		public Collider collider;
		public GameObject gameObject { get { return collider.gameObject; } }
	}

	public class Collider : Component
	{
		public bool enabled = true, isTrigger;
		public Vector3 center = Vector3.zero;
		public Rigidbody attachedRigidbody { get { return gameObject.GetComponent<Rigidbody>(); } }
		internal virtual Vector3 Extent { get { return Vector3.one; } }

		/// <summary>The world box: centre and full size.</summary>
		internal void Box(out Vector3 min, out Vector3 max)
		{
			Vector3 s = transform.lossyScale, e = Extent;
			Vector3 half = new Vector3(Math.Abs(s.x * e.x), Math.Abs(s.y * e.y), Math.Abs(s.z * e.z)) * 0.5f;
			Vector3 c = transform.TransformPoint(center);
			min = c - half; max = c + half;
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
		internal override Vector3 Extent { get { return size; } }
	}

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;
		internal override Vector3 Extent { get { return Vector3.one * radius * 2; } }
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool useGravity = true, isKinematic;
	}

	public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4 }

	public class CharacterController : Collider
	{
		public float radius = 0.5f, height = 2;
		public bool isGrounded { get; private set; }
		internal override Vector3 Extent { get { return new Vector3(radius * 2, height, radius * 2); } }

		/// <summary>Moves axis by axis; a move that runs into a solid collider stops against it.</summary>
		public CollisionFlags Move(Vector3 motion)
		{
			CollisionFlags flags = CollisionFlags.None;
			for (int axis = 0; axis < 3; axis++)
				if (motion[axis] != 0 && Physics.Sweep(this, axis, motion[axis]) != null)
					flags |= axis == 1 ? (motion.y < 0 ? CollisionFlags.Below : CollisionFlags.Above) : CollisionFlags.Sides;
			isGrounded = (flags & CollisionFlags.Below) != 0;
			return flags;
		}
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
		static readonly HashSet<KeyValuePair<Collider, Collider>> ignored = new HashSet<KeyValuePair<Collider, Collider>>(Pairs.Same);
		static HashSet<KeyValuePair<Collider, Collider>> touching = new HashSet<KeyValuePair<Collider, Collider>>(Pairs.Same);

		internal static IEnumerable<Collider> All()
		{
			return Engine.Scene().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Collider>()).Where(c => c.enabled && !c.destroyed).ToList();
		}

		internal static IEnumerable<Collider> Solids() { return All().Where(c => !c.isTrigger); }

		/// <summary>True when the boxes overlap by more than margin (a negative margin lets boxes that touch count).</summary>
		internal static bool Overlap(Collider a, Collider b, float margin = 1e-4f)
		{
			if (Ignored(a, b)) return false;
			Vector3 amin, amax, bmin, bmax;
			a.Box(out amin, out amax); b.Box(out bmin, out bmax);
			for (int i = 0; i < 3; i++)
				if (amin[i] >= bmax[i] - margin || bmin[i] >= amax[i] - margin) return false;
			return true;
		}

		/// <summary>A collider and the colliders above or below it in its hierarchy do not meet.</summary>
		static bool Related(Collider a, Collider b) { return a.transform.IsChildOf(b.transform) || b.transform.IsChildOf(a.transform); }

		/// <summary>Moves the collider's object along one axis in steps no longer than half its size; the first solid
		/// collider it runs into (one it was not already inside) stops it against that box, and is returned.</summary>
		internal static Collider Sweep(Collider own, int axis, float amount)
		{
			Vector3 min, max, bmin, bmax;
			own.Box(out min, out max);
			int n = (int)Math.Min(1000, Math.Ceiling(Math.Abs(amount) / Math.Max((max[axis] - min[axis]) * 0.5f, 1e-3f)));
			float step = amount / n;
			List<Collider> solids = Solids().Where(c => !Related(own, c)).ToList();
			for (int i = 0; i < n; i++)
			{
				List<Collider> inside = solids.Where(c => Overlap(own, c)).ToList();
				Vector3 p = own.transform.position;
				p[axis] += step;
				own.transform.position = p;
				own.Box(out min, out max);
				Collider hit = null;
				float back = 0;
				foreach (Collider c in solids.Where(c => !inside.Contains(c) && Overlap(own, c)))
				{
					c.Box(out bmin, out bmax);
					float depth = Math.Min(Math.Abs(step), step > 0 ? max[axis] - bmin[axis] : bmax[axis] - min[axis]);
					if (hit == null || depth > back) { hit = c; back = depth; }
				}
				if (hit == null) continue;
				p[axis] -= Math.Sign(step) * back;
				own.transform.position = p;
				return hit;
			}
			return null;
		}

		static bool Ignored(Collider a, Collider b) { return ignored.Contains(new KeyValuePair<Collider, Collider>(a, b)); }

		public static void IgnoreCollision(Collider a, Collider b) { IgnoreCollision(a, b, true); }

		public static void IgnoreCollision(Collider a, Collider b, bool ignore)
		{
			if (ignore) ignored.Add(new KeyValuePair<Collider, Collider>(a, b));
			else ignored.Remove(new KeyValuePair<Collider, Collider>(a, b));
		}

		public static bool Raycast(Ray ray, out RaycastHit hit) { return Raycast(ray, out hit, Mathf.Infinity); }

		/// <summary>The nearest enabled collider the ray meets within the distance (a box the ray starts inside is not met).</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
		{
			hit = new RaycastHit();
			float best = maxDistance;
			foreach (Collider c in All())
			{
				Vector3 min, max;
				c.Box(out min, out max);
				float near = float.NegativeInfinity, far = float.PositiveInfinity;
				bool miss = false;
				for (int i = 0; i < 3 && !miss; i++)
				{
					float o = ray.origin[i], d = ray.direction[i];
					if (Math.Abs(d) < 1e-8f) { miss = o < min[i] || o > max[i]; continue; }
					float t1 = (min[i] - o) / d, t2 = (max[i] - o) / d;
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (miss || far < near || near < 0) continue;
				float t = near;
				if (t <= best)
				{
					best = t;
					hit = new RaycastHit { collider = c, distance = t };
				}
			}
			return hit.collider != null;
		}

		/// <summary>One fixed step: moves the Rigidbodies (a solid one stops against a solid collider on that axis), then
		/// sends enter and exit messages: for triggers that overlap a Rigidbody or CharacterController, and for solid boxes
		/// that touch when one has a Rigidbody.</summary>
		internal static void Simulate(float dt)
		{
			foreach (Rigidbody r in Engine.Scene().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Rigidbody>()).Where(r => !r.destroyed && !r.isKinematic).ToList())
			{
				if (r.useGravity) r.velocity += gravity * dt;
				Vector3 move = r.velocity * dt;
				Collider own = r.gameObject.GetComponent<Collider>();
				if (own == null || own.isTrigger || !own.enabled) r.transform.position += move;
				else
					for (int axis = 0; axis < 3; axis++)
						if (move[axis] != 0 && Sweep(own, axis, move[axis]) != null) r.velocity[axis] = 0;
			}
			List<Collider> all = All().ToList();
			HashSet<KeyValuePair<Collider, Collider>> now = new HashSet<KeyValuePair<Collider, Collider>>(Pairs.Same);
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++)
				{
					Collider a = all[i], b = all[j];
					if (Related(a, b)) continue;
					bool meet = a.isTrigger || b.isTrigger
						? (a is CharacterController || b is CharacterController || a.attachedRigidbody != null || b.attachedRigidbody != null) && Overlap(a, b)
						: (a.attachedRigidbody != null || b.attachedRigidbody != null) && Overlap(a, b, -1e-3f);
					if (meet) now.Add(new KeyValuePair<Collider, Collider>(a, b));
				}
			foreach (KeyValuePair<Collider, Collider> p in now.Where(p => !touching.Contains(p)).ToList()) Message(p.Key, p.Value, true);
			foreach (KeyValuePair<Collider, Collider> p in touching.Where(p => !now.Contains(p)).ToList())
				if (!p.Key.destroyed && !p.Value.destroyed) Message(p.Key, p.Value, false);
			touching = now;
		}

		/// <summary>Pairs of colliders as the same objects, in either order.</summary>
		class Pairs : IEqualityComparer<KeyValuePair<Collider, Collider>>
		{
			internal static readonly Pairs Same = new Pairs();
			public bool Equals(KeyValuePair<Collider, Collider> x, KeyValuePair<Collider, Collider> y)
			{
				return ReferenceEquals(x.Key, y.Key) && ReferenceEquals(x.Value, y.Value) || ReferenceEquals(x.Key, y.Value) && ReferenceEquals(x.Value, y.Key);
			}
			public int GetHashCode(KeyValuePair<Collider, Collider> p) { return RuntimeHelpers.GetHashCode(p.Key) ^ RuntimeHelpers.GetHashCode(p.Value); }
		}

		static void Message(Collider a, Collider b, bool enter)
		{
			bool trigger = a.isTrigger || b.isTrigger;
			string name = (trigger ? "OnTrigger" : "OnCollision") + (enter ? "Enter" : "Exit");
			Engine.Send(a.gameObject, name, trigger ? (object)b : new Collision { collider = b });
			Engine.Send(b.gameObject, name, trigger ? (object)a : new Collision { collider = a });
		}
	}
}

namespace UnityEngine.AI
{
	/// <summary>Walks straight to its destination at its speed (no navigation mesh).</summary>
	public class NavMeshAgent : MonoBehaviour
	{
		public float speed = 3.5f, stoppingDistance;
		public bool isStopped, updateRotation = true;
		[NonSerialized] Vector3 target;
		[NonSerialized] bool hasPath;
		public Vector3 velocity { get; private set; }

		public bool SetDestination(Vector3 point) { target = point; hasPath = true; return true; }
		public void Stop() { isStopped = true; }
		public void Resume() { isStopped = false; }
		public bool Warp(Vector3 position) { transform.position = position; hasPath = false; velocity = Vector3.zero; return true; }

		void Update()
		{
			velocity = Vector3.zero;
			if (!hasPath || isStopped) return;
			Vector3 to = target - transform.position;
			to.y = 0;
			if (to.magnitude <= Math.Max(stoppingDistance, 1e-3f)) return;
			Vector3 step = Vector3.MoveTowards(transform.position, new Vector3(target.x, transform.position.y, target.z), speed * Time.deltaTime);
			velocity = (step - transform.position) / Time.deltaTime;
			if (updateRotation) transform.rotation = Quaternion.LookRotation(to);
			transform.position = step;
		}
	}
}
