// Replacement for DOTween 1.x (DG.Tweening: DOTween, Tween, Tweener, Sequence, Ease, TweenCallback; DG.Tweening.Core: TweenerCore, DOGetter, DOSetter; DG.Tweening.Plugins.Options): tweens stepped by a hidden "[DOTween]" object on the engine's frame clock.
using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;

namespace DG.Tweening {
	public delegate void TweenCallback();

	public enum Ease {
		Linear,
		OutSine,
		InOutSine,
		OutQuad,
		OutExpo,
		InOutBack
	}

	// One tween or sequence. A root tween is stepped by the driver; a tween appended to a sequence is rendered by it.
	public abstract class Tween {
		internal object id;
		internal object target;
		internal Ease easeType = Ease.OutQuad;
		internal float delay;
		internal int loops = 1;
		internal TweenCallback onComplete;
		internal bool active = true;
		internal bool isSequenced;
		internal bool startupDone;
		float delayElapsed;
		float position;
		int completedLoops;

		// Length of one loop.
		internal abstract float Duration { get; }
		// Takes the start values (first time the tween plays).
		internal abstract void Startup();
		// Sets the state at time pos (0..Duration) inside one loop.
		internal abstract void Render(float pos);
		// Called when a loop restarts.
		internal virtual void Rewind() { }

		internal bool TargetDestroyed() {
			UnityEngine.Object o = target as UnityEngine.Object;
			return !ReferenceEquals(o, null) && o == null;
		}

		internal void EnsureStartup() {
			if (!startupDone) {
				startupDone = true;
				Startup();
			}
		}

		// Advances a root tween by dt seconds; true once all its loops have played.
		internal bool Step(float dt) {
			if (!startupDone) {
				delayElapsed += dt;
				if (delayElapsed < delay) return false;
				dt = delayElapsed - delay;
				EnsureStartup();
			}
			position += dt;
			float d = Duration;
			while (position >= d) {
				Render(d);
				if (!active) return false;
				completedLoops++;
				if (loops >= 0 && completedLoops >= loops) return true;
				if (d <= 0) return false;
				position -= d;
				Rewind();
			}
			Render(position);
			return false;
		}

		// Jumps to the end and raises OnComplete (Kill(true)); infinite loops have no end.
		internal void Complete() {
			if (loops < 0) return;
			EnsureStartup();
			Render(Duration);
			if (onComplete != null) onComplete();
		}
	}

	public abstract class Tweener : Tween {
	}

	public sealed class Sequence : Tween {
		class Item {
			internal float at;
			internal Tween tween;
			internal TweenCallback callback;
			internal bool entered;
			internal bool done;
		}

		readonly List<Item> items = new List<Item>();
		float length;

		internal Sequence() {
			easeType = Ease.Linear;
		}

		internal override float Duration { get { return length; } }

		internal override void Startup() { }

		internal void AddTween(Tween t) {
			t.isSequenced = true;
			items.Add(new Item { at = length, tween = t });
			length += NestedLength(t);
		}

		internal void AddInterval(float interval) {
			length += interval;
		}

		internal void AddCallback(TweenCallback callback) {
			items.Add(new Item { at = length, callback = callback });
		}

		static float NestedLength(Tween t) {
			return t.delay + t.Duration * Math.Max(t.loops, 1);
		}

		// Sets a nested tween at local time (after its delay, through its loops).
		static void RenderNested(Tween t, float local) {
			t.EnsureStartup();
			float d = t.Duration;
			int n = Math.Max(t.loops, 1);
			if (local <= 0) t.Render(0);
			else if (local >= d * n) t.Render(d);
			else {
				int i = (int)(local / d);
				t.Render(local - i * d);
			}
		}

		internal override void Render(float pos) {
			// The sequence's ease maps its own timeline.
			float p = pos >= length ? length : EaseMath.Evaluate(easeType, pos / length) * length;
			for (int i = 0; i < items.Count; i++) {
				Item item = items[i];
				if (item.callback != null) {
					if (!item.done && item.at <= p) {
						item.done = true;
						item.callback();
						if (!active) return;
					}
					continue;
				}
				Tween t = item.tween;
				if (t.TargetDestroyed()) continue;
				float local = p - item.at - t.delay;
				if (local < 0 && !item.entered) continue;
				item.entered = true;
				RenderNested(t, local);
				if (!item.done && local >= NestedLength(t) - t.delay) {
					item.done = true;
					if (t.onComplete != null) t.onComplete();
					if (!active) return;
				}
			}
		}

		internal override void Rewind() {
			for (int i = items.Count - 1; i >= 0; i--) {
				Item item = items[i];
				if (item.tween != null && item.entered && !item.tween.TargetDestroyed()) RenderNested(item.tween, 0);
				item.entered = false;
				item.done = false;
			}
		}
	}

	public static class DOTween {
		static readonly List<Tween> tweens = new List<Tween>();
		static DOTweenComponent driver;

		internal static T Register<T>(T t) where T : Tween {
			if (driver == null) {
				// First use, or the engine's world was reset with the old driver: start clean.
				tweens.Clear();
				GameObject go = new GameObject("[DOTween]");
				go.hideFlags = HideFlags.HideInHierarchy;
				UnityEngine.Object.DontDestroyOnLoad(go);
				driver = go.AddComponent<DOTweenComponent>();
			}
			tweens.Add(t);
			return t;
		}

