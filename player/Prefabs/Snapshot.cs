// The snapshot panel (UI/Prefabs/Base/Snapshot): LBSnapshot shows the capture; its buttons reach Snapshot.OnSnapshotButtonClick.
using UnityEngine;

namespace Player {

	public static partial class Prefabs {
		[Prefab("UI/Prefabs/Base/Snapshot")]
		public static GameObject Snapshot() {
			GameObject root = Build.Node("Snapshot");
			root.layer = Build.UILayer;
			// At depth 900 this panel draws above the store popups (100) and the scene-lock block
			// (80), and below the loading overlay's panel (1000).
			Build.Add<UIPanel>(root, p => p.depth = 900);
			global::Snapshot snapshot = Build.Add<global::Snapshot>(root);
			Build.Add<LBSnapshot>(root);
			// All five buttons call OnSnapshotButtonClick on the one Snapshot component added
			// above. Each button differs only by its name and position, with the four actions in a
			// row and Close at the top right.
			Build.Button(root, "ButtonShare", snapshot, "OnSnapshotButtonClick", -200, -300);
			Build.Button(root, "ButtonEmail", snapshot, "OnSnapshotButtonClick", -100, -300);
			Build.Button(root, "ButtonPhotos", snapshot, "OnSnapshotButtonClick", 0, -300);
			Build.Button(root, "ButtonSave", snapshot, "OnSnapshotButtonClick", 100, -300);
			Build.Button(root, "ButtonClose", snapshot, "OnSnapshotButtonClick", 400, 300);
			return root;
		}
	}
}
