// Stand-in for the studio framework's WJNGUITools: fading NGUI widgets out; the scroll view's auto-scroll hint does nothing.
using System.Collections.Generic;
using UnityEngine;

public static class WJNGUITools {
	// Fades the alpha of every NGUI widget/panel at and under target (and Spine skeletons) to 0 over time seconds.
	public static void FadeOutChildren(GameObject target, float time, bool includeInactive, bool deactivateWhenDone) {
		if (target == null) return;
		WJFadeOut fade = target.AddComponent<WJFadeOut>();
		fade.Duration = time;
		fade.Deactivate = deactivateWhenDone;
		foreach (UIRect r in target.GetComponentsInChildren<UIRect>(includeInactive)) fade.Rects.Add(r);
		foreach (Spine.Unity.SkeletonAnimation s in target.GetComponentsInChildren<Spine.Unity.SkeletonAnimation>(includeInactive)) fade.Skeletons.Add(s);
	}

	// In the game a short scroll that hints at more items; no visible effect here.
	public static void ScrollViewAutoScroll(UIScrollView scrollView, float duration, float delay) {
	}
}

class WJFadeOut : MonoBehaviour {
	public float Duration;
	public bool Deactivate;
	public List<UIRect> Rects = new List<UIRect>();
	public List<Spine.Unity.SkeletonAnimation> Skeletons = new List<Spine.Unity.SkeletonAnimation>();
	List<float> mStart;
	float mTime;

	void Update() {
		if (mStart == null) {
			mStart = new List<float>();
			foreach (UIRect r in Rects) mStart.Add(r != null ? r.alpha : 0f);
			foreach (Spine.Unity.SkeletonAnimation s in Skeletons) mStart.Add(s != null ? s.skeleton.a : 0f);
		}
		mTime += Time.deltaTime;
		float k = Duration > 0f ? Mathf.Clamp01(mTime / Duration) : 1f;
		int i = 0;
		foreach (UIRect r in Rects) { if (r != null) r.alpha = mStart[i] * (1f - k); i++; }
		foreach (Spine.Unity.SkeletonAnimation s in Skeletons) { if (s != null) s.skeleton.a = mStart[i] * (1f - k); i++; }
		if (k < 1f) return;
		enabled = false;
		Destroy(this);
		if (Deactivate) gameObject.SetActive(false);
	}
}
