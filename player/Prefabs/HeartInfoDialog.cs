// The "not enough hearts" notice (UI/Prefabs/HeartInfoDialog): HeartInfoDialog and its "ButtonClose".
using UnityEngine;

namespace Player {

	public static partial class Prefabs {
		[Prefab("UI/Prefabs/HeartInfoDialog")]
		public static GameObject HeartInfoDialog() {
			GameObject root = Build.Node("HeartInfoDialog");
			root.layer = Build.UILayer;
			Build.Add<UIPanel>(root, p => p.depth = 950);
			Build.Add<global::HeartInfoDialog>(root);
			Build.Button(root, "ButtonClose", null, null, 220, 150);
			return root;
		}
	}
}
