// Stand-in for the studio framework's LBPopupMenu: the popup menu's open/close state; its toggle button opens and closes it, and every button click reaches OnPopupMenuClick(LBPopupMenu) on the menu's object.
using System.Collections.Generic;
using UnityEngine;

public class LBPopupMenu : MonoBehaviour {
	public delegate void EventCloseMenu();
	public delegate void EventOpenMenu();

	const string ToggleButton = "but_menu_open";

	public static LBPopupMenu Current { get; private set; }

	public UIAtlas ButtonAtlas;
	public int ButtonDepth;

	public event EventCloseMenu OnCloseMenu;
	public event EventOpenMenu OnOpenMenu;

	public bool IsOpen { get; private set; }

	List<UIButton> mButtons = new List<UIButton>();

	void Awake() {
		Current = this;
		foreach (UIButton b in GetComponentsInChildren<UIButton>(true)) {
			mButtons.Add(b);
			b.onClick.Add(new EventDelegate(OnButtonClick));
		}
		SetItemsActive(false);
	}

	void OnDestroy() {
		if (Current == this) Current = null;
	}

	void OnButtonClick() {
		if (UIButton.current != null && UIButton.current.name == ToggleButton) {
			if (IsOpen) CloseMenu(true);
			else OpenMenu();
		}
		gameObject.SendMessage("OnPopupMenuClick", this, SendMessageOptions.DontRequireReceiver);
	}

	void OpenMenu() {
		if (IsOpen) return;
		IsOpen = true;
		SetItemsActive(true);
		if (OnOpenMenu != null) OnOpenMenu();
	}

	public void CloseMenu(bool animated) {
		if (!IsOpen) return;
		IsOpen = false;
		SetItemsActive(false);
		if (OnCloseMenu != null) OnCloseMenu();
	}

	public void RemoveButton(string name) {
		UIButton b = mButtons.Find(x => x != null && x.name == name);
		if (b == null) return;
		mButtons.Remove(b);
		Destroy(b.gameObject);
	}

	// The item buttons (all but the toggle) show only while the menu is open.
	void SetItemsActive(bool active) {
		foreach (UIButton b in mButtons)
			if (b != null && b.name != ToggleButton) b.gameObject.SetActive(active);
	}
}
