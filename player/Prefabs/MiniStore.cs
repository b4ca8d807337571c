// Prefab UI/Prefabs/Base/MiniStore: the store popup of one product (Store renames its "StoreItem" to the
// product's StoreType), with Close and BuyAll (which swaps it for the main store). Blank art.
using UnityEngine;

namespace Player {

	public static partial class Prefabs {
		[Prefab("UI/Prefabs/Base/MiniStore")]
		public static GameObject MiniStore() {
			GameObject root = StoreParts.Popup("MiniStore");
			StoreParts.Item(root, "StoreItem", 0, 40);
			Build.Button(root, "BuyAll", null, null, 0, -220, 240, 80);
			return root;
		}
	}
}
