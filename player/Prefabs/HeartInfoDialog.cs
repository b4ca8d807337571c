// The "not enough hearts" notice (UI/Prefabs/HeartInfoDialog): HeartInfoDialog and its "ButtonClose".
using UnityEngine;

namespace Player {

	public static partial class Prefabs {
		[Prefab("UI/Prefabs/HeartInfoDialog")]
		public static GameObject HeartInfoDialog() {
			// Screen-wide, as a popup is: the scene behind it takes no touches.
			GameObject root = StoreParts.Bare("HeartInfoDialog", 950);
			Build.Add<global::HeartInfoDialog>(root);
			Build.Button(root, "ButtonClose", null, null, 220, 150);
			return root;
		}
	}
}
