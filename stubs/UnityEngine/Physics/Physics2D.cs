// Stand-in for Unity's Physics2D: queries over enabled colliders of active objects, the physics step (motion, trigger/collision messages), OnMouseDown.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Physics2D
	{
		public const int IgnoreRaycastLayer = 1 << 2;
		public const int DefaultRaycastLayers = ~IgnoreRaycastLayer;
		public const int AllLayers = ~0;
		/// <summary>
		/// Fixed and read-only here; Unity's Physics2D.gravity can be set at run time, so code that
		/// assigns it will not compile against this stub.
		/// </summary>
		public static readonly Vector2 gravity = new Vector2(0, -9.81f);

		// Colliders that a query can find: enabled, on active scene objects, in the layer mask and the depth range.
		internal static List<Collider2D> Live(int layerMask, float minDepth, float maxDepth)
		{
			var list = new List<Collider2D>();
			foreach (Collider2D c in Object.FindObjectsOfType<Collider2D>())
			{
				if (!c.enabled || (layerMask & (1 << c.gameObject.layer)) == 0) continue;
				float z = c.transform.position.z;
				if (!float.IsInfinity(minDepth) && z < minDepth) continue;
				if (!float.IsInfinity(maxDepth) && z > maxDepth) continue;
				list.Add(c);
			}
			return list;
		}

		public static Collider2D[] OverlapPointAll(Vector2 point, int layerMask = DefaultRaycastLayers, float minDepth = float.NegativeInfinity, float maxDepth = float.PositiveInfinity)
			=> Live(layerMask, minDepth, maxDepth).Where(c => Contains(c.Shape(), point)).ToArray();
		public static Collider2D[] OverlapCircleAll(Vector2 point, float radius, int layerMask = DefaultRaycastLayers, float minDepth = float.NegativeInfinity, float maxDepth = float.PositiveInfinity)
		{
			var circle = new Collider2D.WorldShape { c = point, r = radius };
			return Live(layerMask, minDepth, maxDepth).Where(c => Overlaps(circle, c.Shape())).ToArray();
		}

		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers, float minDepth = float.NegativeInfinity, float maxDepth = float.PositiveInfinity)
			=> RaycastAll(origin, direction, distance, layerMask, minDepth, maxDepth).FirstOrDefault();
		public static RaycastHit2D[] RaycastAll(Vector2 origin, Vector2 direction, float distance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers, float minDepth = float.NegativeInfinity, float maxDepth = float.PositiveInfinity)
		{
			Vector2 dir = direction.normalized;
			var hits = new List<RaycastHit2D>();
			foreach (var c in Live(layerMask, minDepth, maxDepth))
			{
					var s = c.Shape();
				if (Contains(s, origin)) { hits.Add(new RaycastHit2D(c, 0f)); continue; }
				if (dir == Vector2.zero) continue;
				float t = RayDistance(s, origin, dir);
				if (t < float.PositiveInfinity && t <= distance) hits.Add(new RaycastHit2D(c, t));
			}
			return hits.OrderBy(h => h.distance).ToArray();
		}

		// Shape tests.
		internal static bool Contains(Collider2D.WorldShape s, Vector2 p)
		{
			if (s.poly == null) return (p - s.c).sqrMagnitude <= s.r * s.r;
			bool inside = false;
			for (int i = 0, j = s.poly.Length - 1; i < s.poly.Length; j = i++)
			{
				Vector2 a = s.poly[i], b = s.poly[j];
				if ((a.y > p.y) != (b.y > p.y) && p.x < (b.x - a.x) * (p.y - a.y) / (b.y - a.y) + a.x) inside = !inside;
			}
			return inside;
		}
		internal static bool Overlaps(Collider2D.WorldShape a, Collider2D.WorldShape b)
		{
			if (a.poly == null && b.poly == null) { float r = a.r + b.r; return (a.c - b.c).sqrMagnitude <= r * r; }
			if (a.poly == null) return Overlaps(b, a);
			if (b.poly == null)
			{
				if (Contains(a, b.c)) return true;
				for (int i = 0; i < a.poly.Length; i++) if (SegmentDistance(b.c, a.poly[i], a.poly[(i + 1) % a.poly.Length]) <= b.r) return true;
				return false;
			}
			if (a.poly.Any(p => Contains(b, p)) || b.poly.Any(p => Contains(a, p))) return true;
			for (int i = 0; i < a.poly.Length; i++)
				for (int j = 0; j < b.poly.Length; j++)
					if (SegmentHit(a.poly[i], a.poly[(i + 1) % a.poly.Length] - a.poly[i], b.poly[j], b.poly[(j + 1) % b.poly.Length], out float t) && t <= 1f) return true;
			return false;
		}
		static float SegmentDistance(Vector2 p, Vector2 a, Vector2 b)
		{
			Vector2 ab = b - a; float l = ab.sqrMagnitude, t = l > 0 ? Mathf.Clamp01(Vector2.Dot(p - a, ab) / l) : 0f;
			return Vector2.Distance(p, a + ab * t);
		}
		// Ray origin + dir * t against the segment a-b: true and t >= 0 when they cross.
		static bool SegmentHit(Vector2 origin, Vector2 dir, Vector2 a, Vector2 b, out float t)
		{
			Vector2 e = b - a; float den = dir.x * e.y - dir.y * e.x; t = 0f;
			if (Math.Abs(den) < 1e-9f) return false;
			Vector2 d = a - origin; t = (d.x * e.y - d.y * e.x) / den; float u = (d.x * dir.y - d.y * dir.x) / den;
			return t >= 0f && u >= 0f && u <= 1f;
		}
		static float RayDistance(Collider2D.WorldShape s, Vector2 o, Vector2 dir)
		{
			float best = float.PositiveInfinity;
			if (s.poly == null)
			{
				Vector2 m = o - s.c; float b = Vector2.Dot(m, dir), c = m.sqrMagnitude - s.r * s.r, disc = b * b - c;
				if (disc < 0 || -b - (float)Math.Sqrt(disc) < 0) return best;
				return -b - (float)Math.Sqrt(disc);
			}
			for (int i = 0; i < s.poly.Length; i++)
			{
				Vector2 a = s.poly[i], b = s.poly[(i + 1) % s.poly.Length];
				if (SegmentHit(o, dir, a, b, out float t) && t < best) best = t;
			}
			return best;
		}

		// The physics step, run once per fixed step by the first collider or rigidbody that gets FixedUpdate.
		static void ResetStatics() { lastStep = -1f; lastMouseFrame = -1; contacts.Clear(); }
		static float lastStep = -1f;
		static readonly Dictionary<(Collider2D, Collider2D), bool> contacts = new Dictionary<(Collider2D, Collider2D), bool>();
		internal static void Step()
		{
			if (Time.fixedTime == lastStep) return;
			lastStep = Time.fixedTime;
			// Bodies only move by their velocity and gravity; unlike Unity, overlapping colliders
			// are never pushed apart, and contacts never change a body's velocity.
			foreach (Rigidbody2D body in Object.FindObjectsOfType<Rigidbody2D>()) body.Integrate(Time.fixedDeltaTime);
			var cols = Live(AllLayers, float.NegativeInfinity, float.PositiveInfinity);
			var shapes = cols.Select(c => c.Shape()).ToArray();
			var bodies = cols.Select(c => c.attachedRigidbody).ToArray();
			var now = new Dictionary<(Collider2D, Collider2D), bool>();
			for (int i = 0; i < cols.Count; i++)
				for (int j = i + 1; j < cols.Count; j++)
				{
					Rigidbody2D bi = bodies[i], bj = bodies[j];
					if ((bi == null && bj == null) || (bi != null && bi == bj)) continue;
					bool trigger = cols[i].isTrigger || cols[j].isTrigger;
					// Every simulated Rigidbody2D counts as dynamic here, since the stub has no
					// body types; in Unity, a kinematic body touching static colliders gets no
					// collision messages by default.
					if (!trigger && !IsDynamic(bi) && !IsDynamic(bj)) continue;
					if (Overlaps(shapes[i], shapes[j])) now[(cols[i], cols[j])] = trigger;
				}
			// Only Enter and Exit messages are sent; Unity also sends OnTriggerStay2D and
			// OnCollisionStay2D on each step that a contact lasts.
			foreach (var p in now) if (!contacts.ContainsKey(p.Key)) Notify(p.Key.Item1, p.Key.Item2, p.Value, "Enter");
			foreach (var p in contacts.ToArray()) if (!now.ContainsKey(p.Key)) Notify(p.Key.Item1, p.Key.Item2, p.Value, "Exit");
			contacts.Clear();
			foreach (var p in now) contacts[p.Key] = p.Value;
		}
		static bool IsDynamic(Rigidbody2D b) => b != null && b.simulated;
		static void Notify(Collider2D a, Collider2D b, bool trigger, string phase)
		{
			Send(a, b, trigger, phase); Send(b, a, trigger, phase);
		}
		static void Send(Collider2D self, Collider2D other, bool trigger, string phase)
		{
			if (self == null || !self.gameObject.activeInHierarchy) return;
			object arg = trigger ? (object)other : new Collision2D(self, other);
			string msg = (trigger ? "OnTrigger" : "OnCollision") + phase + "2D";
			self.gameObject.SendMessage(msg, arg, SendMessageOptions.DontRequireReceiver);
			Rigidbody2D body = self.attachedRigidbody;
			if (body != null && body.gameObject != self.gameObject) body.gameObject.SendMessage(msg, arg, SendMessageOptions.DontRequireReceiver);
		}

		// OnMouseDown: sent once per frame to the collider under the pointer nearest the camera when mouse button 0 goes down.
		static int lastMouseFrame = -1;
		internal static void MouseStep()
		{
			if (Time.frameCount == lastMouseFrame) return;
			lastMouseFrame = Time.frameCount;
			if (!Input.GetMouseButtonDown(0) || Camera.main == null) return;
			Vector2 p = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			Collider2D hit = OverlapPointAll(p).OrderBy(c => c.transform.position.z).FirstOrDefault();
			if (hit != null) hit.gameObject.SendMessage("OnMouseDown", SendMessageOptions.DontRequireReceiver);
		}
	}

	public struct RaycastHit2D
	{
		public RaycastHit2D(Collider2D collider, float distance) { this.collider = collider; this.distance = distance; }

		public Collider2D collider { get; }
		public float distance { get; set; }
		public Transform transform => collider != null ? collider.transform : null;
		public static implicit operator bool(RaycastHit2D hit) => hit.collider != null;
	}

	public class Collision2D
	{
		/// <summary>
		/// The self argument is ignored, so there is no otherCollider as in Unity's Collision2D,
		/// and no contact points or relative velocity.
		/// </summary>
		internal Collision2D(Collider2D self, Collider2D other)
		{
			collider = other;
		}
		public Collider2D collider { get; }
	}
}
