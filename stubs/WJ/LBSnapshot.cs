// Stand-in for the studio framework's LBSnapshot: the snapshot panel (on the Snapshot prefab) that shows a captured texture until its close button is tapped.
using UnityEngine;

public class LBSnapshot : MonoBehaviour {
	public static LBSnapshot Current { get; private set; }

	// The texture on show (null while hidden); it is also the screenshot WJUtils saves and shares.
	public Texture2D texture;

	void Awake() {
		Current = this;
		UIButton close = WJUtils.FindComponent<UIButton>(gameObject, "ButtonClose");
		if (close != null) close.onClick.Add(new EventDelegate(HideSnapshot));
		SetChildrenActive(false);
	}

	void OnDestroy() {
		if (Current == this) Current = null;
	}

	public void ShowSnapshot(Texture2D tex) {
		texture = tex;
		WJUtils.sLastScreenshot = tex;
		SetChildrenActive(true);
	}

	public void HideSnapshot() {
		texture = null;
		SetChildrenActive(false);
	}

	void SetChildrenActive(bool active) {
		foreach (Transform child in transform) child.gameObject.SetActive(active);
	}
}
