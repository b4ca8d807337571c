// The princess's dress-up (P002Scene): the picker with one tab per dress-up type, the heart bar, the Next button, the
// art with its camera, the two camera marks the type change moves it to (up for jewellery, down for shoes), the
// background that takes touches, the princess, and the PBase object with P002Scene and RandomIdleController.
using UnityEngine;

namespace Player {

	public static partial class Scenes {
		public static readonly string[] P002Types = { "Dress", "Hair", "Crown", "Earring", "Necklace", "Glove", "Bracelets", "Shoes" };

		[Scene]
		public static void P002() {
			GameObject uiRoot = Build.MiniGameUI(-360, -150);

			// The art: the camera (it also takes NGUI touches on the princess and the background) and its marks.
			GameObject art = Build.Node("Art");
			Camera cam = Build.MainCamera(art, "Camera", 0, 1.1f, -4.5f);
			Build.Add<UICamera>(cam.gameObject);
			Build.Node("Camera_01", art, 0, 1.5f, -2.5f);
			Build.Node("Camera_02", art, 0, 0.4f, -2.5f);
			GameObject bg = Build.Node("BackGround", art, 0, 1.5f, 3);
			Build.Renderer<MeshRenderer>(bg, "bg_p002");
			Build.Add<BoxCollider>(bg, c => c.size = new Vector3(20, 12, 0.1f));
			Build.Add<NGUIEventDelegate>(bg);
			Princess(art);

			// UI: the picker on the right.
			Picker(uiRoot, "DressUpScrollContainer", P002Types, 400, 0, new Vector2(-60, 0));

			// The scene object.
			GameObject scene = Build.Node("PBase");
			Build.Add<RandomIdleController>(scene);
			Build.Add<P002Scene>(scene);
		}
	}
}
