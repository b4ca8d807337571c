using UnityEngine;

/// <summary>
/// The tip that a mini-game has earned a reward heart: a popup over the scene that its
/// "ButtonClose" closes. The scene goes on beneath it.
/// </summary>
public class HeartTipDialog : PopupBoxBase {
	public static void ShowDialog(PBase scene) {
		GameObject go = WJUtils.InstantiatePrefab("UI/Prefabs/HeartTipDialog", GameObject.Find("UI Root"), true);
		HeartTipDialog dialog = go.GetComponent<HeartTipDialog>();
		dialog.Show(null, PopupMode.ScaleOutbackWithAlpha);
	}

	protected override void SuperAwake() {
		base.SuperAwake();
		WJUtils.FindComponent<UIButton>(gameObject, "ButtonClose").onClick.Add(new EventDelegate(OnClickClose));
	}

	protected void OnClickClose() {
		Common.PlaySoundEffect("Common:close");
		Hide(null, true);
	}
}
