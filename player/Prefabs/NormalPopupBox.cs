// The snapshot's save confirmation (UI/Prefabs/NormalPopupBox): NormalPopupBox and its "Ok" button.
using UnityEngine;

namespace Player {

	public static partial class Prefabs {
		[Prefab("UI/Prefabs/NormalPopupBox")]
		public static GameObject NormalPopupBox() {
			GameObject root = Build.Node("NormalPopupBox");
			root.layer = Build.UILayer;
			Build.Add<UIPanel>(root, p => p.depth = 950);
			Build.Add<global::NormalPopupBox>(root);
			Build.Button(root, "Ok", null, null, 0, -100);
			return root;
		}
	}
}
