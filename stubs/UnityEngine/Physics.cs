// Stand-in for Unity's physics: colliders with simple bounds (sphere, box, capsule as a sphere),
// Physics.Raycast to the nearest enabled collider within distance and layer mask, Rigidbody
// velocity that moves its object, and trigger/collision enter messages when colliders start
// to overlap and one of them has a Rigidbody.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public struct RaycastHit
	{
		public Vector3 point { get; internal set; }
		public Vector3 normal { get; internal set; }
		public float distance { get; internal set; }
		public Collider collider { get; internal set; }
		public Transform transform => collider?.transform;
	}

	public class Collider : Component
	{
		public bool enabled = true;
		internal bool isTrigger;
		internal Rigidbody attachedRigidbody => GetComponent<Rigidbody>();
		internal virtual float Radius => 0.5f * Scale;
		internal float Scale { get { var s = transform.lossyScale; return Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z))); } }
		internal virtual Vector3 Center => transform.position;
		internal virtual Vector3 Closest(Vector3 p)
		{
			var d = p - Center;
			return d.magnitude <= Radius ? p : Center + d.normalized * Radius;
		}
		public Vector3 ClosestPointOnBounds(Vector3 p) => Closest(p);
		internal virtual bool Ray(Vector3 origin, Vector3 dir, out float t, out Vector3 normal)
		{
			var oc = origin - Center;
			float b = Vector3.Dot(oc, dir), c = oc.sqrMagnitude - Radius * Radius, disc = b * b - c;
			t = 0; normal = Vector3.zero;
			if (disc < 0) return false;
			float s = (float)Math.Sqrt(disc);
			t = -b - s;
			if (t < 0) t = -b + s;
			if (t < 0) return false;
			if (c < 0) return false;
			normal = (origin + dir * t - Center).normalized;
			return true;
		}
		internal virtual bool Overlaps(Collider o) => (o.Closest(Center) - Center).magnitude <= Radius || (Closest(o.Center) - o.Center).magnitude <= o.Radius;
	}

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;
		internal Vector3 center;
		internal override float Radius => radius * Scale;
		internal override Vector3 Center => transform.TransformPoint(center);
	}

	public class CapsuleCollider : Collider
	{
		public float radius = 0.5f, height = 2;
		internal Vector3 center;
		/// <summary>
		/// The capsule is treated as a sphere sized by the larger of radius and half height, where
		/// Unity uses the true capsule shape.
		/// </summary>
		internal override float Radius => Math.Max(radius, height / 2) * Scale;
		internal override Vector3 Center => transform.TransformPoint(center);
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one, center;
		internal override float Radius => size.magnitude / 2 * Scale;
		internal override Vector3 Center => transform.TransformPoint(center);
		Vector3 Half => Vector3.Scale(size, transform.lossyScale) / 2;
		internal override Vector3 Closest(Vector3 p)
		{
			var l = Quaternion.Inverse(transform.rotation) * (p - Center);
			var h = Half;
			l = new Vector3(Mathf.Clamp(l.x, -Math.Abs(h.x), Math.Abs(h.x)), Mathf.Clamp(l.y, -Math.Abs(h.y), Math.Abs(h.y)), Mathf.Clamp(l.z, -Math.Abs(h.z), Math.Abs(h.z)));
			return Center + transform.rotation * l;
		}
		internal override bool Ray(Vector3 origin, Vector3 dir, out float t, out Vector3 normal)
		{
			var inv = Quaternion.Inverse(transform.rotation);
			Vector3 o = inv * (origin - Center), d = inv * dir, h = Half;
			float tmin = 0, tmax = float.MaxValue; int axis = -1; float sign = 0;
			t = 0; normal = Vector3.zero;
			for (int i = 0; i < 3; i++)
			{
				float hi = Math.Abs(h[i]);
				if (Math.Abs(d[i]) < 1e-8f) { if (o[i] < -hi || o[i] > hi) return false; continue; }
				float t1 = (-hi - o[i]) / d[i], t2 = (hi - o[i]) / d[i], sg = -1;
				if (t1 > t2) { var x = t1; t1 = t2; t2 = x; sg = 1; }
				if (t1 > tmin) { tmin = t1; axis = i; sign = sg * Math.Sign(d[i]) * -1 * -1; }
				tmax = Math.Min(tmax, t2);
				if (tmin > tmax) return false;
			}
			if (axis < 0) return false;
			t = tmin;
			var n = Vector3.zero;
			if (axis >= 0) n[axis] = d[axis] > 0 ? -1 : 1;
			normal = transform.rotation * n;
			return true;
		}
	}

	public class Rigidbody : Component
	{
		internal Vector3 velocity;
		/// <summary>
		/// No gravity, mass or forces act in this stub, and only velocity moves a body, while Unity
		/// also applies gravity by default.
		/// </summary>
		internal bool isKinematic;
	}

	public class Collision
	{
		public GameObject gameObject { get; internal set; }
		public Collider collider { get; internal set; }
		public Transform transform => gameObject.transform;
	}
	public static class Physics
	{
		const int DefaultMask = ~(1 << 2);
		static readonly HashSet<(Collider, Collider)> ignored = new HashSet<(Collider, Collider)>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		static IEnumerable<Collider> All() =>
			Engine.Objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<Collider>().Where(c => c.enabled && !c.destroyed);

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float distance, int layerMask)
		{
			hit = default;
			var dir = direction.normalized;
			float best = float.MaxValue;
			foreach (var c in All())
			{
				if ((layerMask & (1 << c.gameObject.layer)) == 0) continue;
				if (c.Ray(origin, dir, out var t, out var n) && t <= distance && t < best)
				{
					best = t;
					hit = new RaycastHit { point = origin + dir * t, normal = n, distance = t, collider = c };
				}
			}
			return hit.collider != null;
		}
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float distance) => Raycast(origin, direction, out hit, distance, DefaultMask);
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit) => Raycast(origin, direction, out hit, Mathf.Infinity, DefaultMask);
		public static bool Raycast(Vector3 origin, Vector3 direction, float distance, int layerMask) => Raycast(origin, direction, out _, distance, layerMask);
		public static bool Raycast(Vector3 origin, Vector3 direction, float distance) => Raycast(origin, direction, out _, distance, DefaultMask);
		public static bool Raycast(Vector3 origin, Vector3 direction) => Raycast(origin, direction, out _, Mathf.Infinity, DefaultMask);
		public static bool Raycast(Ray ray, out RaycastHit hit, float distance, int layerMask) => Raycast(ray.origin, ray.direction, out hit, distance, layerMask);
		public static bool Raycast(Ray ray, out RaycastHit hit, float distance) => Raycast(ray.origin, ray.direction, out hit, distance, DefaultMask);
		public static bool Raycast(Ray ray, out RaycastHit hit) => Raycast(ray.origin, ray.direction, out hit, Mathf.Infinity, DefaultMask);
		public static bool Raycast(Ray ray, float distance) => Raycast(ray.origin, ray.direction, out _, distance, DefaultMask);
		public static bool Raycast(Ray ray) => Raycast(ray.origin, ray.direction, out _, Mathf.Infinity, DefaultMask);

		public static void IgnoreCollision(Collider a, Collider b)
		{
			if (a == null || b == null) return;
			ignored.Add((a, b)); ignored.Add((b, a));
		}

		internal static void Reset() { ignored.Clear(); touching.Clear(); }

		/// <summary>One physics step: rigidbodies move by their velocity, then new overlaps send their enter messages.</summary>
		internal static void Step()
		{
			foreach (var rb in Engine.Objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<Rigidbody>().ToList())
			{
				if (rb.isKinematic) continue;
				// Bodies move straight through each other with no collision response, unlike
				// Unity, which pushes them apart.
				rb.transform.position += rb.velocity * Time.deltaTime;
			}
			var cols = All().ToList();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < cols.Count; i++)
				for (int j = i + 1; j < cols.Count; j++)
				{
					Collider a = cols[i], b = cols[j];
					if (a.gameObject == b.gameObject || ignored.Contains((a, b))) continue;
					if (a.attachedRigidbody == null && b.attachedRigidbody == null) continue;
					if (!a.Overlaps(b)) continue;
					now.Add((a, b));
					if (touching.Contains((a, b))) continue;
					if (a.isTrigger || b.isTrigger)
					{
						Enter(a, "OnTriggerEnter", b);
						Enter(b, "OnTriggerEnter", a);
					}
					else
					{
						Enter(a, "OnCollisionEnter", new Collision { gameObject = b.gameObject, collider = b });
						Enter(b, "OnCollisionEnter", new Collision { gameObject = a.gameObject, collider = a });
					}
				}
			// Only OnTriggerStay is sent for pairs that keep touching. No exit messages and no
			// OnCollisionStay are sent, though Unity sends them.
			foreach (var (a, b) in now.Where(p => touching.Contains(p)).ToList())
				if (a.isTrigger || b.isTrigger) { Enter(a, "OnTriggerStay", b); Enter(b, "OnTriggerStay", a); }
			touching = now;
		}

		static void Enter(Collider self, string message, object other)
		{
			if (self.destroyed || !self.gameObject.activeInHierarchy) return;
			foreach (var c in self.gameObject.components.ToList())
				if (c is MonoBehaviour m && !m.destroyed && m.enabled) Engine.TryCall(m, message, other);
		}
	}
}
