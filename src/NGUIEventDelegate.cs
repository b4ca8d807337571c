using UnityEngine;

/// <summary>
/// Passes the NGUI touch messages on its object on as events: press (OnTouchBegin), drag
/// (OnMoving, each move; UICamera.currentTouch has the delta) and release (OnTouchEnd).
/// </summary>
public class NGUIEventDelegate : MonoBehaviour {
	public delegate void EventNormal(NGUIEventDelegate sender);

	public event EventNormal OnTouchBegin;
	public event EventNormal OnMoving;
	public event EventNormal OnTouchEnd;

	void OnPress(bool isPressed) {
		if (!enabled) {
			return;
		}
		if (isPressed) {
			if (OnTouchBegin != null) {
				OnTouchBegin(this);
			}
		} else {
			if (OnTouchEnd != null) {
				OnTouchEnd(this);
			}
		}
	}

	void OnDrag(Vector2 delta) {
		if (enabled && OnMoving != null) {
			OnMoving(this);
		}
	}
}
