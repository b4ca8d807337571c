// Replacement for NGUI's NGUITools: adding children and sprites under a parent, finding in parents, fitting a widget collider.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class NGUITools {
	public static GameObject AddChild(GameObject parent) {
		GameObject go = new GameObject("GameObject");
		Attach(parent, go);
		return go;
	}

	public static GameObject AddChild(GameObject parent, GameObject prefab) {
		GameObject go = UnityEngine.Object.Instantiate(prefab) as GameObject;
		Attach(parent, go);
		return go;
	}

	public static T AddChild<T>(GameObject parent) where T : Component {
		GameObject go = AddChild(parent);
		string name = typeof(T).Name;
		go.name = name.StartsWith("UI") ? name.Substring(2) : name;
		return go.AddComponent<T>();
	}

	// A new sprite child drawn above the widgets already under go.
	public static UISprite AddSprite(GameObject go, UIAtlas atlas, string spriteName) {
		int depth = -1;
		if (go != null) {
			foreach (UIWidget w in go.GetComponentsInChildren<UIWidget>(true)) depth = Math.Max(depth, w.depth);
		}
		UISprite sprite = AddChild<UISprite>(go);
		sprite.depth = depth + 1;
		sprite.atlas = atlas;
		sprite.spriteName = spriteName;
		return sprite;
	}

	public static T FindInParents<T>(GameObject go) where T : Component {
		if (go == null) return null;
		for (Transform t = go.transform; t != null; t = t.parent) {
			T comp = t.GetComponent<T>();
			if (comp != null) return comp;
		}
		return null;
	}

	// Fits the box to the rectangles of the widgets on its object and below it (in the box's local space, flat in z).
	public static void UpdateWidgetCollider(BoxCollider box, bool considerInactive) {
		if (box == null) return;
		Transform bt = box.transform;
		bool any = false;
		Vector3 min = Vector3.zero, max = Vector3.zero;
		foreach (UIWidget w in box.gameObject.GetComponentsInChildren<UIWidget>(considerInactive)) {
			if (!considerInactive && !w.enabled) continue;
			float hw = w.width * 0.5f, hh = w.height * 0.5f;
			for (int i = 0; i < 4; ++i) {
				Vector3 c = new Vector3((i & 1) == 0 ? -hw : hw, (i & 2) == 0 ? -hh : hh, 0f);
				Vector3 p = bt.InverseTransformPoint(w.transform.TransformPoint(c));
				if (!any) { min = p; max = p; any = true; }
				else { min = Vector3.Min(min, p); max = Vector3.Max(max, p); }
			}
		}
		if (!any) return;
		Vector3 center = (min + max) * 0.5f;
		box.center = new Vector3(center.x, center.y, 0f);
		box.size = new Vector3(max.x - min.x, max.y - min.y, 0f);
	}

	static void Attach(GameObject parent, GameObject go) {
		if (go == null || parent == null) return;
		Transform t = go.transform;
		t.parent = parent.transform;
		t.localPosition = Vector3.zero;
		t.localRotation = Quaternion.identity;
		t.localScale = Vector3.one;
		go.layer = parent.layer;
	}
}
