// Prefab UI/GetFree/Prefabs/SceneLockPanel: the screen-wide block over a locked scene (SceneLockPanel.Popup
// adds the component), with its "lock" button (opens the mini store) and "getfree" button. Blank art.
using UnityEngine;

namespace Player {

	public static partial class Prefabs {
		[Prefab("UI/GetFree/Prefabs/SceneLockPanel")]
		public static GameObject SceneLockPanel() {
			// Below the stores and the get-free panel it opens.
			GameObject root = StoreParts.Bare("SceneLockPanel", 80);
			Build.Button(root, "lock", null, null, 0, 0, 200, 200);
			Build.Button(root, "getfree", null, null, 0, -180, 200, 80);
			return root;
		}
	}
}
