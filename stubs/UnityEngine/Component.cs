// Stand-in for the Unity engine (UnityEngine.Component, Behaviour, MonoBehaviour): components, Invoke family, coroutines.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {

	public class Component : Object {
		internal GameObject m_GameObject;
		internal bool m_Awoken, m_Started, m_EnableDelivered;

		public GameObject gameObject { get { return m_GameObject; } }
		public Transform transform { get { return m_GameObject.transform; } }
		public override string name { get { return m_GameObject != null ? m_GameObject.name : base.name; } set { if (m_GameObject != null) m_GameObject.name = value; else base.name = value; } }
		public string tag { get { return m_GameObject.tag; } set { m_GameObject.tag = value; } }
		public bool CompareTag(string tag) { return m_GameObject.tag == tag; }

		public T GetComponent<T>() { return m_GameObject.GetComponent<T>(); }
		public Component GetComponent(Type type) { return m_GameObject.GetComponent(type); }
		public T[] GetComponents<T>() { return m_GameObject.GetComponents<T>(); }
		public T GetComponentInChildren<T>() { return m_GameObject.GetComponentInChildren<T>(); }
		public T GetComponentInChildren<T>(bool includeInactive) { return m_GameObject.GetComponentInChildren<T>(includeInactive); }
		public T[] GetComponentsInChildren<T>() { return m_GameObject.GetComponentsInChildren<T>(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) { return m_GameObject.GetComponentsInChildren<T>(includeInactive); }
		public T GetComponentInParent<T>() { return m_GameObject.GetComponentInParent<T>(); }
		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) { m_GameObject.SendMessage(methodName, value, options); }

		// Unity 4 shortcut properties.
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }
	}

	public class Behaviour : Component {
		internal bool m_Enabled = true;
		public bool enabled {
			get { return m_Enabled; }
			set {
				if (m_Enabled == value) return;
				m_Enabled = value;
				if (m_GameObject != null) EngineLoop.SyncLifecycle(m_GameObject);
			}
		}
	}

	public sealed class Coroutine : YieldInstruction {
		internal readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
		internal object m_Wait;
		internal bool m_Done;
		internal readonly MonoBehaviour m_Owner;
		internal Coroutine(MonoBehaviour owner, IEnumerator routine) { m_Owner = owner; m_Stack.Push(routine); }
	}

	public class MonoBehaviour : Behaviour {
		internal readonly List<Coroutine> m_Coroutines = new List<Coroutine>();
		internal readonly List<InvokeEntry> m_Invokes = new List<InvokeEntry>();

		internal sealed class InvokeEntry {
			public string method;
			public float due, repeat;
		}

		public void Invoke(string methodName, float time) { m_Invokes.Add(new InvokeEntry { method = methodName, due = Time.time + time, repeat = -1 }); }
		public void InvokeRepeating(string methodName, float time, float repeatRate) { m_Invokes.Add(new InvokeEntry { method = methodName, due = Time.time + time, repeat = repeatRate }); }
		public void CancelInvoke() { m_Invokes.Clear(); }
		public void CancelInvoke(string methodName) { m_Invokes.RemoveAll(e => e.method == methodName); }
		public bool IsInvoking(string methodName) { return m_Invokes.Exists(e => e.method == methodName); }
		public bool IsInvoking() { return m_Invokes.Count > 0; }

		/// <summary>
		/// There is no activity check here, so a coroutine starts on an inactive game object; Unity
		/// logs an error and starts nothing in that case.
		/// </summary>
		public Coroutine StartCoroutine(IEnumerator routine) {
			var co = new Coroutine(this, routine);
			m_Coroutines.Add(co);
			EngineLoop.AdvanceCoroutine(co);
			return co;
		}
		public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
		public Coroutine StartCoroutine(string methodName, object value) {
			var m = EngineLoop.FindMethod(GetType(), methodName, value == null ? 0 : 1);
			if (m == null) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started!"); return null; }
			return StartCoroutine((IEnumerator)m.Invoke(this, value == null ? null : new[] { value }));
		}
	}
}
