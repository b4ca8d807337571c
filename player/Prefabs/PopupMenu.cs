// The shared popup menu (UI/Base/Prefabs/PopupMenu): LBPopupMenu and PopupMenu on the root, the toggle button
// "but_menu_open" and the item buttons that PopupMenu.OnPopupMenuClick answers.
using UnityEngine;

namespace Player {

	public static partial class Prefabs {
		[Prefab("UI/Base/Prefabs/PopupMenu")]
		public static GameObject PopupMenu() {
			const int buttonDepth = 100;
			GameObject root = Build.Node("PopupMenu");
			root.layer = Build.UILayer;
			Build.Add<LBPopupMenu>(root, m => m.ButtonDepth = buttonDepth);
			Build.Add<global::PopupMenu>(root);
			// The toggle in the top right corner; the items drop below it.
			Build.Button(root, "but_menu_open", null, null, 450, 330, 80, 80, buttonDepth);
			string[] items = { "but_home", "but_mic_o", "but_info", "but_mgame", "but_store", "but_take_photo", "but_gamecenter" };
			for (int i = 0; i < items.Length; i++)
				Build.Button(root, items[i], null, null, 450, 240 - i * 85, 80, 80, buttonDepth);
			return root;
		}
	}
}
