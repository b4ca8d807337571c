// The princess's make-up (P001Scene): the make-up picker with one tab per make-up type (items and brushes), the heart
// bar, the Next button, the art with its camera (its legacy zoom clips to the eyes and the mouth; it also takes NGUI
// touches on the princess and the background), the background, the princess close up (her make-up canvases and the
// "location" point the tips go on come with her model), and the PBase object with P001Scene and RandomIdleController.
using UnityEngine;

namespace Player {

	public static partial class Scenes {
		public static readonly string[] P001Types = { "Brow", "Eyes", "Eyelash", "Skin", "Facepaint", "Eyeline", "Eyeshadow", "Blusher", "Lipstick", "Lipgloss" };

		[Scene]
		public static void P001() {
			GameObject uiRoot = Build.MiniGameUI(-360, -150);

			// The art: the camera in front of the princess's face with its zoom clips, the background, the princess.
			GameObject art = Build.Node("Art");
			Camera cam = Build.MainCamera(art, "Camera", 0, 1.6f, -2f);
			Build.Add<UICamera>(cam.gameObject);
			Build.Add<Animation>(cam.gameObject, a => {
				a.AddClip(new AnimationClip { name = "aniEyesPos", length = 0.5f }, "aniEyesPos");
				a.AddClip(new AnimationClip { name = "aniMouthPos", length = 0.5f }, "aniMouthPos");
			});
			GameObject bg = Build.Node("BackGround", art, 0, 1.5f, 3);
			Build.Renderer<MeshRenderer>(bg, "bg_p001");
			Build.Add<BoxCollider>(bg, c => c.size = new Vector3(20, 12, 0.1f));
			Build.Add<NGUIEventDelegate>(bg);
			Princess(art);

			// UI: the picker on the right.
			Picker(uiRoot, "MakeUpScrollContainer", P001Types, 400, 0, new Vector2(-60, 0));

			// The scene object.
			GameObject scene = Build.Node("PBase");
			Build.Add<RandomIdleController>(scene);
			Build.Add<P001Scene>(scene);
		}
	}
}
