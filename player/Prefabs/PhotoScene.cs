// The photo scene's prefabs: the menu atlas (top entries "photo_01".."photo_05", each row's sub items "photo<row>_01"..
// "photo<row>_05", each with its pressed "_a" sprite), the effects that EffectEvent makes under effectRoot, the
// watermark templates that PhotoScene appends to its photos (Entities/PhotoScenes/SnapshotWaterMark01..07: four parts,
// each with its sprite, that the wide-screen stretch looks into) and the 3D watermark quad (Prefabs/WaterMark3D).
using UnityEngine;

namespace Player {

	public static partial class Prefabs {
		public const int PhotoRows = 5;
		public const int PhotoItems = 5;

		[Prefab("PhotoScene/Atlas")]
		public static GameObject PhotoAtlas() {
			GameObject root = Build.Node("PhotoAtlas");
			Build.Add<UIAtlas>(root, a => {
				System.Action<string> sprite = name => {
					a.spriteList.Add(new UISpriteData { name = name, width = 100, height = 100 });
					a.spriteList.Add(new UISpriteData { name = name + "_a", width = 100, height = 100 });
				};
				for (int i = 1; i <= PhotoRows; i++) sprite("photo_0" + i);
				for (int row = 1; row <= PhotoRows; row++)
					for (int i = 1; i <= PhotoItems; i++) sprite("photo" + row + "_0" + i);
			});
			return root;
		}

		// PhotoScene/Effect1..4, named "effect01".."effect04" (EffectEvent tells them apart by name).
		[System.Runtime.CompilerServices.ModuleInitializer]
		internal static void RegisterPhotoEffects() {
			for (int i = 1; i <= 4; i++) {
				string name = "effect0" + i;
				Resources.Register("PhotoScene/Effect" + i, () => {
					GameObject root = Build.Node(name);
					Build.Add<ParticleSystem>(root);
					return root;
				});
			}
		}

		[Prefab("Entities/PhotoScenes/SnapshotWaterMark01"), Prefab("Entities/PhotoScenes/SnapshotWaterMark02"),
		 Prefab("Entities/PhotoScenes/SnapshotWaterMark03"), Prefab("Entities/PhotoScenes/SnapshotWaterMark04"),
		 Prefab("Entities/PhotoScenes/SnapshotWaterMark05"), Prefab("Entities/PhotoScenes/SnapshotWaterMark06"),
		 Prefab("Entities/PhotoScenes/SnapshotWaterMark07")]
		public static GameObject PhotoWaterMark() {
			GameObject root = Build.Node("SnapshotWaterMark");
			root.layer = Build.UILayer;
			for (int i = 0; i < 4; i++)
				Build.Add<UISprite>(Build.Node("sprite", Build.Node("part" + i, root)), s => s.spriteName = "mark");
			return root;
		}

		[Prefab("Prefabs/WaterMark3D")]
		public static GameObject WaterMark3D() {
			GameObject root = Build.Node("WaterMark3D");
			Build.Renderer<MeshRenderer>(root);
			return root;
		}
	}
}
