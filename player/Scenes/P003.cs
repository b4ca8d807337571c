// The nail salon (P003Scene): the hand (Animator with its entry and gesture states, NGUIEventDelegate and collider),
// held out with the fingers to the left: per finger "A_i" its five nail shapes (quads with mesh colliders and two
// materials, the decal and the paint canvas), the nail tip "finger_i", the ring anchor "Dummy00<i+1>" (the ring, its
// child 0, has the mesh collider) and the hint renderers "finger_tip_i"/"ring_tip_i"; the picker "FingernailContainer"
// on the right, the heart bar, the Next button, "ShowUI" with the princess (her model with PrincessRole, which puts on
// her hair and the stored decals and rings), and the PBase object with P003Scene and RandomIdleController.
using UnityEngine;

namespace Player {

	public static partial class Scenes {
		public static readonly string[] P003Types = { "Shape", "Chartlet", "Ring", "Polish" };

		[Scene]
		public static void P003() {
			GameObject uiRoot = Build.MiniGameUI(-360, -150);

			// The art: the camera (its UICamera sends the touches on the hand), the hand 10 in front of it.
			GameObject art = Build.Node("Art");
			Camera cam = Build.MainCamera(art, "Camera", 0, 0, -10);
			Build.Add<UICamera>(cam.gameObject);
			Hand(art);

			// UI: the picker on the right, the show.
			Picker(uiRoot, "FingernailContainer", P003Types, 400, 0, new Vector2(-20, 0));

			GameObject show = Build.Node("ShowUI", uiRoot);
			Build.Add<PrincessRole>(Princess(show));
			Build.Add<ParticleSystem>(Build.Node("show", show));
			show.SetActive(false);

			// The scene object.
			GameObject scene = Build.Node("PBase");
			Build.Add<RandomIdleController>(scene);
			Build.Add<P003Scene>(scene);
		}

		// The hand: fingers i = 0 (thumb, lowest) .. 4 pointing left, the nails 1.5 apart in a column at x = -4 and the
		// rings at x = -1.5; the hand's collider (behind them) takes the taps on the palm.
		static void Hand(GameObject art) {
			GameObject hand = Build.Node("Hand", art);
			var ctrl = new AnimatorController { defaultState = "aniIdle" };
			ctrl.AddState("aniIdle", 2f, true);
			string[] states = { "aniGesture1", "aniGesture2", "aniEnter" };
			for (int i = 0; i < states.Length; i++) {
				ctrl.AddState(states[i], 1.5f);
				ctrl.AddTransition("aniIdle", states[i], 0.05f).AddCondition(AnimatorConditionMode.Equals, i + 1, "HandState");
				ctrl.AddTransition(states[i], "aniIdle", 0.05f).hasExitTime = true;
			}
			Build.Add<Animator>(hand, a => a.runtimeAnimatorController = ctrl);
			Build.Add<BoxCollider>(hand, c => { c.center = new Vector3(0, 0, 1); c.size = new Vector3(10, 8, 0.1f); });
			Build.Add<NGUIEventDelegate>(hand);

			GameObject model = Build.Node("P003_Hand", hand);
			for (int i = 0; i < 5; i++) {
				float y = -3 + 1.5f * i;
				GameObject finger = Build.Node("A_" + i, model, -4, y);
				for (int j = 1; j <= 5; j++) {
					GameObject shape = Build.Node("shape_0" + j, finger);
					Mesh quad = Build.Quad(1.6f, 0.8f);
					var canvas = new Material(Shader.Find("Custom/CanvasCleanEffect")) { name = "nail_canvas" };
					canvas.mainTexture = new Texture2D(64, 32);
					Build.Renderer<SkinnedMeshRenderer>(shape).sharedMesh = quad;
					shape.renderer.sharedMaterials = new[] { new Material(Shader.Find("Transparent/Diffuse")) { name = "nail_chartlet" }, canvas };
					Build.Add<MeshCollider>(shape, c => c.sharedMesh = quad);
				}
				Build.Node("finger_" + i, model, -4.8f, y);
				// The ring itself (child 0 of its anchor) carries the anchor's name and the mesh collider that the drops hit
				// and the ring particles go under (so the decoration stays child 1 of the anchor).
				GameObject ring = Build.Node("Dummy00" + (i + 1), Build.Node("Dummy00" + (i + 1), model, -1.5f, y));
				Build.Renderer<MeshRenderer>(ring, "ring");
				Build.Add<MeshCollider>(ring, c => c.sharedMesh = Build.Quad(0.6f, 0.8f));
				Build.Renderer<MeshRenderer>(Build.Node("finger_tip_" + i, hand, -4, y, -0.1f), "finger_tip");
				Build.Renderer<MeshRenderer>(Build.Node("ring_tip_" + i, hand, -1.5f, y, -0.1f), "ring_tip");
			}
		}
	}
}
