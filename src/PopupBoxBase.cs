using UnityEngine;
using DG.Tweening;

/// <summary>
/// Base of the game's popups. Show scales the box up from nothing with a back ease
/// (ScaleOutbackWithAlpha also fades it in); Hide plays it back, then runs the callback and
/// destroys or deactivates the box. Subclasses hook in through SuperAwake / SuperStart and
/// OnBeginShow / OnHidedOver. PopupCount counts the popups on show.
/// </summary>
public class PopupBoxBase : MonoBehaviour {
	public enum PopupMode {
		ScaleOutback,
		ScaleOutbackWithAlpha
	}

	public static int PopupCount = 0;

	protected const float PopupDuration = 0.3f;

	protected bool mIsShowed = false;
	protected PopupMode mPopupMode = PopupMode.ScaleOutback;
	protected Vector3 mShowScale = Vector3.one;
	protected UIRect mAlphaRect;

	void Awake() {
		mShowScale = transform.localScale;
		mAlphaRect = GetComponent<UIRect>();
		SuperAwake();
	}

	void Start() {
		SuperStart();
	}

	void OnDestroy() {
		if (mIsShowed) {
			mIsShowed = false;
			PopupCount--;
		}
	}

	protected virtual void SuperAwake() {
	}

	protected virtual void SuperStart() {
	}

	/// <summary>
	/// Called as the show starts.
	/// </summary>
	protected virtual void OnBeginShow() {
	}

	/// <summary>
	/// Called once the hide has played, before the hide callback.
	/// </summary>
	protected virtual void OnHidedOver() {
	}

	public void Show(ED_Void call, PopupMode mode) {
		Show(0f, call, mode);
	}

	/// <summary>
	/// Shows the box after delay seconds; call runs once it is fully shown.
	/// </summary>
	public void Show(float delay, ED_Void call, PopupMode mode) {
		if (!mIsShowed) {
			mIsShowed = true;
			PopupCount++;
		}
		mPopupMode = mode;
		gameObject.SetActive(true);
		DOTween.Kill(this, false);
		OnBeginShow();

		transform.localScale = Vector3.zero;
		transform.DOScale(mShowScale, PopupDuration).SetEase(Ease.InOutBack).SetDelay(delay).SetId(this).OnComplete(() => {
			if (call != null) {
				call();
			}
		});
		if (mode == PopupMode.ScaleOutbackWithAlpha && mAlphaRect != null) {
			mAlphaRect.alpha = 0f;
			DOTween.To(() => mAlphaRect.alpha, a => mAlphaRect.alpha = a, 1f, PopupDuration).SetDelay(delay).SetId(this);
		}
	}

	/// <summary>
	/// Hides the box; then OnHidedOver, call, and the box is destroyed (destroy) or deactivated.
	/// </summary>
	public void Hide(ED_Void call, bool destroy) {
		DOTween.Kill(this, false);
		if (mPopupMode == PopupMode.ScaleOutbackWithAlpha && mAlphaRect != null) {
			DOTween.To(() => mAlphaRect.alpha, a => mAlphaRect.alpha = a, 0f, PopupDuration).SetId(this);
		}
		transform.DOScale(Vector3.zero, PopupDuration).SetEase(Ease.InOutBack).SetId(this).OnComplete(() => {
			if (mIsShowed) {
				mIsShowed = false;
				PopupCount--;
			}
			OnHidedOver();
			if (call != null) {
				call();
			}
			if (destroy) {
				Destroy(gameObject);
			} else {
				gameObject.SetActive(false);
			}
		});
	}
}
