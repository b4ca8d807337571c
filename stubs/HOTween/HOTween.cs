// Replacement for HOTween 1.x (Holoville.HOTween: HOTween, Tweener, TweenParms, EaseType, LoopType; Holoville.HOTween.Core: TweenDelegate): property/field tweens by name (reflection) stepped by a hidden "[HOTween]" object on the engine's frame clock.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Holoville.HOTween.Core;

namespace Holoville.HOTween {
	/// <summary>
	/// This stub offers three eases, while HOTween's EaseType also has the sine, cubic, quartic,
	/// elastic and bounce families, among others.
	/// </summary>
	public enum EaseType {
		Linear,
		EaseOutQuad,
		EaseInOutQuad
	}

	public enum LoopType {
		Restart,
		Yoyo
	}

	public class TweenParms {
		internal readonly List<KeyValuePair<string, object>> props = new List<KeyValuePair<string, object>>();
		internal EaseType easeType = EaseType.EaseOutQuad;
		internal float delay;
		internal int loops = 1;
		internal LoopType loopType = LoopType.Restart;
		internal TweenDelegate.TweenCallback onComplete;

		public TweenParms Prop(string p_propName, object p_endVal) {
			props.Add(new KeyValuePair<string, object>(p_propName, p_endVal));
			return this;
		}

		public TweenParms Ease(EaseType p_easeType) {
			easeType = p_easeType;
			return this;
		}

		public TweenParms Delay(float p_delay) {
			delay = p_delay;
			return this;
		}

		// -1 loops forever.
		public TweenParms Loops(int p_loops, LoopType p_loopType) {
			loops = p_loops == 0 ? 1 : p_loops;
			loopType = p_loopType;
			return this;
		}

		public TweenParms OnComplete(TweenDelegate.TweenCallback p_function) {
			onComplete = p_function;
			return this;
		}
	}

	public class Tweener {
		// One named property or field of the target, moved from its value at startup to the end value.
		class PropTween {
			internal string name;
			internal object endArg;
			internal bool relative;
			internal PropertyInfo property;
			internal FieldInfo fieldInfo;
			internal object start;
			internal object end;

			Type ValueType { get { return property != null ? property.PropertyType : fieldInfo.FieldType; } }

			internal object Get(object target) { return property != null ? property.GetValue(target, null) : fieldInfo.GetValue(target); }

			internal void Set(object target, object value) {
				if (property != null) property.SetValue(target, value, null);
				else fieldInfo.SetValue(target, value);
			}

			internal void Startup(object target) {
				start = Get(target);
				Type type = ValueType;
				end = type == typeof(float) ? Convert.ToSingle(endArg) : endArg;
				if (relative) end = Add(start, end);
			}

			static object Add(object a, object b) {
				if (a is float) return (float)a + (float)b;
				if (a is Vector3) return (Vector3)a + (Vector3)b;
				if (a is Color) return (Color)a + (Color)b;
				if (a is Quaternion) return (Quaternion)a * (Quaternion)b;
				throw new NotSupportedException("HOTween: no plugin for " + a.GetType().Name);
			}

			internal object Lerp(float f) {
				if (f >= 1) return end;
				if (f <= 0) return start;
				if (start is float) {
					float a = (float)start, b = (float)end;
					return a + (b - a) * f;
				}
				if (start is Vector3) {
					Vector3 a = (Vector3)start, b = (Vector3)end;
					return a + (b - a) * f;
				}
				if (start is Color) {
					Color a = (Color)start, b = (Color)end;
					return new Color(a.r + (b.r - a.r) * f, a.g + (b.g - a.g) * f, a.b + (b.b - a.b) * f, a.a + (b.a - a.a) * f);
				}
				if (start is Quaternion) return Quaternion.SlerpUnclamped((Quaternion)start, (Quaternion)end, f);
				throw new NotSupportedException("HOTween: no plugin for " + start.GetType().Name);
			}
		}

		internal readonly object target;
		readonly float duration;
		readonly float delay;
		readonly int loops;
		readonly LoopType loopType;
		readonly EaseType easeType;
		internal readonly TweenDelegate.TweenCallback onComplete;
		readonly List<PropTween> props = new List<PropTween>();
		internal bool active = true;
		bool startupDone;
		float delayElapsed;
		float elapsed;
		int completedLoops;

		internal Tweener(object target, float duration, TweenParms parms, bool relative) {
			this.target = target;
			this.duration = duration;
			delay = parms.delay;
			loops = parms.loops;
			loopType = parms.loopType;
			easeType = parms.easeType;
			onComplete = parms.onComplete;
			const BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly;
			foreach (KeyValuePair<string, object> p in parms.props) {
				PropTween pt = new PropTween { name = p.Key, endArg = p.Value, relative = relative };
				// The most derived declaration wins (a `new` member hides the base one).
				for (Type type = target.GetType(); type != null && pt.property == null && pt.fieldInfo == null; type = type.BaseType) {
					pt.property = type.GetProperty(p.Key, flags);
					if (pt.property == null) pt.fieldInfo = type.GetField(p.Key, flags);
				}
				if (pt.property == null && pt.fieldInfo == null) {
					Debug.LogWarning("HOTween: " + target.GetType().Name + " has no property or field named " + p.Key);
					continue;
				}
				props.Add(pt);
			}
		}

		internal bool TargetDestroyed() {
			UnityEngine.Object o = target as UnityEngine.Object;
			return !ReferenceEquals(o, null) && o == null;
		}

