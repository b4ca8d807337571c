// Stand-in for the Unity engine (UnityEngine.GameObject): components, activation, lookup by name or path.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public sealed class GameObject : Object {
		// Every live scene object (assets built for Resources are not in it).
		internal static readonly List<GameObject> s_All = new List<GameObject>();

		internal readonly List<Component> m_Components = new List<Component>();
		internal bool m_ActiveSelf = true;
		internal bool m_DontDestroy;
		internal readonly bool m_IsAsset;
		readonly Transform m_Transform;

		public int layer { get; set; }
		public string tag { get; set; } = "Untagged";

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) {
			this.name = name;
			m_IsAsset = EngineLoop.s_BuildingAsset > 0;
			m_Transform = new Transform();
			AttachComponent(m_Transform);
			if (!m_IsAsset) s_All.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return m_Transform; } }
		public bool activeSelf { get { return m_ActiveSelf; } }
		public bool activeInHierarchy {
			get {
				for (Transform t = m_Transform; t != null; t = t.parent)
					if (!t.gameObject.m_ActiveSelf) return false;
				return !m_IsAsset && !m_Destroyed;
			}
		}
		public bool CompareTag(string tag) { return this.tag == tag; }
		// Active scene objects with that tag.
		public static GameObject[] FindGameObjectsWithTag(string tag) {
			// A tag that is not defined just gives an empty array here, unlike Unity, which throws
			// a UnityException.
			return s_All.Where(g => !g.m_Destroyed && g.activeInHierarchy && g.tag == tag).ToArray();
		}

		public void SetActive(bool value) {
			if (m_ActiveSelf == value) return;
			m_ActiveSelf = value;
			EngineLoop.SyncLifecycle(this);
		}

		internal void AttachComponent(Component c) {
			c.m_GameObject = this;
			m_Components.Add(c);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type) {
			foreach (var req in type.GetCustomAttributes(typeof(RequireComponent), true).Cast<RequireComponent>())
				if (req.m_Type0 != null && GetComponent(req.m_Type0) == null) AddComponent(req.m_Type0);
			Component c = (Component)Activator.CreateInstance(type, true);
			AttachComponent(c);
			EngineLoop.SyncLifecycle(this);
			return c;
		}

		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
		public Component GetComponent(Type type) {
			foreach (Component c in m_Components) if (!c.m_Destroyed && type.IsInstanceOfType(c)) return c;
			return null;
		}
		public Component GetComponent(string type) {
			foreach (Component c in m_Components) if (!c.m_Destroyed && c.GetType().Name == type) return c;
			return null;
		}
		public T[] GetComponents<T>() { return m_Components.Where(c => !c.m_Destroyed).OfType<T>().ToArray(); }

		public T GetComponentInChildren<T>() { return GetComponentsInChildren<T>(false).FirstOrDefault(); }
		public T GetComponentInChildren<T>(bool includeInactive) { return GetComponentsInChildren<T>(includeInactive).FirstOrDefault(); }
		public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) {
			var list = new List<T>();
			Collect(m_Transform, includeInactive, list);
			return list.ToArray();
		}
		static void Collect<T>(Transform t, bool includeInactive, List<T> list) {
			if (!includeInactive && !t.gameObject.m_ActiveSelf) return;
			list.AddRange(t.gameObject.GetComponents<T>());
			foreach (Transform c in t.m_Children) Collect(c, includeInactive, list);
		}
		/// <summary>
		/// Inactive objects are not skipped here; Unity's GetComponentInParent returns only
		/// components on active game objects.
		/// </summary>
		public T GetComponentInParent<T>() {
			for (Transform t = m_Transform; t != null; t = t.parent) {
				T c = t.gameObject.GetComponent<T>();
				if (c != null) return c;
			}
			return default(T);
		}

		// Unity 4 shortcut properties.
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }

		public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
		/// <summary>
		/// Activity is not checked, so the message also reaches components of an inactive object;
		/// Unity sends no messages to inactive objects.
		/// </summary>
		public void SendMessage(string methodName, object value, SendMessageOptions options) {
			bool received = false;
			foreach (Component c in m_Components.ToArray()) {
				if (c.m_Destroyed || !(c is MonoBehaviour)) continue;
				received |= EngineLoop.CallMessage(c, methodName, value, true);
			}
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver on " + name);
		}

		// Find by name, or by path "a/b/c" (a leading "/" anchors it at a root); active objects only.
		public static GameObject Find(string name) {
			string[] parts = name.Split('/');
			bool rooted = name.StartsWith("/");
			var segs = parts.Where(p => p.Length > 0).ToArray();
			if (segs.Length == 0) return null;
			foreach (GameObject go in s_All) {
				if (go.m_Destroyed || go.name != segs[segs.Length - 1] || !go.activeInHierarchy) continue;
				Transform t = go.m_Transform;
				bool ok = true;
				for (int i = segs.Length - 2; i >= 0 && ok; i--) {
					t = t.parent;
					ok = t != null && t.name == segs[i];
				}
				if (ok && (!rooted || t.parent == null)) return go;
			}
			return null;
		}

		internal override void OnDestroyInternal() {
			base.OnDestroyInternal();
			s_All.Remove(this);
		}
	}
}
