// The watermark laid over captures (UI/Prefabs/Base/SnapshotWaterMark); PBase keeps it hidden.
using UnityEngine;

namespace Player {

	public static partial class Prefabs {
		[Prefab("UI/Prefabs/Base/SnapshotWaterMark")]
		public static GameObject SnapshotWaterMark() {
			GameObject root = Build.Node("SnapshotWaterMark");
			root.layer = Build.UILayer;
			Build.Add<UISprite>(root, s => s.spriteName = "appIcon");
			return root;
		}
	}
}