		void Startup() {
			startupDone = true;
			foreach (PropTween p in props) p.Startup(target);
		}

		// f is the time fraction of the current play (0..1), already reversed for a Yoyo's backward plays.
		void Render(float f) {
			float eased = f >= 1 ? 1 : f <= 0 ? 0 : EaseMath.Evaluate(easeType, f);
			foreach (PropTween p in props) p.Set(target, p.Lerp(eased));
		}

		bool Backward(int loop) {
			return loopType == LoopType.Yoyo && loop % 2 == 1;
		}

		// Advances by dt seconds; true once all loops have played.
		internal bool Step(float dt) {
			if (!startupDone) {
				delayElapsed += dt;
				if (delayElapsed < delay) return false;
				dt = delayElapsed - delay;
				Startup();
			}
			elapsed += dt;
			while (elapsed >= duration) {
				if (loops >= 0 && completedLoops + 1 >= loops) {
					completedLoops++;
					Render(Backward(completedLoops - 1) ? 0 : 1);
					return true;
				}
				if (duration <= 0) {
					Render(1);
					return false;
				}
				elapsed -= duration;
				completedLoops++;
			}
			float t = elapsed / duration;
			Render(Backward(completedLoops) ? 1 - t : t);
			return false;
		}

		internal bool Finite { get { return loops >= 0; } }

		// Jumps to the end and raises OnComplete.
		internal void Complete() {
			if (!startupDone) Startup();
			Render(Backward(loops - 1) ? 0 : 1);
			if (onComplete != null) onComplete();
		}
	}

	public class HOTween {
		static readonly List<Tweener> tweens = new List<Tweener>();
		static HOTweenComponent driver;

		static void EnsureDriver() {
			if (driver == null) {
				// First use, or the engine's world was reset with the old driver: start clean.
				tweens.Clear();
				GameObject go = new GameObject("[HOTween]");
				go.hideFlags = HideFlags.HideInHierarchy;
				UnityEngine.Object.DontDestroyOnLoad(go);
				driver = go.AddComponent<HOTweenComponent>();
			}
		}

		/// <summary>
		/// Both arguments are ignored in this stub: the driver object always survives scene loads
		/// and keeps the fixed name [HOTween]. HOTween makes its instance permanent only when
		/// p_permanentInstance is true, and renames it to show the running tween count when asked.
		/// </summary>
		public static void Init(bool p_permanentInstance, bool p_renameInstanceToCountTweens) {
			EnsureDriver();
		}

		public static Tweener To(object p_target, float p_duration, TweenParms p_parms) {
			return Add(new Tweener(p_target, p_duration, p_parms, false));
		}

		public static Tweener To(object p_target, float p_duration, string p_propName, object p_endVal) {
			return Add(new Tweener(p_target, p_duration, new TweenParms().Prop(p_propName, p_endVal), false));
		}

		public static Tweener To(object p_target, float p_duration, string p_propName, object p_endVal, bool p_isRelative, EaseType p_easeType, float p_delay) {
			TweenParms parms = new TweenParms().Prop(p_propName, p_endVal).Ease(p_easeType).Delay(p_delay);
			return Add(new Tweener(p_target, p_duration, parms, p_isRelative));
		}

		static Tweener Add(Tweener t) {
			EnsureDriver();
			tweens.Add(t);
			return t;
		}

		internal static void Update(float dt) {
			Tweener[] live = tweens.ToArray();
			for (int i = 0; i < live.Length; i++) {
				Tweener t = live[i];
				if (!t.active) continue;
				if (t.TargetDestroyed()) {
					t.active = false;
					continue;
				}
				try {
					if (t.Step(dt) && t.active) {
						t.active = false;
						if (t.onComplete != null) t.onComplete();
					}
				} catch (Exception e) {
					t.active = false;
					Debug.LogError("HOTween: a tween was killed after an error: " + e);
				}
			}
			tweens.RemoveAll(t => !t.active);
		}

		public static int Kill() {
			int n = 0;
			foreach (Tweener t in tweens) {
				if (t.active) n++;
				t.active = false;
			}
			tweens.Clear();
			return n;
		}

		public static int Kill(object p_target) {
			int n = 0;
			foreach (Tweener t in tweens) {
				if (t.active && Equals(t.target, p_target)) {
					t.active = false;
					n++;
				}
			}
			return n;
		}

		// Sends the target's finite tweens to their end (OnComplete raised) and kills them.
		public static int Complete(object p_target) {
			int n = 0;
			foreach (Tweener t in tweens.ToArray()) {
				if (t.active && t.Finite && Equals(t.target, p_target) && !t.TargetDestroyed()) {
					t.active = false;
					t.Complete();
					n++;
				}
			}
			return n;
		}
	}

	// Penner's easing equations over t in 0..1.
	internal static class EaseMath {
		internal static float Evaluate(EaseType ease, float t) {
			switch (ease) {
			case EaseType.Linear:
				return t;
			case EaseType.EaseOutQuad:
				return -t * (t - 2);
			case EaseType.EaseInOutQuad:
				t *= 2;
				if (t < 1) return 0.5f * t * t;
				t -= 1;
				return -0.5f * (t * (t - 2) - 1);
			}
			return t;
		}
	}

	// The hidden driver: steps every live tween each frame with the scaled frame time.
	internal class HOTweenComponent : MonoBehaviour {
		void Update() {
			HOTween.Update(Time.deltaTime);
		}
	}
}

namespace Holoville.HOTween.Core {
	public class TweenDelegate {
		public delegate void TweenCallback();
	}
}
