// The prince's bath (P005Scene): the prince with P005Role and his body mesh, the bubbles and water drops on him, the
// tools' colliders that the touch carries onto him, the tool tray (TrayContainer) with razor, hair water, cleanser,
// dryer and perfume, the heart bar and the Next button.
using UnityEngine;

namespace Player {

	public static partial class Scenes {
		// The tray's tools, left to right; each but the perfume has its collider "<name>Collider" under Art.
		public static readonly string[] P005Tools = { "Razor", "HairWater", "Cleanser", "HairDry", "Perfume" };

		[Scene]
		public static void P005() {
			GameObject uiRoot = Build.MiniGameUI(-80, -80);

			// The 3D art: camera, the prince (a 1.2 x 2.4 body standing at the origin), bubbles and drops on his front.
			GameObject art = Build.Node("Art");
			Build.MainCamera(art, "Camera", 0, 1.2f, -5);

			GameObject prince = Build.Node("Prince", art);
			Build.Add<Animator>(prince);
			GameObject body = Build.Node("prince", prince, 0, 1.2f);
			Build.Renderer<SkinnedMeshRenderer>(body, "prince_01_d").sharedMesh = Build.Quad(1.2f, 2.4f);
			Build.Add<P005Role>(prince);

			// Bubbles (hair and chest) and drops (belly), 0.45 apart, each with its collider and Rigidbody.
			GameObject bubbles = Build.Node("Bubbles", art);
			GameObject drops = Build.Node("WaterDrops", art);
			for (int i = 0; i < 9; i++) {
				bool isDrop = i >= 6;
				GameObject go = Build.Node((isDrop ? "WaterDrop" : "Bubble") + (i % 6 + 1).ToString("00"), isDrop ? drops : bubbles,
					-0.45f + 0.45f * (i % 3), i < 3 ? 2f : i < 6 ? 1.4f : 0.7f, -0.1f);
				Build.Add<BoxCollider>(go, c => c.size = Vector3.one * 0.25f);
				Build.Add<Rigidbody>(go, r => r.useGravity = false);
				if (isDrop) {
					Build.Renderer<MeshRenderer>(go, "waterdrop");
					Build.Add<P005WaterDrop>(go);
				} else {
					Build.Add<P005Bubble>(go);
				}
			}

			// The tools' colliders, off until a drag carries one onto the prince; out of the touch's raycasts.
			foreach (string tool in P005Tools) {
				if (tool == "Perfume") continue;
				GameObject go = Build.Node(tool + "Collider", art, 0, -5);
				go.layer = 2;
				Build.Add<BoxCollider>(go, c => { c.size = Vector3.one * 0.25f; c.enabled = false; });
			}

			// The tool tray at the bottom: BgRoot (its art and the hint finger) and ControlRoot (the tools).
			GameObject tray = Build.Node("TrayContainer", uiRoot.transform.Find("Screen_Bottom").gameObject, 0, 90);
			GameObject bgRoot = Build.Node("BgRoot", tray);
			Build.Add<UISprite>(Build.Node("TrayBg", bgRoot), s => { s.spriteName = "tray_bg"; s.width = 800; s.height = 160; s.depth = 2; });
			Build.Add<UISprite>(Build.Node("finger", bgRoot, 0, 40), s => { s.spriteName = "finger"; s.width = 80; s.height = 80; s.depth = 20; });
			GameObject controlRoot = Build.Node("ControlRoot", tray);
			for (int i = 0; i < P005Tools.Length; i++)
				Build.Sprite(controlRoot, P005Tools[i], P005Tools[i], -300 + 150 * i, 0, 120, 120, 5);
			GameObject perfume = controlRoot.transform.Find("Perfume").gameObject;
			Build.Add<UISprite>(Build.Node("TimeProgress", perfume, 0, 80), s => { s.spriteName = "time_progress"; s.width = 100; s.height = 16; s.depth = 6; })
				.gameObject.SetActive(false);
			Build.Add<P005Perfume>(perfume);
			Build.Add<TrayContainer>(tray, t => t.mTargetFingerPosObj = body);

			// The scene object.
			GameObject scene = Build.Node("P005");
			Build.Add<RandomIdleController>(scene);
			Build.Add<P005Scene>(scene);
		}
	}
}
