// Stand-in for the Unity engine (UnityEngine.Animator, AnimatorStateInfo, AnimationInfo, Animation, AnimationState, AnimationClip, AnimationEvent, AnimationCurve, Keyframe, Gradient, and the plainest Animator controller): named states with lengths, time, transitions and events; nothing is posed.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public struct Keyframe {
		public Keyframe(float time, float value) { this.time = time; this.value = value; }
		public float time { get; set; }
		public float value { get; set; }
	}

	// Linear between keys, held flat outside them.
	public class AnimationCurve {
		public AnimationCurve() : this(new Keyframe[0]) { }
		public AnimationCurve(params Keyframe[] keys) { this.keys = keys; }

		public Keyframe[] keys { get; set; }

		public float Evaluate(float time) {
			Keyframe[] k = keys;
			if (k == null || k.Length == 0) return 0f;
			if (time <= k[0].time) return k[0].value;
			for (int i = 1; i < k.Length; i++) {
				if (time <= k[i].time) {
					float span = k[i].time - k[i - 1].time;
					return span <= 0f ? k[i].value : Mathf.Lerp(k[i - 1].value, k[i].value, (time - k[i - 1].time) / span);
				}
			}
			return k[k.Length - 1].value;
		}

		public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd) {
			return new AnimationCurve(new Keyframe(timeStart, valueStart), new Keyframe(timeEnd, valueEnd));
		}
	}

	// No keys are kept: always white.
	public class Gradient {
		public Color Evaluate(float time) { return Color.white; }
	}

	// A method called by name, at a time, on the components of the animated object; the parameter given is the one
	// matching the method's parameter type (string, float, int, or the event itself).
	public sealed class AnimationEvent {
		public float time { get; set; }
		public string functionName { get; set; }
		public string stringParameter { get; set; }
		public float floatParameter { get; set; }
		public int intParameter { get; set; }
	}

	// Length (settable here, as the player has no curves to measure) and the events.
	public class AnimationClip : Object {
		List<AnimationEvent> m_Events = new List<AnimationEvent>();

		public float length { get; set; } = 1f;
		public WrapMode wrapMode { get; set; }
		public AnimationEvent[] events { get { return m_Events.ToArray(); } set { m_Events = new List<AnimationEvent>(value ?? new AnimationEvent[0]); } }

		internal List<AnimationEvent> RawEvents { get { return m_Events; } }
	}

	internal static class AnimationEvents {
		// Fires the events whose time (repeated every length when looping) lies between from and to, in either
		// direction; the start is included for a state that has just been entered.
		public static void Fire(GameObject go, List<AnimationEvent> events, float length, bool loop, float from, float to, bool includeStart) {
			if (events == null || events.Count == 0 || go == null) return;
			float lo = Math.Min(from, to), hi = Math.Max(from, to);
			if (lo == hi && !includeStart) return;
			foreach (AnimationEvent e in events.ToArray()) {
				if (!loop || length <= 0f) {
					if (Within(e.time, lo, hi, from, includeStart)) Send(go, e);
					continue;
				}
				for (int k = (int)Math.Floor(lo / length) - 1; k <= (int)Math.Floor(hi / length) + 1; k++)
					if (Within(e.time + k * length, lo, hi, from, includeStart)) Send(go, e);
			}
		}

		static bool Within(float t, float lo, float hi, float from, bool includeStart) {
			if (t == from) return includeStart;
			return t >= lo && t <= hi;
		}

		public static void Send(GameObject go, AnimationEvent e) {
			if (!go || string.IsNullOrEmpty(e.functionName)) return;
			foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>()) {
				if (!mb) continue;
				for (Type t = mb.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType) {
					MethodInfo m = Find(t, e.functionName);
					if (m == null) continue;
					ParameterInfo[] ps = m.GetParameters();
					object[] args = null;
					if (ps.Length == 1) {
						Type pt = ps[0].ParameterType;
						object a = pt == typeof(string) ? e.stringParameter : pt == typeof(float) ? e.floatParameter
							: pt == typeof(int) ? e.intParameter : pt == typeof(AnimationEvent) ? (object)e : null;
						args = new[] { a };
					}
					try { m.Invoke(mb, args); }
					catch (TargetInvocationException ex) { Debug.LogException(ex.InnerException); }
					break;
				}
			}
		}

		static MethodInfo Find(Type t, string name) {
			foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				if (m.Name == name && m.GetParameters().Length <= 1) return m;
			return null;
		}
	}

	// ---- Animator ----

	public struct AnimatorStateInfo {
		internal string m_Name;
		internal float m_Length, m_NormalizedTime;

		// The state's name, or "Base Layer." + name.
		public bool IsName(string name) { return m_Name != null && (name == m_Name || name == "Base Layer." + m_Name); }
		public int nameHash { get { return m_Name == null ? 0 : Animator.StringToHash("Base Layer." + m_Name); } }
		public float length { get { return m_Length; } }
		// Grows past 1 as the state keeps playing (its integer part counts the loops).
		public float normalizedTime { get { return m_NormalizedTime; } }
	}

	// Unity 4's per-clip info of the playing state; only the count is read.
	public struct AnimationInfo { }

	public enum AnimatorConditionMode {
		If = 1,
		IfNot = 2,
		Greater = 3,
		Less = 4,
		Equals = 6,
		NotEqual = 7
	}

	// If/IfNot test a bool or trigger parameter (a trigger is used up by the transition it fires); Greater/Less/Equals/
	// NotEqual compare an int or float parameter with threshold.
	public class AnimatorCondition {
		public AnimatorConditionMode mode;
		public string parameter;
		public float threshold;
	}

	public class AnimatorState {
		public string name;
		public float length = 1f;
		public bool loop;
		public List<AnimationEvent> events = new List<AnimationEvent>();
	}

	// From a state (or "any": any other state) to a state, when all conditions hold; with hasExitTime only once the
	// source has played exitTime of its length (so a transition without conditions is "back when the state ends").
	// duration is a fraction of the source's length, as Unity's.
	public class AnimatorTransition {
		public string from, to;
		public float duration = 0.1f;
		public bool hasExitTime;
		public float exitTime = 1f;
		public List<AnimatorCondition> conditions = new List<AnimatorCondition>();

		public AnimatorTransition AddCondition(AnimatorConditionMode mode, float threshold, string parameter) {
			conditions.Add(new AnimatorCondition { mode = mode, threshold = threshold, parameter = parameter });
			return this;
		}
	}

	// The plainest Animator controller, built by the player's scene builders and assigned to
	// Animator.runtimeAnimatorController. The Animator starts in defaultState (else the first state).
	public class AnimatorController : Object {
		public string defaultState;
		public List<AnimatorState> states = new List<AnimatorState>();
		public List<AnimatorTransition> transitions = new List<AnimatorTransition>();

		public AnimatorState AddState(string name, float length = 1f, bool loop = false) {
			var s = new AnimatorState { name = name, length = length, loop = loop };
			states.Add(s);
			return s;
		}

		public AnimatorTransition AddTransition(string from, string to, float duration = 0.1f) {
			var t = new AnimatorTransition { from = from, to = to, duration = duration };
			transitions.Add(t);
			return t;
		}

		internal AnimatorState Find(string name) {
			foreach (AnimatorState s in states) if (s.name == name) return s;
			return null;
		}
	}

	// One layer. Parameters are stored; Play/CrossFade set the state (any name; 1 s unless the controller says);
	// time advances with Time.deltaTime * speed. With a controller: transitions are checked each Update, the states'
	// events are sent to the object's components as time passes them.
	public class Animator : Behaviour {
		AnimatorController m_Controller;
		public AnimatorController runtimeAnimatorController { get { return m_Controller; } set { m_Controller = value; m_Entered = false; } }
		public float speed { get; set; } = 1f;
		public int layerCount { get { return 1; } }

		[NonSerialized] Dictionary<string, float> m_Floats = new Dictionary<string, float>();
		[NonSerialized] Dictionary<string, int> m_Ints = new Dictionary<string, int>();
		[NonSerialized] Dictionary<string, bool> m_Bools = new Dictionary<string, bool>();

		[NonSerialized] bool m_Entered;
		[NonSerialized] string m_Cur, m_Next;
		[NonSerialized] float m_CurTime, m_NextTime, m_Fade, m_FadeLength;
		[NonSerialized] bool m_CurFresh, m_NextFresh;

		public static int StringToHash(string name) {
			unchecked {
				int h = (int)2166136261;
				foreach (char c in name) h = (h ^ c) * 16777619;
				return h;
			}
		}

		public void SetBool(string name, bool value) { m_Bools[name] = value; }
		public bool GetBool(string name) { bool v; return m_Bools.TryGetValue(name, out v) && v; }
		public void SetInteger(string name, int value) { m_Ints[name] = value; }
		public int GetInteger(string name) { int v; return m_Ints.TryGetValue(name, out v) ? v : 0; }
		public void SetFloat(string name, float value) { m_Floats[name] = value; }
		public float GetFloat(string name) { float v; return m_Floats.TryGetValue(name, out v) ? v : 0f; }

		float LengthOf(string state) {
			AnimatorState s = m_Controller != null ? m_Controller.Find(state) : null;
			return s != null && s.length > 0f ? s.length : 1f;
		}

		void EnsureEntered() {
			if (m_Entered || m_Controller == null) return;
			m_Entered = true;
			string first = !string.IsNullOrEmpty(m_Controller.defaultState) ? m_Controller.defaultState
				: m_Controller.states.Count > 0 ? m_Controller.states[0].name : null;
			if (first != null) Play(first, 0, 0f);
		}

		public void Play(string stateName, int layer = -1, float normalizedTime = float.NegativeInfinity) {
			m_Entered = true;
			float t = float.IsNegativeInfinity(normalizedTime) ? (stateName == m_Cur ? m_CurTime : 0f) : normalizedTime * LengthOf(stateName);
			m_Cur = stateName;
			m_CurTime = t;
			m_CurFresh = true;
			m_Next = null;
		}

		// A fade into the state already playing (or already faded to) changes nothing.
		public void CrossFade(string stateName, float transitionDuration, int layer = -1, float normalizedTime = float.NegativeInfinity) {
			EnsureEntered();
			if (stateName == m_Next || (m_Next == null && stateName == m_Cur)) return;
			if (m_Cur == null || transitionDuration <= 0f) { Play(stateName, layer, normalizedTime); return; }
			m_Next = stateName;
			m_NextTime = float.IsNegativeInfinity(normalizedTime) ? 0f : normalizedTime * LengthOf(stateName);
			m_NextFresh = true;
			m_Fade = 0f;
			m_FadeLength = transitionDuration * LengthOf(m_Cur);
		}

		public bool IsInTransition(int layerIndex) { EnsureEntered(); return m_Next != null; }

		AnimatorStateInfo Info(string state, float time) {
			if (state == null) return default(AnimatorStateInfo);
			float len = LengthOf(state);
			return new AnimatorStateInfo { m_Name = state, m_Length = len, m_NormalizedTime = time / len };
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { EnsureEntered(); return Info(m_Cur, m_CurTime); }
		public AnimatorStateInfo GetNextAnimatorStateInfo(int layerIndex) { EnsureEntered(); return Info(m_Next, m_NextTime); }
		public AnimationInfo[] GetCurrentAnimationClipState(int layerIndex) { EnsureEntered(); return m_Cur != null ? new AnimationInfo[1] : new AnimationInfo[0]; }

		void Update() {
			EnsureEntered();
			float dt = Time.deltaTime * speed;
			if (m_Cur != null) {
				float from = m_CurTime;
				m_CurTime += dt;
				FireEvents(m_Cur, from, m_CurTime, ref m_CurFresh);
			}
			if (m_Next != null) {
				float from = m_NextTime;
				m_NextTime += dt;
				FireEvents(m_Next, from, m_NextTime, ref m_NextFresh);
				m_Fade += dt;
				if (m_Fade >= m_FadeLength) {
					m_Cur = m_Next;
					m_CurTime = m_NextTime;
					m_CurFresh = m_NextFresh;
					m_Next = null;
				}
			}
			if (m_Controller != null && m_Cur != null && m_Next == null) CheckTransitions();
		}

		void FireEvents(string state, float from, float to, ref bool fresh) {
			bool start = fresh;
			fresh = false;
			AnimatorState s = m_Controller != null ? m_Controller.Find(state) : null;
			if (s != null) AnimationEvents.Fire(gameObject, s.events, LengthOf(state), s.loop, from, to, start);
		}

		// "any" transitions first, then those of the current state; the first that holds fires.
		void CheckTransitions() {
			for (int pass = 0; pass < 2; pass++) {
				foreach (AnimatorTransition t in m_Controller.transitions.ToArray()) {
					bool any = t.from == "any";
					if (pass == 0 ? !any || t.to == m_Cur : any || t.from != m_Cur) continue;
					if (t.conditions.Count == 0 && !t.hasExitTime) continue;
					if (t.hasExitTime && m_CurTime / LengthOf(m_Cur) < t.exitTime) continue;
					bool ok = true;
					foreach (AnimatorCondition c in t.conditions) if (!Holds(c)) { ok = false; break; }
					if (!ok) continue;
					CrossFade(t.to, t.duration);
					if (m_Next == null && t.to == m_Cur) Play(t.to, 0, 0f);
					return;
				}
			}
		}

		bool Holds(AnimatorCondition c) {
			float num;
			int iv;
			if (m_Ints.TryGetValue(c.parameter, out iv)) num = iv;
			else num = GetFloat(c.parameter);
			switch (c.mode) {
				case AnimatorConditionMode.If: return GetBool(c.parameter);
				case AnimatorConditionMode.IfNot: return !GetBool(c.parameter);
				case AnimatorConditionMode.Greater: return num > c.threshold;
				case AnimatorConditionMode.Less: return num < c.threshold;
				case AnimatorConditionMode.Equals: return num == c.threshold;
				case AnimatorConditionMode.NotEqual: return num != c.threshold;
			}
			return false;
		}
	}

	// ---- Animation (legacy) ----

	public class AnimationState {
		public string name { get; set; }
		public AnimationClip clip { get; internal set; }
		public bool enabled { get; set; }
		public float time { get; set; }
		public float speed { get; set; } = 1f;
		public WrapMode wrapMode { get; set; }
		public float length { get { return clip != null ? clip.length : 0f; } }
		public float normalizedTime { get { return length > 0f ? time / length : 0f; } set { time = value * length; } }
		internal bool m_Fresh;
	}

	// Clips by name; playing states advance their time in Update (time * speed, backwards for a negative speed) and send
	// their clip's events. Once/Clamp: the state stops and rewinds at the end; Loop/PingPong: time keeps growing;
	// ClampForever: held at the end. Fades are not blended: CrossFade plays at once.
	public class Animation : Behaviour {
		List<AnimationState> m_States = new List<AnimationState>();
		WrapMode m_WrapMode;

		public AnimationClip clip { get; set; }
		public bool playAutomatically { get; set; } = true;
		// Sets the wrap mode of every state, as Unity does.
		public WrapMode wrapMode {
			get { return m_WrapMode; }
			set { m_WrapMode = value; foreach (AnimationState s in m_States) s.wrapMode = value; }
		}

		public void AddClip(AnimationClip clip, string newName) {
			AnimationState s = Find(newName);
			if (s == null) { s = new AnimationState { name = newName }; m_States.Add(s); }
			s.clip = clip;
		}

		AnimationState Find(string name) {
			foreach (AnimationState s in m_States) if (s.name == name) return s;
			if (clip != null && clip.name == name) {
				var s = new AnimationState { name = name, clip = clip };
				m_States.Add(s);
				return s;
			}
			return null;
		}

		public AnimationState this[string name] { get { return Find(name); } }

		public bool isPlaying { get { foreach (AnimationState s in m_States) if (s.enabled) return true; return false; } }
		public bool IsPlaying(string name) { AnimationState s = Find(name); return s != null && s.enabled; }

		public bool Play() { return clip != null && Play(clip.name); }
		public bool Play(string animation) {
			AnimationState s = Find(animation);
			if (s == null) return false;
			foreach (AnimationState o in m_States) if (o != s && o.enabled) { o.enabled = false; o.time = 0f; }
			if (!s.enabled) s.m_Fresh = true;
			s.enabled = true;
			return true;
		}
		public void CrossFade(string animation) { Play(animation); }
		public void CrossFade(string animation, float fadeLength) { Play(animation); }

		public void Stop() { foreach (AnimationState s in m_States) { s.enabled = false; s.time = 0f; } }
		public void Stop(string name) { AnimationState s = Find(name); if (s != null) { s.enabled = false; s.time = 0f; } }

		void Start() { if (playAutomatically && clip != null) Play(); }

		void Update() {
			foreach (AnimationState s in m_States.ToArray()) {
				if (!s.enabled) continue;
				float len = s.length;
				WrapMode wm = s.wrapMode != WrapMode.Default ? s.wrapMode : m_WrapMode != WrapMode.Default ? m_WrapMode
					: s.clip != null ? s.clip.wrapMode : WrapMode.Default;
				bool loop = wm == WrapMode.Loop || wm == WrapMode.PingPong;
				float from = s.time;
				s.time += Time.deltaTime * s.speed;
				bool start = s.m_Fresh;
				s.m_Fresh = false;
				if (s.clip != null) AnimationEvents.Fire(gameObject, s.clip.RawEvents, len, loop, from, s.time, start);
				if (loop) continue;
				bool ended = s.speed >= 0f ? s.time >= len : s.time <= 0f;
				if (!ended) continue;
				if (wm == WrapMode.ClampForever) s.time = Mathf.Clamp(s.time, 0f, len);
				else { s.enabled = false; s.time = 0f; }
			}
		}
	}
}
