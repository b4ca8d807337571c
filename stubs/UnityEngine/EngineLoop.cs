// Stand-in for the Unity engine's player loop: the lifecycle messages, frames, Invoke and coroutine scheduling,
// end-of-frame destruction and scene loading through the builders that the player registers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class EngineLoop {
		// Called once a frame after LateUpdate (physics contacts and the like register here).
		public static readonly List<System.Action> FrameHooks = new List<System.Action>();

		static readonly Dictionary<string, System.Action> s_Scenes = new Dictionary<string, System.Action>();
		static readonly List<KeyValuePair<Object, float>> s_DestroyQueue = new List<KeyValuePair<Object, float>>();
		static readonly List<PendingLoad> s_Loads = new List<PendingLoad>();
		static readonly Dictionary<(Type, string, int), MethodInfo> s_Methods = new Dictionary<(Type, string, int), MethodInfo>();
		internal static int s_BuildingAsset;
		static int s_Deferred;
		static bool s_InFrame;

		class PendingLoad { public string name; public bool additive; public AsyncOperation op; public int frame; }

		public static void RegisterScene(string name, System.Action build) { s_Scenes[name] = build; }
		public static IEnumerable<string> SceneNames { get { return s_Scenes.Keys; } }

		// ---- lifecycle -------------------------------------------------------------------------------------------

		sealed class Scope : IDisposable {
			readonly System.Action m_End;
			public Scope(System.Action end) { m_End = end; }
			public void Dispose() { m_End(); }
		}

		// Objects made inside are assets: no lifecycle, not in the scene (Resources builders run so).
		internal static IDisposable AssetMode() {
			s_BuildingAsset++;
			return new Scope(() => s_BuildingAsset--);
		}

		// Inside, lifecycle messages wait; at the end every object that is active gets Awake / OnEnable
		// (a scene or an instantiated prefab gets its fields set before Awake, as in Unity).
		public static IDisposable Defer() {
			s_Deferred++;
			return new Scope(() => {
				if (--s_Deferred == 0)
					foreach (GameObject go in GameObject.s_All.ToArray()) if (go.transform.parent == null) SyncLifecycle(go);
			});
		}

		// Bring every component under go in line with its activity: Awake once, OnEnable/OnDisable on change.
		internal static void SyncLifecycle(GameObject go) {
			if (s_Deferred > 0 || go.m_IsAsset || go.m_Destroyed) return;
			var list = new List<Transform>();
			Gather(go.transform, list);
			foreach (Transform t in list) {
				GameObject g = t.gameObject;
				bool active = g.activeInHierarchy;
				foreach (Component c in g.m_Components.ToArray()) {
					if (c.m_Destroyed) continue;
					if (active && !c.m_Awoken) {
						c.m_Awoken = true;
						CallMessage(c, "Awake", null, false);
						if (!g.activeInHierarchy) active = false;
					}
					bool on = active && (!(c is Behaviour b) || b.m_Enabled);
					if (on && !c.m_EnableDelivered) {
						c.m_EnableDelivered = true;
						CallMessage(c, "OnEnable", null, false);
					}
					else if (!on && c.m_EnableDelivered) {
						c.m_EnableDelivered = false;
						CallMessage(c, "OnDisable", null, false);
					}
					if (!active && c is MonoBehaviour mb) mb.m_Coroutines.Clear();
				}
			}
		}

		static void Gather(Transform t, List<Transform> list) {
			list.Add(t);
			foreach (Transform c in t.m_Children.ToArray()) Gather(c, list);
		}

		internal static MethodInfo FindMethod(Type type, string name, int argCount) {
			var key = (type, name, argCount);
			if (s_Methods.TryGetValue(key, out MethodInfo m)) return m;
			for (Type t = type; t != null && t != typeof(Component) && m == null; t = t.BaseType)
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == name && x.GetParameters().Length == argCount && !x.IsGenericMethodDefinition);
			s_Methods[key] = m;
			return m;
		}

		// Call a Unity message or an Invoke'd method by name on the most derived type; false if it has none.
		internal static bool CallMessage(Component c, string name, object arg, bool withArg) {
			MethodInfo m = null;
			if (withArg) m = FindMethod(c.GetType(), name, 1);
			if (m == null) m = FindMethod(c.GetType(), name, 0);
			if (m == null) return false;
			object[] args = m.GetParameters().Length == 1 ? new[] { arg } : null;
			object result;
			try { result = m.Invoke(c, args); }
			catch (TargetInvocationException e) {
				Debug.LogException(e.InnerException);
				return true;
			}
			if (result is IEnumerator routine && c is MonoBehaviour mb) mb.StartCoroutine(routine);
			return true;
		}

		// ---- frames ----------------------------------------------------------------------------------------------

		public static void Step() {
			// Step sends no FixedUpdate or OnGUI; Unity calls both as part of its frame.
			s_InFrame = true;
			try {
				Time.Advance();
				Input.NextFrame();
				Component[] comps = LiveComponents();
				foreach (Component c in comps) {
					if (!c.m_Started && Runs(c)) {
						c.m_Started = true;
						CallMessage(c, "Start", null, false);
					}
				}
				foreach (Component c in comps) if (c.m_Started && Runs(c)) CallMessage(c, "Update", null, false);
				RunInvokes();
				RunCoroutines();
				foreach (Component c in comps) if (c.m_Started && Runs(c)) CallMessage(c, "LateUpdate", null, false);
				foreach (var hook in FrameHooks.ToArray()) hook();
				EndOfFrame();
			}
			finally { s_InFrame = false; }
		}

		public static void Run(float seconds) {
			int frames = Mathf.RoundToInt(seconds / Time.FrameStep);
			for (int i = 0; i < frames; i++) Step();
		}

		static bool Runs(Component c) {
			return !c.m_Destroyed && c.m_EnableDelivered && c is Behaviour;
		}

		static Component[] LiveComponents() {
			var list = new List<Component>();
			foreach (GameObject go in GameObject.s_All.ToArray())
				if (!go.m_Destroyed) list.AddRange(go.m_Components);
			return list.ToArray();
		}

		static void RunInvokes() {
			foreach (Component c in LiveComponents()) {
				if (!(c is MonoBehaviour mb) || mb.m_Invokes.Count == 0) continue;
				foreach (var e in mb.m_Invokes.ToArray()) {
					if (mb.m_Destroyed || !mb.m_Invokes.Contains(e) || Time.time < e.due - 1e-5f) continue;
					if (e.repeat > 0) e.due += e.repeat; else mb.m_Invokes.Remove(e);
					if (!CallMessage(mb, e.method, null, false))
						Debug.LogError("Trying to Invoke method: " + mb.GetType().Name + "." + e.method + " couldn't be called.");
				}
			}
		}

		static void RunCoroutines() {
			foreach (Component c in LiveComponents()) {
				if (!(c is MonoBehaviour mb) || mb.m_Coroutines.Count == 0) continue;
				foreach (Coroutine co in mb.m_Coroutines.ToArray()) {
					if (mb.m_Destroyed) break;
					if (co.m_Done) { mb.m_Coroutines.Remove(co); continue; }
					if (Ready(co.m_Wait)) AdvanceCoroutine(co);
					if (co.m_Done) mb.m_Coroutines.Remove(co);
				}
			}
		}

		static bool Ready(object wait) {
			switch (wait) {
				case null: return true;
				case float due: return Time.time >= due - 1e-5f;
				case AsyncOperation op: return op.isDone;
				case Coroutine inner: return inner.m_Done;
				default: return true;
			}
		}

		// Run a coroutine until its next wait (nested IEnumerators run inside it).
		internal static void AdvanceCoroutine(Coroutine co) {
			while (co.m_Stack.Count > 0 && !co.m_Done) {
				IEnumerator top = co.m_Stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) { Debug.LogException(e); co.m_Done = true; return; }
				if (co.m_Done) return;
				if (!more) { co.m_Stack.Pop(); continue; }
				object y = top.Current;
				if (y is IEnumerator nested) { co.m_Stack.Push(nested); continue; }
				co.m_Wait = y is WaitForSeconds w ? (object)(Time.time + w.m_Seconds) : y;
				if (y is AsyncOperation op && op.isDone) continue;
				return;
			}
			co.m_Done = true;
		}

		// ---- destruction -----------------------------------------------------------------------------------------

		internal static void QueueDestroy(Object obj, float when) {
			// Outside Step, a destruction that is already due happens before this returns; Unity
			// always delays it until after the current Update loop.
			if (!s_InFrame && when <= Time.time) { DestroyNow(obj); return; }
			s_DestroyQueue.Add(new KeyValuePair<Object, float>(obj, when));
		}

		internal static void DestroyNow(Object obj) {
			if (ReferenceEquals(obj, null) || obj.m_Destroyed) return;
			if (obj is GameObject go) DestroyGameObject(go);
			else if (obj is Transform t) DestroyGameObject(t.gameObject);
			else if (obj is Component c) {
				if (c.m_EnableDelivered) { c.m_EnableDelivered = false; CallMessage(c, "OnDisable", null, false); }
				if (c.m_Awoken) CallMessage(c, "OnDestroy", null, false);
				c.OnDestroyInternal();
				c.gameObject.m_Components.Remove(c);
			}
			else obj.OnDestroyInternal();
		}

		static void DestroyGameObject(GameObject go) {
			if (go.m_Destroyed) return;
			var list = new List<Transform>();
			Gather(go.transform, list);
			foreach (Transform t in list)
				foreach (Component c in t.gameObject.m_Components.ToArray())
					if (c.m_EnableDelivered) { c.m_EnableDelivered = false; CallMessage(c, "OnDisable", null, false); }
			foreach (Transform t in list)
				foreach (Component c in t.gameObject.m_Components.ToArray())
					if (c.m_Awoken) CallMessage(c, "OnDestroy", null, false);
			go.transform.SetParentRaw(null);
			foreach (Transform t in list) {
				foreach (Component c in t.gameObject.m_Components) c.OnDestroyInternal();
				t.gameObject.OnDestroyInternal();
			}
		}

		static void EndOfFrame() {
			foreach (var kv in s_DestroyQueue.ToArray()) {
				if (kv.Value > Time.time + 1e-5f) continue;
				s_DestroyQueue.Remove(kv);
				DestroyNow(kv.Key);
			}
			foreach (PendingLoad load in s_Loads.ToArray()) {
				if (load.op != null && load.frame == Time.frameCount) continue; // async loads finish a frame later
				s_Loads.Remove(load);
				DoLoad(load.name, load.additive);
				if (load.op != null) load.op.m_Done = true;
			}
		}

		// ---- scenes ----------------------------------------------------------------------------------------------

		internal static void RequestLoad(string name, bool additive, AsyncOperation op) {
			// Outside Step, a synchronous load is done before this returns; Unity never loads a
			// scene in the middle of the call that asks for it.
			if (!s_InFrame && op == null) { DoLoad(name, additive); return; }
			s_Loads.Add(new PendingLoad { name = name, additive = additive, op = op, frame = Time.frameCount });
		}

		// True when a builder is registered for the name; otherwise the scene is empty.
		public static bool LoadScene(string name) {
			DoLoad(name, false);
			return s_Scenes.ContainsKey(name);
		}

		static void DoLoad(string name, bool additive) {
			if (!additive) {
				foreach (GameObject go in GameObject.s_All.ToArray())
					if (!go.m_Destroyed && go.transform.parent == null && !go.m_DontDestroy) DestroyGameObject(go);
				s_DestroyQueue.RemoveAll(kv => kv.Key.m_Destroyed);
				Application.loadedLevelName = name;
			}
			if (s_Scenes.TryGetValue(name, out System.Action build)) {
				using (Defer()) build();
			}
		}

		// Everything back to a fresh start: no objects, time 0, input released, settings reread, assets rebuilt.
		public static void Reset() {
			foreach (GameObject go in GameObject.s_All.ToArray())
				if (!go.m_Destroyed && go.transform.parent == null) DestroyGameObject(go);
			GameObject.s_All.Clear();
			s_DestroyQueue.Clear();
			s_Loads.Clear();
			Time.Reset();
			Input.Reset();
			PlayerPrefs.Reset();
			Resources.Reset();
			Application.loadedLevelName = "";
		}
	}
}
