// Replacement for DOTween 1.x extension methods (DG.Tweening: ShortcutExtensions on Transform/Material, TweenSettingsExtensions, TweenExtensions).
using System;
using UnityEngine;

namespace DG.Tweening {
	public static class ShortcutExtensions {
		public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false) {
			Tweener t = DOTween.To(() => target.position, x => target.position = snapping ? new Vector3((float)Math.Round(x.x), (float)Math.Round(x.y), (float)Math.Round(x.z)) : x, endValue, duration);
			t.target = target;
			return t;
		}

		public static Tweener DOMoveX(this Transform target, float endValue, float duration, bool snapping = false) {
			Tweener t = DOTween.To(() => target.position.x, x => {
				Vector3 p = target.position;
				p.x = snapping ? (float)Math.Round(x) : x;
				target.position = p;
			}, endValue, duration);
			t.target = target;
			return t;
		}

		public static Tweener DOScale(this Transform target, Vector3 endValue, float duration) {
			Tweener t = DOTween.To(() => target.localScale, x => target.localScale = x, endValue, duration);
			t.target = target;
			return t;
		}

		public static Tweener DOScaleY(this Transform target, float endValue, float duration) {
			Tweener t = DOTween.To(() => target.localScale.y, y => {
				Vector3 s = target.localScale;
				s.y = y;
				target.localScale = s;
			}, endValue, duration);
			t.target = target;
			return t;
		}

		public static Tweener DORotateQuaternion(this Transform target, Quaternion endValue, float duration) {
			Tweener t = DOTween.To(() => target.rotation, x => target.rotation = x, endValue, duration);
			t.target = target;
			return t;
		}

		public static Tweener DOLocalRotateQuaternion(this Transform target, Quaternion endValue, float duration) {
			Tweener t = DOTween.To(() => target.localRotation, x => target.localRotation = x, endValue, duration);
			t.target = target;
			return t;
		}

		public static Tweener DOColor(this Material target, Color endValue, float duration) {
			Tweener t = DOTween.To(() => target.color, x => target.color = x, endValue, duration);
			t.target = target;
			return t;
		}

		public static Tweener DOFade(this Material target, float endValue, float duration) {
			Tweener t = DOTween.To(() => target.color.a, a => {
				Color c = target.color;
				c.a = a;
				target.color = c;
			}, endValue, duration);
			t.target = target;
			return t;
		}

		public static int DOKill(this Material target, bool complete = false) {
			return DOTween.Kill(target, complete);
		}
	}

	public static class TweenSettingsExtensions {
		/// <summary>
		/// In this stub the setters write the field with no check, unlike DOTween, whose setters
		/// hand back a null or killed tween untouched, so a null tween throws here.
		/// </summary>
		public static T SetId<T>(this T t, object id) where T : Tween {
			t.id = id;
			return t;
		}

		public static T SetEase<T>(this T t, Ease ease) where T : Tween {
			t.easeType = ease;
			return t;
		}

		public static T SetDelay<T>(this T t, float delay) where T : Tween {
			t.delay = delay;
			return t;
		}

		// -1 loops forever; 0 counts as one play.
		public static T SetLoops<T>(this T t, int loops) where T : Tween {
			t.loops = loops == 0 ? 1 : loops;
			return t;
		}

		public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween {
			t.onComplete = action;
			return t;
		}

		public static Sequence Append(this Sequence s, Tween t) {
			s.AddTween(t);
			return s;
		}

		public static Sequence AppendInterval(this Sequence s, float interval) {
			s.AddInterval(interval);
			return s;
		}

		public static Sequence AppendCallback(this Sequence s, TweenCallback callback) {
			s.AddCallback(callback);
			return s;
		}
	}

	public static class TweenExtensions {
		public static void Kill(this Tween t, bool complete = false) {
			DOTween.KillTween(t, complete);
		}
	}
}
