// Prefab UI/Prefabs/Base/Store: the main store popup (Store) with one StoreItem per product, named by its
// StoreTemplate key; Close and Restore buttons (Store wires them itself). Blank art.
using UnityEngine;

namespace Player {

	public static partial class Prefabs {
		[Prefab("UI/Prefabs/Base/Store")]
		public static GameObject Store() {
			GameObject root = StoreParts.Popup("Store");
			Build.Button(root, "Restore", null, null, -380, -300, 160, 70);
			// Every product, in the store's grid order.
			string[] products = { "GetAll", "NoAds", "Spa", "Date", "W_Dress", "W_MakeUp", "M_Dress" };
			for (int i = 0; i < products.Length; i++) {
				StoreParts.Item(root, products[i], -300 + (i % 4) * 200, 120 - (i / 4) * 240);
			}
			return root;
		}
	}

	// Parts the store, mini store, get-free and scene-lock prefabs share.
	static class StoreParts {
		// A popup root on the UI layer: a panel above the scene's UI (its alpha is what the popup fades) and a
		// screen-wide backdrop that takes the touches behind the popup.
		public static GameObject Bare(string name, int depth) {
			GameObject root = Build.Node(name);
			root.layer = Build.UILayer;
			Build.Add<UIPanel>(root, p => p.depth = depth);
			// Behind the popup's buttons (farther from the UI camera), so a hit under a button is the button.
			Build.Sprite(root, "Background", "popup_bg", 0, 0, 2048, 1536, 0).transform.localPosition = new Vector3(0, 0, 1);
			return root;
		}

		// The store popups' root: with the Store component and the Close button.
		public static GameObject Popup(string name) {
			GameObject root = Bare(name, 100);
			Build.Add<Store>(root);
			Build.Button(root, "Close", null, null, 420, 300, 80, 80);
			return root;
		}

		// A product entry: its icon is the button (StoreItem sets the sprites from StoreTemplate), with a
		// price label and a purchased mark below it.
		public static GameObject Item(GameObject parent, string name, float x, float y) {
			GameObject go = Build.Button(parent, name, null, null, x, y, 180, 200, 2).gameObject;
			Build.Add<StoreItem>(go);
			Build.Label(go, "Price", "", 0, -80).depth = 3;
			Picture(go, "Purchased", "purchased", 0, -80, 120, 40, 3);
			return go;
		}

		// A sprite that takes no touches (no collider).
		public static UISprite Picture(GameObject parent, string name, string sprite, float x, float y, int w, int h, int depth) {
			return Build.Add<UISprite>(Build.Node(name, parent, x, y), s => { s.spriteName = sprite; s.width = w; s.height = h; s.depth = depth; });
		}
	}
}
