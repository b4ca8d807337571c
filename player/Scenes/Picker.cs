// The item picker of the dress-up scenes (P001..P004): a ScrollContainer with one ScrollLayer per item type (its items
// under "ItemsList", a vertical UIScrollView, made from the scroll item prefab when the layer first shows) and one tab
// button per type in the same order, and the hint finger (Spine finger with FingerTip) that the scenes look up.
using UnityEngine;

namespace Player {

	public static partial class Scenes {
		public const string ScrollItemPrefab = "UI/Prefabs/ScrollItem";

		// The picker "name" under parent at (x, y): layer "<type>Layer" and tab "<type>Tab" per type; items named by their
		// ScrollItemTemplate key, 130 apart down the list. dragValue: how far an item is pulled, and which way (screen
		// units), before it is dragged out of the list (P002/P004 take a drag-out as a pick; P001/P003 drag brushes).
		public static ScrollContainer Picker(GameObject parent, string name, string[] types, float x, float y, Vector2 dragValue) {
			GameObject root = Build.Node(name, parent, x, y);
			ScrollContainer container = Build.Add<ScrollContainer>(root);
			float tabSpace = Mathf.Min(80, 640 / types.Length);
			for (int i = 0; i < types.Length; i++) {
				GameObject layer = Build.Node(types[i] + "Layer", root);
				GameObject list = Build.Node("ItemsList", layer);
				Build.Add<UIScrollView>(list, s => s.movement = UIScrollView.Movement.Vertical);
				string type = types[i];
				container.Layers.Add(Build.Add<ScrollLayer>(layer, l => {
					l.ScrollItemPrefabPath = ScrollItemPrefab;
					l.ScrollItemType = type;
					l.ItemSpace = 130;
					l.ItemOffset = new Vector3(0, 260, 0);
					l.ItemDragValue = dragValue;
				}));
				UISprite tab = Build.Sprite(root, type + "Tab", "tab_" + type, -130, (types.Length - 1) * tabSpace / 2 - i * tabSpace, 70, 70, 5);
				container.TypeButtons.Add(Build.Add<UIButton>(tab.gameObject));
			}
			GameObject finger = Build.Node("finger", root, -40, 0);
			Build.Add<SkeletonAnimation>(finger);
			Build.Add<FingerTip>(finger);
			return container;
		}
	}
}
