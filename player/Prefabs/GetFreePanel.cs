// Prefab UI/GetFree/Prefabs/GetFreePanel: the reward-video unlock panel (GetFreePanel.Popup adds the
// component): head icon, texts, progress fill and count, and the connecting / watch / get states. Blank art.
using UnityEngine;

namespace Player {

	public static partial class Prefabs {
		[Prefab("UI/GetFree/Prefabs/GetFreePanel")]
		public static GameObject GetFreePanel() {
			// Above the scene-lock panel and the stores it is opened over.
			GameObject root = StoreParts.Bare("GetFreePanel", 120);
			Build.Button(root, "Close", null, null, 300, 220, 80, 80);
			StoreParts.Picture(root, "HeadIcon", "", 0, 130, 160, 160, 2);
			Build.Label(root, "Label01", "", 0, 30).depth = 3;
			Build.Label(root, "Label02", "", -120, -40).depth = 3;
			UISprite schedule = StoreParts.Picture(root, "schedule", "schedule", 40, -40, 240, 30, 3);
			schedule.type = UIBasicSprite.Type.Filled;
			schedule.fillDirection = UIBasicSprite.FillDirection.Horizontal;
			schedule.fillAmount = 0f;
			Build.Label(root, "Times", "", 40, -40).depth = 4;
			StoreParts.Picture(root, "connecting", "connecting", 0, -150, 200, 70, 3);
			Build.Button(root, "watch", null, null, 0, -150, 200, 70);
			Build.Button(root, "get", null, null, 0, -150, 200, 70);
			return root;
		}
	}
}
