using UnityEngine;
using DG.Tweening;

/// <summary>
/// One picker entry that ScrollLayer makes from a ScrollItemTemplate row. It shows the row's icon and
/// a mark child per state, and turns the NGUI touches on its icon into item events: a press and
/// release (touch begin/end), a release that has not moved (click), a pull past the drag value
/// out of the list (drag out), and for draggable rows the item following the finger (moving, with
/// the collision point), its release (move end) and its way back (return back).
/// </summary>
public class ScrollItem : MonoBehaviour
{
	public enum State
	{
		Normal,
		New,
		Selected,
		Locked,
		LevelLimit,
		GetFree,
		Costed
	}

	public delegate void EventNormal(ScrollItem sender);
	public delegate void EventMoving(ScrollItem sender, Vector3 collisionPos);
	public delegate bool EventCollision(ScrollItem sender, Vector3 collisionPos);

	public event EventNormal OnTouchBegin;
	public event EventNormal OnTouchEnd;
	public event EventNormal OnClick;
	public event EventNormal OnDragOut;
	public event EventMoving OnMoving;
	public event EventCollision OnMoveEnd;
	public event EventNormal OnReturnBack;

	// The icon widget; its collider takes the touches (the item and its icon are one object).
	public UISprite mIcon;
	public ScrollItemTemplate Template;
	public string GetFreeKey = string.Empty;
	public bool isLockState = false;
	public bool mIsMoved = false;
	public int index = 0;
	public float moveMinDistance = 10.0f;

	protected State mCurState = State.Normal;
	protected Vector2 mDragValue = Vector2.zero;
	protected Vector2 mTotalDelta = Vector2.zero;
	protected bool mIsPressed = false;
	protected bool mIsDragOut = false;
	protected Vector3 mStartLocalPos = Vector3.zero;

	/// <summary>
	/// Setting the state shows the child named after it ("Selected", "Locked", ...) and hides the
	/// other state marks.
	/// </summary>
	public State CurState
	{
		get { return mCurState; }
		set
		{
			mCurState = value;
			foreach (Transform child in transform)
			{
				if (System.Enum.IsDefined(typeof(State), child.name))
				{
					child.gameObject.SetActive(child.name == value.ToString());
				}
			}
		}
	}

	public static ScrollItem Generate(string prefabPath, string key, Transform parent, Vector3 localPos, Vector2 dragValue)
	{
		GameObject go = NGUITools.AddChild(parent.gameObject, Resources.Load(prefabPath) as GameObject);
		go.name = key;
		go.transform.localPosition = localPos;
		ScrollItem item = go.GetComponent<ScrollItem>();
		item.Template = ScrollItemTemplate.Dic()[key];
		item.GetFreeKey = key;
		item.mDragValue = dragValue;
		item.mIcon.spriteName = item.Template.Icon;
		item.CurState = State.Normal;
		return item;
	}

	void OnPress(bool isPressed)
	{
		if (isPressed)
		{
			mIsPressed = true;
			mIsMoved = false;
			mIsDragOut = false;
			mTotalDelta = Vector2.zero;
			mStartLocalPos = transform.localPosition;
			if (OnTouchBegin != null) OnTouchBegin(this);
			return;
		}
		if (!mIsPressed) return;
		mIsPressed = false;
		if (OnTouchEnd != null) OnTouchEnd(this);
		if (!mIsMoved)
		{
			if (OnClick != null) OnClick(this);
		}
		else if (mIsDragOut && Template.CanDrag)
		{
			// A drop the listener takes puts the item straight back in its slot; otherwise it
			// slides back and then reports its return.
			if (OnMoveEnd != null && OnMoveEnd(this, GetCollisionPos()))
			{
				PutBack();
			}
			else
			{
				DOTween.To(() => transform.localPosition, (pos) => { transform.localPosition = pos; }, mStartLocalPos, 0.3f)
					.SetEase(Ease.OutSine)
					.OnComplete(() => {
						PutBack();
						if (OnReturnBack != null) OnReturnBack(this);
					});
			}
		}
	}

	void OnDrag(Vector2 delta)
	{
		if (!mIsPressed) return;
		mTotalDelta += delta;
		if (!mIsMoved && mTotalDelta.magnitude >= moveMinDistance)
		{
			mIsMoved = true;
		}
		if (!mIsDragOut)
		{
			// Pulled out once the drag along the drag value's direction reaches its length;
			// moves along the list only scroll it.
			if (!mIsMoved || Vector2.Dot(mTotalDelta, mDragValue.normalized) < mDragValue.magnitude) return;
			mIsDragOut = true;
			if (OnDragOut != null) OnDragOut(this);
			if (!Template.CanDrag) return;
			// The dragged icon sits at the row's Offset from the finger and shows its drag sprite.
			if (Template.Offset != string.Empty) transform.localPosition += WJUtils.ParseVector3String(Template.Offset);
			if (Template.IconDrag != string.Empty) mIcon.spriteName = Template.IconDrag;
			// It catches up with the finger: this first move is the whole pull so far.
			delta = mTotalDelta;
		}
		if (!Template.CanDrag) return;

		Camera cam = UICamera.current != null ? UICamera.current.cachedCamera : UICamera.mainCamera;
		Vector3 screen = cam.WorldToScreenPoint(transform.position);
		screen.x += delta.x;
		screen.y += delta.y;
		transform.position = cam.ScreenToWorldPoint(screen);
		if (OnMoving != null) OnMoving(this, GetCollisionPos());
	}

	// The dragged icon's hit point: the row's Collision offset from the icon, in world space.
	protected Vector3 GetCollisionPos()
	{
		Vector3 offset = Template.Collision != string.Empty ? WJUtils.ParseVector3String(Template.Collision) : Vector3.zero;
		return transform.TransformPoint(offset);
	}

	protected void PutBack()
	{
		transform.localPosition = mStartLocalPos;
		mIcon.spriteName = Template.Icon;
	}
}
