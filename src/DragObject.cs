using UnityEngine;
using Holoville.HOTween;

/// <summary>
/// Makes its object touchable and draggable through the NGUI touch messages (OnPress, OnDrag)
/// that UICamera sends to it. A press raises OnTouchBegin and plays the touch effect
/// (grow, lift by TouchEffectPositionBy, turn by TouchEffectRotationBy; not with NoTouchEffect)
/// and draws the widget TouchIncreaseZorder higher. Dragging raises OnMoveBegin once, then
/// OnMoving with each move's delta, and moves the object with the touch while CanDragMove
/// (IsSmoothMove: it glides after the touch). The release raises OnMoveEnd (after a drag) and
/// OnTouchEnd; unless that returns true (the drop was taken), the touch effect is undone and a
/// dragged object goes back where the touch began (OnGoBack first; true from it keeps it where it
/// is); a release without a drag then raises OnClick. RemoveEventFocus lets go of the current
/// touch: nothing more is raised for it.
/// </summary>
public class DragObject : MonoBehaviour {
	public delegate bool EventTouchBegin(DragObject sender);
	public delegate bool EventTouchEnd(DragObject sender);
	public delegate bool EventMoving(DragObject sender, Vector2 delta);
	public delegate bool EventGoBack(DragObject sender);

	public bool CanDragMove = true;
	public bool IsSmoothMove = false;
	public bool NoTouchEffect = false;
	public float EffectDuration = 0.1f;
	public Vector3 TouchEffectPositionBy = new Vector3(0f, 10f, 0f);
	public Vector3 TouchEffectRotationBy = new Vector3(0f, 0f, 10f);
	public int TouchIncreaseZorder = 10;

	// The object's scale and world rotation when the current touch began.
	[HideInInspector]
	public Vector3 StartScale = Vector3.one;
	[HideInInspector]
	public Quaternion StartRotation = Quaternion.identity;

	public event EventTouchBegin OnTouchBegin;
	public event EventTouchEnd OnTouchEnd;
	public event EventMoving OnMoving;
	public event EventGoBack OnGoBack;
	public event EventTouchEnd OnClick;
	public event EventTouchEnd OnMoveBegin;
	public event EventTouchEnd OnMoveEnd;

	protected const float TouchEffectScale = 1.1f;
	protected const float GoBackDuration = 0.3f;
	protected const float SmoothFollow = 0.3f;

	protected bool mHasFocus = false;
	protected bool mMoved = false;
	protected bool mDragged = false;
	protected bool mClickable = false;
	protected Vector3 mStartPosition;
	protected Vector3 mTargetPosition;
	protected UIWidget mRaisedWidget;

	void Awake() {
		// Touches reach it through its collider: a widget without one gets a box fitted to it.
		if (GetComponent<Collider>() == null) {
			NGUITools.UpdateWidgetCollider(gameObject.AddComponent<BoxCollider>(), true);
		}
	}

	void OnPress(bool isPressed) {
		if (isPressed) {
			if (!enabled) {
				return;
			}
			// A go-back or effect still running from the last touch ends first.
			HOTween.Complete(transform);
			mHasFocus = true;
			mClickable = true;
			mMoved = false;
			mDragged = false;
			StartScale = transform.localScale;
			StartRotation = transform.rotation;
			mStartPosition = transform.position;
			mTargetPosition = transform.position;

			mRaisedWidget = GetComponent<UIWidget>();
			if (mRaisedWidget != null) {
				mRaisedWidget.depth += TouchIncreaseZorder;
			}
			if (!NoTouchEffect) {
				TweenParms parms = new TweenParms();
				parms.Prop("localScale", StartScale * TouchEffectScale);
				parms.Prop("localPosition", transform.localPosition + TouchEffectPositionBy);
				parms.Prop("localRotation", transform.localRotation * Quaternion.Euler(TouchEffectRotationBy));
				HOTween.To(transform, EffectDuration, parms);
			}
			if (OnTouchBegin != null) {
				OnTouchBegin(this);
			}
		} else {
			if (!mHasFocus) {
				return;
			}
			mHasFocus = false;
			RestoreDepth();
			if (mMoved && OnMoveEnd != null) {
				OnMoveEnd(this);
			}
			bool taken = OnTouchEnd != null && OnTouchEnd(this);
			if (!taken) {
				RestoreTouchEffect();
				if (mDragged) {
					GoBack();
				}
			}
			if (mClickable) {
				mClickable = false;
				if (OnClick != null) {
					OnClick(this);
				}
			}
		}
	}

	void OnDrag(Vector2 delta) {
		if (!mHasFocus) {
			return;
		}
		mClickable = false;
		if (!mMoved) {
			mMoved = true;
			if (OnMoveBegin != null) {
				OnMoveBegin(this);
			}
		}
		if (OnMoving != null) {
			OnMoving(this, delta);
		}
		if (mHasFocus && CanDragMove) {
			Camera cam = UICamera.current != null ? UICamera.current.cachedCamera : UICamera.mainCamera;
			if (cam == null) {
				return;
			}
			if (!mDragged) {
				// The touch effect is finished at once, so it does not pull against the drag.
				mDragged = true;
				HOTween.Complete(transform);
				mTargetPosition = transform.position;
			}
			Vector3 screen = cam.WorldToScreenPoint(mTargetPosition);
			screen.x += delta.x;
			screen.y += delta.y;
			mTargetPosition = cam.ScreenToWorldPoint(screen);
			if (!IsSmoothMove) {
				transform.position = mTargetPosition;
			}
		}
	}

	void Update() {
		if (mHasFocus && mDragged && IsSmoothMove) {
			transform.position = Vector3.Lerp(transform.position, mTargetPosition, SmoothFollow);
		}
	}

	/// <summary>
	/// Lets go of the current touch: its drag, release and click are no longer followed, and the
	/// touch effect and depth are undone.
	/// </summary>
	public void RemoveEventFocus() {
		if (!mHasFocus) {
			return;
		}
		mHasFocus = false;
		mClickable = false;
		RestoreDepth();
		RestoreTouchEffect();
	}

	protected void RestoreDepth() {
		if (mRaisedWidget != null) {
			mRaisedWidget.depth -= TouchIncreaseZorder;
			mRaisedWidget = null;
		}
	}

	protected void RestoreTouchEffect() {
		if (NoTouchEffect) {
			return;
		}
		HOTween.Kill(transform);
		TweenParms parms = new TweenParms();
		parms.Prop("localScale", StartScale);
		parms.Prop("rotation", StartRotation);
		if (!mDragged) {
			parms.Prop("position", mStartPosition);
		}
		HOTween.To(transform, EffectDuration, parms);
	}

	protected void GoBack() {
		if (OnGoBack != null && OnGoBack(this)) {
			return;
		}
		TweenParms parms = new TweenParms();
		parms.Prop("position", mStartPosition);
		parms.Ease(EaseType.EaseOutQuad);
		HOTween.To(transform, GoBackDuration, parms);
	}
}
