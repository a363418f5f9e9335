// Stand-in for Unity's physics, plain: boxes aligned with the world axes, enter events for pairs
// that start to overlap (one of them with a Rigidbody), and Raycast against the solid boxes.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
		public bool isTrigger;
		public Rigidbody attachedRigidbody { get { return GetComponentInParent<Rigidbody>(); } }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;

		internal void Bounds(out Vector3 min, out Vector3 max)
		{
			Vector3 s = transform.lossyScale;
			Vector3 c = transform.position + Vector3.Scale(s, center);
			Vector3 half = Vector3.Scale(new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)), size) / 2f;
			min = c - half;
			max = c + half;
		}
	}

	public class BoxCollider2D : Behaviour { }

	public class Rigidbody : Component
	{
		public bool useGravity { get; set; } = true;
		public Vector3 velocity { get; set; }
		/// <summary>
		/// Empty body: Unity applies the force to the body and changes its velocity and spin, but
		/// this stub changes nothing, so velocity only changes when code sets it.
		/// </summary>
		public void AddForceAtPosition(Vector3 force, Vector3 position) { }
	}

	public struct ContactPoint
	{
		public Vector3 point { get; internal set; }
	}

	public class Collision
	{
		public ContactPoint[] contacts { get; internal set; }
		public Vector3 relativeVelocity { get; internal set; }
		public Transform transform { get; internal set; }
	}

	public struct RaycastHit
	{
		public Transform transform { get; internal set; }
	}

	public class Physics
	{
		static HashSet<(BoxCollider, BoxCollider)> touching = new HashSet<(BoxCollider, BoxCollider)>();

		static List<BoxCollider> Boxes()
		{
			return Engine.AllObjects().Where(g => g.activeInHierarchy)
				.SelectMany(g => g.components.OfType<BoxCollider>()).Where(b => b.enabled).ToList();
		}

		static bool Overlap(BoxCollider a, BoxCollider b, out Vector3 point)
		{
			a.Bounds(out Vector3 amin, out Vector3 amax);
			b.Bounds(out Vector3 bmin, out Vector3 bmax);
			Vector3 lo = new Vector3(Math.Max(amin.x, bmin.x), Math.Max(amin.y, bmin.y), Math.Max(amin.z, bmin.z));
			Vector3 hi = new Vector3(Math.Min(amax.x, bmax.x), Math.Min(amax.y, bmax.y), Math.Min(amax.z, bmax.z));
			point = (lo + hi) / 2f;
			return lo.x < hi.x && lo.y < hi.y && lo.z < hi.z;
		}

		/// <summary>One fixed step: sends the enter events of pairs that started to overlap.</summary>
		internal static void Step()
		{
			List<BoxCollider> boxes = Boxes();
			Rigidbody[] bodies = boxes.Select(b => b.attachedRigidbody).ToArray();
			var now = new HashSet<(BoxCollider, BoxCollider)>();
			var events = new List<Action>();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
				{
					BoxCollider a = boxes[i], b = boxes[j];
					Rigidbody ra = bodies[i], rb = bodies[j];
					if ((ra == null && rb == null) || (ra != null && ra == rb)) continue;
					if (!Overlap(a, b, out Vector3 point)) continue;
					now.Add((a, b));
					if (touching.Contains((a, b))) continue;
					if (a.isTrigger || b.isTrigger)
						events.Add(() => { Trigger(a, b); Trigger(b, a); });
					else
						events.Add(() => { Collide(a, b, point); Collide(b, a, point); });
				}
			touching = now;
			foreach (Action e in events) e();
		}

		static IEnumerable<GameObject> Receivers(Collider c)
		{
			yield return c.gameObject;
			Rigidbody r = c.attachedRigidbody;
			if (r != null && r.gameObject != c.gameObject) yield return r.gameObject;
		}

		static void Trigger(BoxCollider self, BoxCollider other)
		{
			foreach (GameObject g in Receivers(self))
				if (g.activeInHierarchy) Engine.SendMessage(g, "OnTriggerEnter", other);
		}

		static void Collide(BoxCollider self, BoxCollider other, Vector3 point)
		{
			Rigidbody ro = other.attachedRigidbody, rs = self.attachedRigidbody;
			Collision c = new Collision
			{
				transform = ro != null ? ro.transform : other.transform,
				contacts = new[] { new ContactPoint { point = point } },
				relativeVelocity = (ro != null ? ro.velocity : Vector3.zero) - (rs != null ? rs.velocity : Vector3.zero)
			};
			foreach (GameObject g in Receivers(self))
				if (g.activeInHierarchy) Engine.SendMessage(g, "OnCollisionEnter", c);
		}

		/// <summary>The nearest solid box that the ray meets within maxDistance; as in the engine, a box that holds the origin is not met.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default(RaycastHit);
			float best = float.MaxValue;
			direction.Normalize();
			// Trigger boxes are skipped here, whereas Unity's Raycast by default also hits trigger
			// colliders (Physics.queriesHitTriggers is true unless changed).
			foreach (BoxCollider b in Boxes().Where(b => !b.isTrigger))
			{
				b.Bounds(out Vector3 min, out Vector3 max);
				if (!Slab(origin.x, direction.x, min.x, max.x, out float n1, out float f1)) continue;
				if (!Slab(origin.y, direction.y, min.y, max.y, out float n2, out float f2)) continue;
				if (!Slab(origin.z, direction.z, min.z, max.z, out float n3, out float f3)) continue;
				float near = Math.Max(n1, Math.Max(n2, n3));
				if (near < 0f) continue;
				float far = Math.Min(f1, Math.Min(f2, f3));
				if (near > far || near > maxDistance || near >= best) continue;
				best = near;
				Rigidbody r = b.attachedRigidbody;
				hitInfo = new RaycastHit { transform = r != null ? r.transform : b.transform };
			}
			return best != float.MaxValue;
		}

		static bool Slab(float o, float d, float min, float max, out float near, out float far)
		{
			if (Math.Abs(d) < 1e-8f)
			{
				near = float.MinValue;
				far = float.MaxValue;
				return o >= min && o <= max;
			}
			float t1 = (min - o) / d, t2 = (max - o) / d;
			near = Math.Min(t1, t2);
			far = Math.Max(t1, t2);
			return far >= 0;
		}
	}
}
