// The reward-heart tip (UI/Prefabs/HeartTipDialog): HeartTipDialog and its "ButtonClose".
using UnityEngine;

namespace Player {

	public static partial class Prefabs {
		[Prefab("UI/Prefabs/HeartTipDialog")]
		public static GameObject HeartTipDialog() {
			GameObject root = Build.Node("HeartTipDialog");
			root.layer = Build.UILayer;
			// Panel depth 950, as HeartInfoDialog and NormalPopupBox use, draws it above
			// lower-depth panels; the close button has no click target.
			Build.Add<UIPanel>(root, p => p.depth = 950);
			Build.Add<global::HeartTipDialog>(root);
			Build.Button(root, "ButtonClose", null, null, 220, 150);
			return root;
		}
	}
}