		internal static void Update(float dt) {
			Tween[] live = tweens.ToArray();
			for (int i = 0; i < live.Length; i++) {
				Tween t = live[i];
				if (!t.active || t.isSequenced) continue;
				// Safe mode: a tween on a destroyed object, or one whose setter or callback fails, is killed.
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
					Debug.LogWarning("DOTween: a tween was killed after an error: " + e);
				}
			}
			tweens.RemoveAll(t => !t.active || t.isSequenced);
		}

		internal static void KillTween(Tween t, bool complete) {
			if (!t.active || t.isSequenced) return;
			t.active = false;
			if (complete) t.Complete();
		}

		public static Sequence Sequence() {
			return Register(new Sequence());
		}

		public static TweenerCore<float, float, FloatOptions> To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration) {
			return Register(new TweenerCore<float, float, FloatOptions>(getter, setter, endValue, duration, (a, b, f) => a + (b - a) * f));
		}

		public static TweenerCore<Vector3, Vector3, VectorOptions> To(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration) {
			return Register(new TweenerCore<Vector3, Vector3, VectorOptions>(getter, setter, endValue, duration, (a, b, f) => a + (b - a) * f));
		}

		public static TweenerCore<Color, Color, ColorOptions> To(DOGetter<Color> getter, DOSetter<Color> setter, Color endValue, float duration) {
			return Register(new TweenerCore<Color, Color, ColorOptions>(getter, setter, endValue, duration, LerpColor));
		}

		internal static TweenerCore<Quaternion, Quaternion, NoOptions> To(DOGetter<Quaternion> getter, DOSetter<Quaternion> setter, Quaternion endValue, float duration) {
			return Register(new TweenerCore<Quaternion, Quaternion, NoOptions>(getter, setter, endValue, duration, Quaternion.SlerpUnclamped));
		}

		static Color LerpColor(Color a, Color b, float f) {
			return new Color(a.r + (b.r - a.r) * f, a.g + (b.g - a.g) * f, a.b + (b.b - a.b) * f, a.a + (b.a - a.a) * f);
		}

		// Kills the running tweens whose id or target is targetOrId; returns how many.
		public static int Kill(object targetOrId, bool complete = false) {
			// As DOTween: a null target or id kills nothing (not every tween without one).
			if (targetOrId == null) return 0;
			int n = 0;
			foreach (Tween t in tweens.ToArray()) {
				if (t.active && !t.isSequenced && (Equals(t.id, targetOrId) || Equals(t.target, targetOrId))) {
					KillTween(t, complete);
					n++;
				}
			}
			return n;
		}

		public static int KillAll(bool complete = false) {
			int n = 0;
			foreach (Tween t in tweens.ToArray()) {
				if (t.active && !t.isSequenced) {
					KillTween(t, complete);
					n++;
				}
			}
			return n;
		}
	}

	// Penner's easing equations over t in 0..1.
	internal static class EaseMath {
		internal static float Evaluate(Ease ease, float t) {
			switch (ease) {
			case Ease.Linear:
				return t;
			case Ease.OutSine:
				return (float)Math.Sin(t * Math.PI / 2);
			case Ease.InOutSine:
				return (float)(-0.5 * (Math.Cos(Math.PI * t) - 1));
			case Ease.OutQuad:
				return -t * (t - 2);
			case Ease.OutExpo:
				return t >= 1 ? 1 : (float)(1 - Math.Pow(2, -10 * t));
			case Ease.InOutBack: {
				const float s = 1.70158f * 1.525f;
				t *= 2;
				if (t < 1) return 0.5f * (t * t * ((s + 1) * t - s));
				t -= 2;
				return 0.5f * (t * t * ((s + 1) * t + s) + 2);
			}
			}
			return t;
		}
	}
}

namespace DG.Tweening.Core {
	public delegate T DOGetter<T>();
	public delegate void DOSetter<T>(T pNewValue);

	public class TweenerCore<T1, T2, TPlugOptions> : Tweener where TPlugOptions : struct {
		readonly DOGetter<T1> getter;
		readonly DOSetter<T1> setter;
		readonly T2 endValue;
		readonly float duration;
		readonly Func<T1, T2, float, T1> lerp;
		T1 startValue;

		internal TweenerCore(DOGetter<T1> getter, DOSetter<T1> setter, T2 endValue, float duration, Func<T1, T2, float, T1> lerp) {
			this.getter = getter;
			this.setter = setter;
			this.endValue = endValue;
			this.duration = duration;
			this.lerp = lerp;
		}

		internal override float Duration { get { return duration; } }

		internal override void Startup() {
			startValue = getter();
		}

		internal override void Render(float pos) {
			if (pos >= duration && endValue is T1) setter((T1)(object)endValue);
			else if (pos >= duration) setter(lerp(startValue, endValue, 1));
			else setter(lerp(startValue, endValue, EaseMath.Evaluate(easeType, pos / duration)));
		}
	}

	// The hidden driver: steps every live tween each frame with the scaled frame time.
	internal class DOTweenComponent : MonoBehaviour {
		void Update() {
			DOTween.Update(Time.deltaTime);
		}
	}
}

namespace DG.Tweening.Plugins.Options {
	public struct FloatOptions { }
	public struct VectorOptions { }
	public struct ColorOptions { }
	internal struct NoOptions { }
}
