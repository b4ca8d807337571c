// The prince's dress-up (P004Scene): the prince (the role "1002" model, with P004Role added by the scene), the
// background that takes the touches around him, the camera and its up/down framing points (Camera_01/02), the
// picker "PrinceScrollContainer" with his dress types, the heart bar and the Next button.
using UnityEngine;

namespace Player {

	public static partial class Scenes {
		// The prince's DressupTemplate types, in the picker's tab order.
		public static readonly string[] P004Types = { "Hair_M", "Skin_M", "Shirt", "Coat", "Chest", "Trousers", "Shoes_M", "Shade" };

		[Scene]
		public static void P004() {
			GameObject uiRoot = Build.MiniGameUI(-80, -80);

			// The 3D art: the camera (its UICamera sends the touches on the prince and the background), its framing
			// points, the background behind the prince and the prince at the origin.
			GameObject art = Build.Node("Art");
			Camera cam = Build.MainCamera(art, "Camera", 0, 1.2f, -5);
			Build.Add<UICamera>(cam.gameObject);
			Build.Node("Camera_01", art, 0, 1.8f, -3);
			Build.Node("Camera_02", art, 0, 0.6f, -3);
			GameObject bg = Build.Node("BackGround", art, 0, 1.2f, 5);
			Build.Add<BoxCollider>(bg, c => c.size = new Vector3(20, 12, 0.1f));
			Build.Add<NGUIEventDelegate>(bg);
			GameObject prince = WJUtils.InstantiatePrefab(RoleTemplate.Tem("1002").PrefabPathName, art, true);
			prince.name = "prince";

			// UI: the picker on the right.
			Picker(uiRoot, "PrinceScrollContainer", P004Types, 300, 0, new Vector2(-60, 0));

			// The scene object.
			GameObject scene = Build.Node("P004");
			Build.Add<RandomIdleController>(scene);
			Build.Add<P004Scene>(scene);
		}
	}
}
