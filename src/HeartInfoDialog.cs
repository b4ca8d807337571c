using UnityEngine;

/// <summary>
/// Shown on entering the photo or dance scene with fewer than the three collected hearts it
/// costs: a popup telling so, whose "ButtonClose" takes the player back to Main.
/// </summary>
public class HeartInfoDialog : PopupBoxBase {
	protected PBase mScene;

	public static void ShowDialog(PBase scene) {
		GameObject go = WJUtils.InstantiatePrefab("UI/Prefabs/HeartInfoDialog", GameObject.Find("UI Root"), true);
		HeartInfoDialog dialog = go.GetComponent<HeartInfoDialog>();
		dialog.mScene = scene;
		dialog.Show(null, PopupMode.ScaleOutbackWithAlpha);
	}

	protected override void SuperAwake() {
		base.SuperAwake();
		WJUtils.FindComponent<UIButton>(gameObject, "ButtonClose").onClick.Add(new EventDelegate(OnClickClose));
	}

	protected void OnClickClose() {
		Common.PlaySoundEffect("Common:close");
		Hide(() => {
			if (mScene != null) {
				mScene.GotoScene(PageNumber.Main.ToString());
			}
		}, true);
	}
}
