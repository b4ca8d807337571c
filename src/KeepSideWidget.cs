using UnityEngine;
using DG.Tweening;

/// <summary>
/// Slides its object between its place (where it is when it wakes) and just off one side of the
/// screen. PlaceToSide puts it off the given side (autoPlaceMove: off side at start); MoveIn
/// brings it back, MoveOut takes it off again, each with an ease, a delay and a callback.
/// </summary>
public class KeepSideWidget : MonoBehaviour {
	public delegate void EventKeepSideWidget(KeepSideWidget sender);

	public UIAnchor.Side side = UIAnchor.Side.Bottom;
	public bool autoPlaceMove = false;

	protected const float PlaceDuration = 0.5f;

	protected bool mInited = false;
	protected Vector3 mInPosition;
	protected Vector3 mOutPosition;

	void Awake() {
		Init();
	}

	void Start() {
		if (autoPlaceMove) {
			PlaceToSide(side, false);
		}
	}

	protected void Init() {
		if (!mInited) {
			mInited = true;
			mInPosition = transform.localPosition;
			mOutPosition = mInPosition;
		}
	}

	/// <summary>
	/// Puts the object just off the screen's side (animated: slides there).
	/// </summary>
	public void PlaceToSide(UIAnchor.Side side, bool animated) {
		Init();
		this.side = side;
		mOutPosition = OutPosition(side);
		if (animated) {
			MoveOut(PlaceDuration, Ease.InOutSine, null, 0f);
		} else {
			DOTween.Kill(this, false);
			transform.localPosition = mOutPosition;
		}
	}

	public void MoveIn(float duration, Ease ease, EventKeepSideWidget call, float delay) {
		Init();
		MoveTo(mInPosition, duration, ease, call, delay);
	}

	public void MoveOut(float duration, Ease ease, EventKeepSideWidget call, float delay) {
		Init();
		if (mOutPosition == mInPosition) {
			mOutPosition = OutPosition(side);
		}
		MoveTo(mOutPosition, duration, ease, call, delay);
	}

	protected void MoveTo(Vector3 localPosition, float duration, Ease ease, EventKeepSideWidget call, float delay) {
		DOTween.Kill(this, false);
		DOTween.To(() => transform.localPosition, p => transform.localPosition = p, localPosition, duration)
			.SetEase(ease).SetDelay(delay).SetId(this).OnComplete(() => {
				if (call != null) {
					call(this);
				}
			});
	}

	/// <summary>
	/// The in-place position moved (in screen space, through the camera that draws the object) by
	/// just enough to put the object's widgets past the side's screen edge.
	/// </summary>
	protected Vector3 OutPosition(UIAnchor.Side side) {
		Camera cam = FindCamera();
		Transform parent = transform.parent;
		Vector3 inWorld = parent != null ? parent.TransformPoint(mInPosition) : mInPosition;
		if (cam == null) {
			return mInPosition;
		}

		// The object's screen rectangle at its in-place position (its widgets' corners).
		Vector3 offset = inWorld - transform.position;
		bool any = false;
		Vector2 min = Vector2.zero, max = Vector2.zero;
		foreach (UIWidget w in GetComponentsInChildren<UIWidget>(true)) {
			float hw = w.width * 0.5f, hh = w.height * 0.5f;
			for (int i = 0; i < 4; i++) {
				Vector3 corner = w.transform.TransformPoint(new Vector3((i & 1) == 0 ? -hw : hw, (i & 2) == 0 ? -hh : hh, 0f)) + offset;
				Vector3 s = cam.WorldToScreenPoint(corner);
				if (!any) {
					min = s;
					max = s;
					any = true;
				} else {
					min = new Vector2(Mathf.Min(min.x, s.x), Mathf.Min(min.y, s.y));
					max = new Vector2(Mathf.Max(max.x, s.x), Mathf.Max(max.y, s.y));
				}
			}
		}
		Vector3 center = cam.WorldToScreenPoint(inWorld);
		if (!any) {
			min = center;
			max = center;
		}

		float dx = 0f, dy = 0f;
		switch (side) {
		case UIAnchor.Side.Left:
		case UIAnchor.Side.TopLeft:
		case UIAnchor.Side.BottomLeft:
			dx = -max.x;
			break;
		case UIAnchor.Side.Right:
		case UIAnchor.Side.TopRight:
		case UIAnchor.Side.BottomRight:
			dx = Screen.width - min.x;
			break;
		}
		switch (side) {
		case UIAnchor.Side.Bottom:
		case UIAnchor.Side.BottomLeft:
		case UIAnchor.Side.BottomRight:
			dy = -max.y;
			break;
		case UIAnchor.Side.Top:
		case UIAnchor.Side.TopLeft:
		case UIAnchor.Side.TopRight:
			dy = Screen.height - min.y;
			break;
		}
		Vector3 outWorld = cam.ScreenToWorldPoint(center + new Vector3(dx, dy, 0f));
		return parent != null ? parent.InverseTransformPoint(outWorld) : outWorld;
	}

	// The UI camera whose culling mask holds the object's layer, else the main camera.
	protected Camera FindCamera() {
		foreach (UICamera uiCam in UICamera.list) {
			Camera cam = uiCam != null ? uiCam.cachedCamera : null;
			if (cam != null && (cam.cullingMask & (1 << gameObject.layer)) != 0) {
				return cam;
			}
		}
		return Camera.main;
	}
}
