// Stand-in for the Unity engine (UnityEngine.Collider, BoxCollider, MeshCollider, Rigidbody, Collision, RaycastHit, Physics): raycasts against colliders, enter messages on first overlap, and the plainest gravity: a body that is not kinematic, uses gravity and is not held by a drag falls (Physics.gravity, slowed by its drag) until its collider meets another, where it stops; no bounce, rotation or forces.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace UnityEngine {

	public struct RaycastHit {
		internal Collider m_Collider;

		public Vector3 point { get; set; }
		public float distance { get; set; }
		// Interpolated from the mesh uv for a non-convex MeshCollider, else zero.
		public Vector2 textureCoord { get; internal set; }
		public Collider collider { get { return m_Collider; } }
		// The rigidbody's transform if the collider has one, else the collider's (as Unity).
		public Transform transform {
			get {
				if (m_Collider == null) return null;
				Rigidbody rb = m_Collider.attachedRigidbody;
				return rb != null ? rb.transform : m_Collider.transform;
			}
		}
	}

	public class Collision {
		Collider m_Collider;
		internal Collision(Collider other) { m_Collider = other; }

		public Collider collider { get { return m_Collider; } }
		public GameObject gameObject { get { return m_Collider.gameObject; } }
	}

	// Only gravity moves it (Physics.StepGravity).
	public class Rigidbody : Component {
		public bool useGravity { get; set; } = true;
		public bool isKinematic { get; set; }
		public float drag { get; set; }
		public float angularDrag { get; set; } = 0.05f;
		// Held by a drag (LBDragRigidBody while the finger is down); the speed of its fall.
		[System.NonSerialized] internal bool m_Held;
		[System.NonSerialized] internal Vector3 m_Velocity;
	}

	public class Collider : Component {
		public bool enabled { get; set; } = true;
		public bool isTrigger { get; set; }

		internal Rigidbody attachedRigidbody { get { return GetComponentInParent<Rigidbody>(); } }

		internal virtual bool Raycast(Ray ray, float maxDistance, out RaycastHit hit) { hit = default(RaycastHit); return false; }
		internal virtual bool WorldBounds(out Vector3 min, out Vector3 max) { min = max = transform.position; return false; }

		internal static void Grow(ref Vector3 min, ref Vector3 max, Vector3 p) {
			min = Vector3.Min(min, p);
			max = Vector3.Max(max, p);
		}
	}

	// An oriented box: center and size in local space, placed by the transform (scale included).
	public class BoxCollider : Collider {
		public Vector3 center { get; set; }
		public Vector3 size { get; set; } = Vector3.one;

		internal override bool Raycast(Ray ray, float maxDistance, out RaycastHit hit) {
			hit = default(RaycastHit);
			Matrix4x4 w2l = transform.worldToLocalMatrix;
			Vector3 o = w2l.MultiplyPoint3x4(ray.origin), d = w2l.MultiplyVector(ray.direction);
			Vector3 half = new Vector3(Math.Abs(size.x), Math.Abs(size.y), Math.Abs(size.z)) * 0.5f;
			Vector3 min = center - half, max = center + half;
			float tmin = float.NegativeInfinity, tmax = float.PositiveInfinity;
			for (int i = 0; i < 3; i++) {
				if (Math.Abs(d[i]) < 1e-12f) {
					if (o[i] < min[i] || o[i] > max[i]) return false;
					continue;
				}
				float t1 = (min[i] - o[i]) / d[i], t2 = (max[i] - o[i]) / d[i];
				if (t1 > t2) { float t = t1; t1 = t2; t2 = t; }
				tmin = Math.Max(tmin, t1);
				tmax = Math.Min(tmax, t2);
				if (tmin > tmax) return false;
			}
			// A ray that starts inside the box does not hit it (as in Unity).
			if (float.IsNaN(tmin) || tmin < 0f || tmin > maxDistance) return false;
			hit.m_Collider = this;
			hit.point = ray.origin + ray.direction * tmin;
			hit.distance = tmin;
			return true;
		}

		internal override bool WorldBounds(out Vector3 min, out Vector3 max) {
			Matrix4x4 l2w = transform.localToWorldMatrix;
			Vector3 half = size * 0.5f;
			min = max = l2w.MultiplyPoint3x4(center - half);
			for (int i = 1; i < 8; i++) {
				Vector3 c = new Vector3((i & 1) != 0 ? half.x : -half.x, (i & 2) != 0 ? half.y : -half.y, (i & 4) != 0 ? half.z : -half.z);
				Grow(ref min, ref max, l2w.MultiplyPoint3x4(center + c));
			}
			return true;
		}
	}

	// Triangles of sharedMesh placed by the transform; both faces are hit.
	public class MeshCollider : Collider {
		public Mesh sharedMesh { get; set; }
		public bool convex { get; set; }

		internal override bool Raycast(Ray ray, float maxDistance, out RaycastHit hit) {
			hit = default(RaycastHit);
			Mesh mesh = sharedMesh;
			if (mesh == null) return false;
			Vector3[] v = mesh.RawVertices;
			int[] tri = mesh.RawTriangles;
			Vector2[] uv = mesh.RawUV;
			Matrix4x4 l2w = transform.localToWorldMatrix;
			Vector3[] w = new Vector3[v.Length];
			for (int i = 0; i < v.Length; i++) w[i] = l2w.MultiplyPoint3x4(v[i]);
			float best = maxDistance;
			bool found = false;
			for (int i = 0; i + 2 < tri.Length; i += 3) {
				int i0 = tri[i], i1 = tri[i + 1], i2 = tri[i + 2];
				Vector3 e1 = w[i1] - w[i0], e2 = w[i2] - w[i0];
				Vector3 p = Vector3.Cross(ray.direction, e2);
				float det = Vector3.Dot(e1, p);
				if (Math.Abs(det) < 1e-12f) continue;
				float inv = 1f / det;
				Vector3 s = ray.origin - w[i0];
				float bu = Vector3.Dot(s, p) * inv;
				if (bu < 0f || bu > 1f) continue;
				Vector3 q = Vector3.Cross(s, e1);
				float bv = Vector3.Dot(ray.direction, q) * inv;
				if (bv < 0f || bu + bv > 1f) continue;
				float t = Vector3.Dot(e2, q) * inv;
				if (t < 0f || t > best) continue;
				best = t;
				found = true;
				hit.point = ray.origin + ray.direction * t;
				hit.distance = t;
				hit.textureCoord = !convex && uv.Length == v.Length ? uv[i0] * (1f - bu - bv) + uv[i1] * bu + uv[i2] * bv : Vector2.zero;
			}
			if (found) hit.m_Collider = this;
			return found;
		}

		internal override bool WorldBounds(out Vector3 min, out Vector3 max) {
			min = max = transform.position;
			if (sharedMesh == null || sharedMesh.RawVertices.Length == 0) return false;
			Matrix4x4 l2w = transform.localToWorldMatrix;
			Vector3[] v = sharedMesh.RawVertices;
			min = max = l2w.MultiplyPoint3x4(v[0]);
			for (int i = 1; i < v.Length; i++) Grow(ref min, ref max, l2w.MultiplyPoint3x4(v[i]));
			return true;
		}
	}

	public static class Physics {
		public const int DefaultRaycastLayers = ~(1 << 2);
		public static Vector3 gravity { get; set; } = new Vector3(0f, -9.81f, 0f);

		// Enabled colliders on active objects whose layer is in layerMask; triggers are hit too.
		static List<RaycastHit> Cast(Ray ray, float maxDistance, int layerMask) {
			var hits = new List<RaycastHit>();
			foreach (Collider c in Object.FindObjectsOfType<Collider>()) {
				if (!c.enabled || ((1 << c.gameObject.layer) & layerMask) == 0) continue;
				RaycastHit h;
				if (c.Raycast(ray, maxDistance, out h)) hits.Add(h);
			}
			hits.Sort((a, b) => a.distance.CompareTo(b.distance));
			return hits;
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers) {
			List<RaycastHit> hits = Cast(ray, maxDistance, layerMask);
			hitInfo = hits.Count > 0 ? hits[0] : default(RaycastHit);
			return hits.Count > 0;
		}

		// One hit per collider, nearest first.
		public static RaycastHit[] RaycastAll(Ray ray, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers) {
			return Cast(ray, maxDistance, layerMask).ToArray();
		}

		// Each frame: two enabled colliders whose world bounds start to overlap, one of them with a Rigidbody, get
		// OnTriggerEnter(other collider) if either is a trigger, else OnCollisionEnter(Collision) when a non-kinematic
		// body is involved; sent once to both objects until they stop overlapping.
		static HashSet<Pair> s_Touching = new HashSet<Pair>();

		struct Pair : IEquatable<Pair> {
			public Collider a, b;
			public bool Equals(Pair o) { return ReferenceEquals(a, o.a) && ReferenceEquals(b, o.b); }
			public override bool Equals(object o) { return o is Pair && Equals((Pair)o); }
			public override int GetHashCode() { return RuntimeHelpers.GetHashCode(a) * 31 + RuntimeHelpers.GetHashCode(b); }
		}

#pragma warning disable CA2255
		[ModuleInitializer]
#pragma warning restore CA2255
		internal static void RegisterContactHook() {
			EngineLoop.FrameHooks.Add(StepGravity);
			EngineLoop.FrameHooks.Add(StepContacts);
		}

		// Each frame, before the contacts: a body whose colliders' world bounds overlap another collider's stays where it
		// is; any other gains gravity, loses some speed to its drag and moves.
		static void StepGravity() {
			Collider[] cols = Object.FindObjectsOfType<Collider>();
			foreach (Rigidbody rb in Object.FindObjectsOfType<Rigidbody>()) {
				if (rb.isKinematic || !rb.useGravity || rb.m_Held || Meets(rb, cols)) { rb.m_Velocity = Vector3.zero; continue; }
				rb.m_Velocity = (rb.m_Velocity + gravity * Time.deltaTime) / (1f + rb.drag * Time.deltaTime);
				rb.transform.position += rb.m_Velocity * Time.deltaTime;
			}
		}

		static bool Meets(Rigidbody rb, Collider[] cols) {
			foreach (Collider c in cols) {
				Vector3 min, max;
				if (!c.enabled || c.attachedRigidbody != rb || !c.WorldBounds(out min, out max)) continue;
				foreach (Collider o in cols) {
					Vector3 omin, omax;
					if (o.enabled && o.attachedRigidbody != rb && o.WorldBounds(out omin, out omax) && Overlap(min, max, omin, omax)) return true;
				}
			}
			return false;
		}

		static bool Overlap(Vector3 amin, Vector3 amax, Vector3 bmin, Vector3 bmax) {
			return !(amin.x > bmax.x || bmin.x > amax.x || amin.y > bmax.y || bmin.y > amax.y || amin.z > bmax.z || bmin.z > amax.z);
		}

		static void StepContacts() {
			var cols = new List<Collider>();
			foreach (Collider c in Object.FindObjectsOfType<Collider>()) if (c.enabled) cols.Add(c);
			int n = cols.Count;
			var rbs = new Rigidbody[n];
			var mins = new Vector3[n];
			var maxs = new Vector3[n];
			var ok = new bool[n];
			for (int i = 0; i < n; i++) {
				rbs[i] = cols[i].attachedRigidbody;
				ok[i] = cols[i].WorldBounds(out mins[i], out maxs[i]);
			}
			var now = new HashSet<Pair>();
			var enters = new List<Pair>();
			for (int i = 0; i < n; i++) {
				if (!ok[i]) continue;
				for (int j = i + 1; j < n; j++) {
					if (!ok[j] || (rbs[i] == null && rbs[j] == null) || ReferenceEquals(rbs[i], rbs[j])) continue;
					if (!Overlap(mins[i], maxs[i], mins[j], maxs[j])) continue;
					bool trigger = cols[i].isTrigger || cols[j].isTrigger;
					bool dynamic = (rbs[i] != null && !rbs[i].isKinematic) || (rbs[j] != null && !rbs[j].isKinematic);
					if (!trigger && !dynamic) continue;
					var p = new Pair { a = cols[i], b = cols[j] };
					now.Add(p);
					if (!s_Touching.Contains(p)) enters.Add(p);
				}
			}
			s_Touching = now;
			foreach (Pair p in enters) {
				bool trigger = p.a.isTrigger || p.b.isTrigger;
				if (p.a && p.b) Send(p.a, p.b, trigger);
				if (p.a && p.b) Send(p.b, p.a, trigger);
			}
		}

		static void Send(Collider to, Collider other, bool trigger) {
			if (trigger) to.gameObject.SendMessage("OnTriggerEnter", other, SendMessageOptions.DontRequireReceiver);
			else to.gameObject.SendMessage("OnCollisionEnter", new Collision(other), SendMessageOptions.DontRequireReceiver);
		}
	}
}
