// Replacement for NGUI's UICamera: turns the mouse/touch fed into Input into NGUI events (OnPress, OnClick, OnDragStart/OnDrag/OnDragEnd) on the object hit through the UI cameras.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class UICamera : MonoBehaviour {
	public class MouseOrTouch {
		public Vector2 pos;
		public Vector2 delta;
		public Vector2 totalDelta;
		public GameObject current;
		public GameObject pressed;
		public bool dragStarted;
	}

	// Enabled UICameras, highest camera depth first.
	public static List<UICamera> list = new List<UICamera>();
	// Set while an event is being sent.
	public static MouseOrTouch currentTouch;
	public static UICamera current;

	// Movement (pixels) after which a press becomes a drag; a press that became a drag does not click.
	public static float dragThreshold = 5f;

	public bool allowMultiTouch = true;

	static MouseOrTouch mMouse = new MouseOrTouch();
	static bool mPressing;
	static UICamera mPressCamera;
	Camera mCam;

	public Camera cachedCamera { get { if (mCam == null) mCam = GetComponent<Camera>(); return mCam; } }

	// The UICamera that processes input for all: the first enabled one.
	public static UICamera eventHandler {
		get {
			foreach (UICamera c in list) {
				if (c != null && c.enabled && c.gameObject.activeInHierarchy) return c;
			}
			return null;
		}
	}

	public static Camera mainCamera {
		get {
			UICamera c = eventHandler;
			return c != null ? c.cachedCamera : null;
		}
	}

	void OnEnable() {
		list.Add(this);
		List<UICamera> sorted = list.Where(c => c != null).OrderByDescending(c => CameraDepth(c)).ToList();
		list.Clear();
		list.AddRange(sorted);
	}

	void OnDisable() {
		list.Remove(this);
	}

	void Update() {
		if (eventHandler != this) return;
		Vector2 pos = Input.mousePosition;
		bool down = Input.GetMouseButtonDown(0);
		bool held = Input.GetMouseButton(0);
		bool up = Input.GetMouseButtonUp(0);
		MouseOrTouch touch = mMouse;
		touch.delta = pos - touch.pos;
		touch.pos = pos;
		currentTouch = touch;
		current = mPressing && mPressCamera != null ? mPressCamera : this;
		try {
			if (down) {
				UICamera hitCam;
				touch.pressed = Raycast(pos, out hitCam);
				touch.current = touch.pressed;
				touch.delta = Vector2.zero;
				touch.totalDelta = Vector2.zero;
				touch.dragStarted = false;
				mPressing = true;
				mPressCamera = hitCam;
				current = hitCam ?? this;
				Notify(touch.pressed, "OnPress", true);
			} else if (held && mPressing && touch.delta.sqrMagnitude > 0f) {
				touch.totalDelta += touch.delta;
				if (!touch.dragStarted && touch.totalDelta.magnitude > dragThreshold) {
					touch.dragStarted = true;
					Notify(touch.pressed, "OnDragStart", null);
				}
				if (touch.dragStarted) Notify(touch.pressed, "OnDrag", touch.delta);
			}
			if (up && mPressing) {
				GameObject pressed = touch.pressed;
				if (touch.dragStarted) Notify(pressed, "OnDragEnd", null);
				Notify(pressed, "OnPress", false);
				UICamera hitCam;
				touch.current = Raycast(pos, out hitCam);
				if (!touch.dragStarted && pressed != null && touch.current == pressed) Notify(pressed, "OnClick", null);
				touch.pressed = null;
				touch.dragStarted = false;
				mPressing = false;
				mPressCamera = null;
			}
		} finally {
			currentTouch = null;
			current = null;
		}
	}

	// The object under the screen point: cameras by depth, highest first; among one camera's hits the NGUI widget
	// with the highest depth (its panel's depth first), else the nearest collider.
	public static GameObject Raycast(Vector2 pos, out UICamera hitCamera) {
		hitCamera = null;
		List<UICamera> cams = list.Where(c => c != null && c.enabled && c.gameObject.activeInHierarchy && c.cachedCamera != null && c.cachedCamera.enabled)
			.OrderByDescending(c => CameraDepth(c)).ToList();
		foreach (UICamera uc in cams) {
			Camera cam = uc.cachedCamera;
			int mask = cam.cullingMask;
			Ray ray = cam.ScreenPointToRay(pos);
			RaycastHit[] hits = Physics.RaycastAll(ray);
			GameObject best = null;
			int bestDepth = int.MinValue;
			float bestDist = float.MaxValue;
			bool bestIsWidget = false;
			foreach (RaycastHit hit in hits) {
				if (hit.collider == null) continue;
				GameObject go = hit.collider.gameObject;
				if ((mask & (1 << go.layer)) == 0) continue;
				if (go.GetComponent<UIWidget>() is UIWidget seen && seen.alpha < 0.001f) continue;	// an invisible widget is not hit (NGUI's isVisible)
				int depth;
				bool isWidget = WidgetDepth(go, out depth);
				bool better;
				if (best == null) better = true;
				else if (isWidget != bestIsWidget) better = isWidget;
				else if (isWidget && depth != bestDepth) better = depth > bestDepth;
				else better = hit.distance < bestDist;
				if (better) {
					best = go;
					bestDepth = depth;
					bestDist = hit.distance;
					bestIsWidget = isWidget;
				}
			}
			if (best != null) {
				hitCamera = uc;
				return best;
			}
		}
		return null;
	}

	// A widget on the object gives its depth; else the lowest of the enabled widgets below it; else an NGUI rect above it
	// places it in that panel at depth 0. Objects with none of these are not NGUI widgets.
	static bool WidgetDepth(GameObject go, out int depth) {
		depth = 0;
		UIWidget w = go.GetComponent<UIWidget>();
		if (w != null) {
			depth = w.raycastDepth;
			return true;
		}
		bool found = false;
		foreach (UIWidget cw in go.GetComponentsInChildren<UIWidget>()) {
			if (!cw.enabled) continue;
			int d = cw.raycastDepth;
			if (!found || d < depth) depth = d;
			found = true;
		}
		if (found) return true;
		if (NGUITools.FindInParents<UIRect>(go) != null) {
			UIPanel panel = NGUITools.FindInParents<UIPanel>(go);
			depth = panel != null ? panel.depth * 1000 : 0;
			return true;
		}
		return false;
	}

	static float CameraDepth(UICamera c) {
		Camera cam = c.cachedCamera;
		return cam != null ? cam.depth : 0f;
	}

	static void Notify(GameObject go, string funcName, object obj) {
		if (go != null && go.activeInHierarchy) go.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver);
	}
}
