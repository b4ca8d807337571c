using UnityEngine;
using DG.Tweening;

/// <summary>
/// The loading overlay's fade: FadeIn covers the screen (alpha 0 to 1), FadeOut uncovers it; the
/// callback runs when the fade ends.
/// </summary>
public class LoadingFade : MonoBehaviour {
	protected float mAlpha = 0f;

	public void FadeIn(float duration, ED_Void call) {
		Fade(1f, duration, call);
	}

	public void FadeOut(float duration, ED_Void call) {
		Fade(0f, duration, call);
	}

	protected void Fade(float to, float duration, ED_Void call) {
		DOTween.Kill(this, false);
		DOTween.To(() => mAlpha, a => {
			mAlpha = a;
			SetAlpha(a);
		}, to, duration).SetEase(Ease.Linear).SetId(this).OnComplete(() => {
			if (call != null) {
				call();
			}
		});
	}

	protected virtual void SetAlpha(float alpha) {
	}
}

/// <summary>
/// Fades the loading scene's own NGUI art (its panel, or its first widget) in and out.
/// </summary>
public class LoadingFade01 : LoadingFade {
	protected UIRect mRect;

	public static LoadingFade Create(GameObject go) {
		LoadingFade01 fade = go.AddComponent<LoadingFade01>();
		fade.SetAlpha(0f);
		return fade;
	}

	protected override void SetAlpha(float alpha) {
		if (mRect == null) {
			mRect = GetComponentInChildren<UIPanel>(true);
			if (mRect == null) {
				mRect = GetComponentInChildren<UIRect>(true);
			}
		}
		if (mRect != null) {
			mRect.alpha = alpha;
		}
	}
}

/// <summary>
/// Fades a plain colour over the whole camera view; fadeColor's alpha is the fade.
/// </summary>
public class LoadingCameraFade : LoadingFade {
	public Color fadeColor = new Color(0f, 0f, 0f, 0f);

	public static LoadingFade Create(GameObject go) {
		LoadingCameraFade fade = go.AddComponent<LoadingCameraFade>();
		fade.SetAlpha(0f);
		return fade;
	}

	protected override void SetAlpha(float alpha) {
		fadeColor.a = alpha;
	}
}
