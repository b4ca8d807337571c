// The picker's item (UI/Prefabs/ScrollItem) that ScrollItem.Generate makes per row: its icon sprite with the collider
// that takes the touches, ScrollItem, and one mark per state ("New", "Selected", "Locked", ...) that CurState shows.
using UnityEngine;

namespace Player {

	public static partial class Prefabs {
		[Prefab("UI/Prefabs/ScrollItem")]
		public static GameObject ScrollItem() {
			GameObject root = Build.Node("ScrollItem");
			root.layer = Build.UILayer;
			UISprite icon = Build.Add<UISprite>(root, s => { s.spriteName = "icon"; s.width = 110; s.height = 110; s.depth = 10; });
			Build.Add<BoxCollider>(root, c => c.size = new Vector3(110, 110, 1));
			foreach (string state in System.Enum.GetNames(typeof(global::ScrollItem.State))) {
				if (state == "Normal") continue;
				Build.Add<UISprite>(Build.Node(state, root, 40, 40), s => { s.spriteName = "mark_" + state; s.depth = 11; })
					.gameObject.SetActive(false);
			}
			Build.Add<global::ScrollItem>(root, s => s.mIcon = icon);
			return root;
		}
	}
}
