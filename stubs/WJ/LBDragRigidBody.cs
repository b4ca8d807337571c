// Stand-in for the studio framework's LBDragRigidBody: drags its object with the mouse (pressed on its collider through Camera.main), keeping its screen depth; its Rigidbody is held (does not fall) while the finger is down.
using UnityEngine;

public class LBDragRigidBody : MonoBehaviour {
	public delegate void EventDrag(LBDragRigidBody cube);

	public event EventDrag OnTouchBegin;
	public event EventDrag OnMoving;
	public event EventDrag OnTouchEnd;

	// Runtime state, not serialized: a copy made while dragging is not dragged.
	[System.NonSerialized] bool mDragging;
	[System.NonSerialized] float mDepth;
	[System.NonSerialized] Vector3 mOffset;

	void Update() {
		Camera cam = Camera.main;
		if (cam == null) return;
		Vector3 mouse = Input.mousePosition;
		if (!mDragging) {
			RaycastHit hit;
			if (!Input.GetMouseButtonDown(0) || !Physics.Raycast(cam.ScreenPointToRay(mouse), out hit) || !IsSelfOrChild(hit.transform)) return;
			mDragging = true;
			rigidbody.m_Held = true;
			mDepth = cam.WorldToScreenPoint(transform.position).z;
			mOffset = transform.position - cam.ScreenToWorldPoint(new Vector3(mouse.x, mouse.y, mDepth));
			if (OnTouchBegin != null) OnTouchBegin(this);
		} else if (Input.GetMouseButton(0)) {
			Vector3 pos = cam.ScreenToWorldPoint(new Vector3(mouse.x, mouse.y, mDepth)) + mOffset;
			if (pos == transform.position) return;
			transform.position = pos;
			if (OnMoving != null) OnMoving(this);
		} else {
			mDragging = false;
			rigidbody.m_Held = false;
			if (OnTouchEnd != null) OnTouchEnd(this);
		}
	}

	bool IsSelfOrChild(Transform t) {
		for (; t != null; t = t.parent) if (t == transform) return true;
		return false;
	}

	// Drops the drag in progress without raising OnTouchEnd.
	public void RemoveFoucs() {
		mDragging = false;
		rigidbody.m_Held = false;
	}
}
