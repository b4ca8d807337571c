// Replacement for NGUI's UIButton: on OnClick (from UICamera) runs its onClick EventDelegates with UIButton.current set.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIButton : MonoBehaviour {
	public static UIButton current;

	public List<EventDelegate> onClick = new List<EventDelegate>();
	public string hoverSprite;
	public string pressedSprite;
	public string disabledSprite;
	string mNormalSprite;

	// Shown on the button's sprite while the button is enabled.
	public string normalSprite {
		get { return mNormalSprite; }
		set {
			mNormalSprite = value;
			UISprite sprite = GetComponent<UISprite>();
			if (sprite != null && isEnabled) sprite.spriteName = value;
		}
	}

	// Disabling switches the collider off (so touches pass through), or the component when there is none.
	public virtual bool isEnabled {
		get {
			if (!enabled) return false;
			Collider col = GetComponent<Collider>();
			return col == null || col.enabled;
		}
		set {
			if (isEnabled == value) return;
			Collider col = GetComponent<Collider>();
			if (col != null) col.enabled = value;
			else enabled = value;
		}
	}

	void OnClick() {
		if (current != null || !isEnabled) return;
		current = this;
		try { EventDelegate.Execute(onClick); }
		finally { current = null; }
	}
}
