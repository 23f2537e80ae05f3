// Stand-in for the Unity engine: plain physics. Colliders are world boxes (rotation left aside); each
// fixed step moves Rigidbodies and sends trigger and collision enter/exit messages when boxes start or
// stop overlapping. Also Physics.Raycast, CharacterController and NavMeshAgent.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
		public Vector3 GetPoint(float d) { return origin + direction * d; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
		public float distance;
		public Transform transform { get { return collider == null ? null : collider.transform; } }
		public Rigidbody rigidbody { get { return collider == null ? null : collider.attachedRigidbody; } }
	}

	public class Collision
	{
		public Collider collider;
		public Vector3 relativeVelocity;
		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
		public Rigidbody rigidbody { get { return collider.attachedRigidbody; } }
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

	public class CapsuleCollider : Collider
	{
		public float radius = 0.5f, height = 2;
		internal override Vector3 Extent { get { return new Vector3(radius * 2, height, radius * 2); } }
	}

	public class MeshCollider : Collider { }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool useGravity = true, isKinematic;
		public float mass = 1, drag;
		public void AddForce(Vector3 f) { velocity += f / mass; }
	}

	public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4 }

	public class CharacterController : Collider
	{
		public float radius = 0.5f, height = 2, slopeLimit = 45, stepOffset = 0.3f;
		public bool isGrounded { get; private set; }
		public Vector3 velocity { get; private set; }
		internal override Vector3 Extent { get { return new Vector3(radius * 2, height, radius * 2); } }

		/// <summary>Moves axis by axis; a move that would run into a solid collider is stopped there.</summary>
		public CollisionFlags Move(Vector3 motion)
		{
			CollisionFlags flags = CollisionFlags.None;
			Vector3 start = transform.position;
			for (int axis = 0; axis < 3; axis++)
			{
				if (motion[axis] == 0) continue;
				Vector3 p = transform.position;
				p[axis] += motion[axis];
				transform.position = p;
				if (Physics.Solids().Any(c => c != this && !c.gameObject.transform.IsChildOf(transform) && Physics.Overlap(this, c)))
				{
					p[axis] -= motion[axis];
					transform.position = p;
					flags |= axis == 1 ? (motion.y < 0 ? CollisionFlags.Below : CollisionFlags.Above) : CollisionFlags.Sides;
				}
			}
			isGrounded = (flags & CollisionFlags.Below) != 0;
			velocity = Time.deltaTime > 0 ? (transform.position - start) / Time.deltaTime : Vector3.zero;
			return flags;
		}
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
		static readonly HashSet<KeyValuePair<Collider, Collider>> ignored = new HashSet<KeyValuePair<Collider, Collider>>();
		static HashSet<KeyValuePair<Collider, Collider>> touching = new HashSet<KeyValuePair<Collider, Collider>>();

		internal static IEnumerable<Collider> All()
		{
			return Engine.Scene().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Collider>()).Where(c => c.enabled && !c.destroyed).ToList();
		}

		internal static IEnumerable<Collider> Solids() { return All().Where(c => !c.isTrigger); }

		internal static bool Overlap(Collider a, Collider b)
		{
			if (Ignored(a, b)) return false;
			Vector3 amin, amax, bmin, bmax;
			a.Box(out amin, out amax); b.Box(out bmin, out bmax);
			const float e = 1e-4f;
			return amin.x < bmax.x - e && bmin.x < amax.x - e && amin.y < bmax.y - e && bmin.y < amax.y - e && amin.z < bmax.z - e && bmin.z < amax.z - e;
		}

		static bool Ignored(Collider a, Collider b)
		{
			return ignored.Contains(new KeyValuePair<Collider, Collider>(a, b)) || ignored.Contains(new KeyValuePair<Collider, Collider>(b, a));
		}

		public static void IgnoreCollision(Collider a, Collider b) { IgnoreCollision(a, b, true); }

		public static void IgnoreCollision(Collider a, Collider b, bool ignore)
		{
			if (ignore) ignored.Add(new KeyValuePair<Collider, Collider>(a, b));
			else { ignored.Remove(new KeyValuePair<Collider, Collider>(a, b)); ignored.Remove(new KeyValuePair<Collider, Collider>(b, a)); }
		}

		public static bool Raycast(Ray ray, out RaycastHit hit) { return Raycast(ray, out hit, Mathf.Infinity); }
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance) { return Raycast(new Ray(origin, direction), out hit, maxDistance); }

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
					hit = new RaycastHit { collider = c, distance = t, point = ray.GetPoint(t) };
				}
			}
			return hit.collider != null;
		}

		static bool Body(Collider c) { return c is CharacterController || c.gameObject.GetComponent<Rigidbody>() != null; }

		/// <summary>One fixed step: moves the Rigidbodies (a solid one that runs into a solid collider stops), then sends the messages.</summary>
		internal static void Simulate(float dt)
		{
			foreach (Rigidbody r in Engine.Scene().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Rigidbody>()).Where(r => !r.destroyed && !r.isKinematic).ToList())
			{
				if (r.useGravity) r.velocity += gravity * dt;
				Vector3 before = r.transform.position;
				r.transform.position = before + r.velocity * dt;
				Collider own = r.gameObject.GetComponent<Collider>();
				if (own != null && !own.isTrigger && Solids().Any(c => c != own && c.gameObject != r.gameObject && Overlap(own, c)))
				{
					Collider into = Solids().First(c => c != own && c.gameObject != r.gameObject && Overlap(own, c));
					if (!touching.Contains(new KeyValuePair<Collider, Collider>(own, into)) && !touching.Contains(new KeyValuePair<Collider, Collider>(into, own)))
						Message(own, into, true);
					r.transform.position = before;
					r.velocity = Vector3.zero;
				}
			}
			List<Collider> all = All().ToList();
			HashSet<KeyValuePair<Collider, Collider>> now = new HashSet<KeyValuePair<Collider, Collider>>();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++)
					if (all[i].gameObject != all[j].gameObject && (Body(all[i]) || Body(all[j])) && Overlap(all[i], all[j]))
						now.Add(new KeyValuePair<Collider, Collider>(all[i], all[j]));
			foreach (KeyValuePair<Collider, Collider> p in now.Where(p => !touching.Contains(p)).ToList()) Message(p.Key, p.Value, true);
			foreach (KeyValuePair<Collider, Collider> p in touching.Where(p => !now.Contains(p)).ToList())
				if (!p.Key.destroyed && !p.Value.destroyed) Message(p.Key, p.Value, false);
			touching = now;
		}

		static void Message(Collider a, Collider b, bool enter)
		{
			bool trigger = a.isTrigger || b.isTrigger;
			string name = (trigger ? "OnTrigger" : "OnCollision") + (enter ? "Enter" : "Exit");
			Rigidbody ra = a.attachedRigidbody, rb = b.attachedRigidbody;
			Engine.Send(a.gameObject, name, trigger ? (object)b : new Collision { collider = b, relativeVelocity = (rb == null ? Vector3.zero : rb.velocity) - (ra == null ? Vector3.zero : ra.velocity) });
			Engine.Send(b.gameObject, name, trigger ? (object)a : new Collision { collider = a, relativeVelocity = (ra == null ? Vector3.zero : ra.velocity) - (rb == null ? Vector3.zero : rb.velocity) });
		}
	}
}

namespace UnityEngine.AI
{
	/// <summary>Walks straight to its destination at its speed (no navigation mesh).</summary>
	public class NavMeshAgent : MonoBehaviour
	{
		public float speed = 3.5f, stoppingDistance, angularSpeed = 120, acceleration = 8;
		public bool isStopped, updateRotation = true;
		[NonSerialized] Vector3 target;
		[NonSerialized] bool hasPath;
		public Vector3 velocity { get; private set; }
		public Vector3 destination { get { return target; } set { SetDestination(value); } }
		public bool hasDestination { get { return hasPath; } }
		public float remainingDistance { get { return hasPath ? Vector3.Distance(transform.position, target) : 0; } }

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
