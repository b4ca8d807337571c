// The mini-game menu (UI/Base/Prefabs/MiniGameGoback) that PBase.CreateGameMenu puts under Screen_TopLeft: "Goback" and "Photo".
using UnityEngine;

namespace Player {

	public static partial class Prefabs {
		[Prefab("UI/Base/Prefabs/MiniGameGoback")]
		public static GameObject MiniGameGoback() {
			GameObject root = Build.Node("MiniGameGoback");
			root.layer = Build.UILayer;
			Build.Button(root, "Goback", null, null, 60, -60);
			Build.Button(root, "Photo", null, null, 170, -60);
			return root;
		}
	}
}
