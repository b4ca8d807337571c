// The princess's model (Entities/Character/Prefab/Princess, RoleTemplate "1001") with what PrincessRole looks up: the
// face/body mesh "princess_01" (materials: skin body, skin head, eyes, brow, eyelash, face paint, glove, shoes), the
// earring mesh, the bracelets, one object per Dress and Necklace ResName (all off), the hair and crown bind points (the
// crown point has one child per hair id, "_01".."_28"), the make-up canvases (XMCanvas on a quad), the hand with its ten
// nail materials and ring points, the effect points and the Animator; its shadow and hair pieces (blank art).
using System.Collections.Generic;
using UnityEngine;

namespace Player {

	public static partial class Scenes {
		// The princess in a scene: the model under parent, named "princess" as the scenes find her.
		public static GameObject Princess(GameObject parent, float x = 0, float y = 0, float z = 0) {
			GameObject princess = WJUtils.InstantiatePrefab("Entities/Character/Prefab/Princess", parent, true);
			princess.name = "princess";
			princess.transform.localPosition = new Vector3(x, y, z);
			return princess;
		}
	}

	public static partial class Prefabs {
		// The hair pieces (with their spring bones) that PrincessRole puts on location_hair.
		[System.Runtime.CompilerServices.ModuleInitializer]
		internal static void RegisterHairPieces() {
			foreach (DressupTemplate dv in DressupTemplate.Dic().Values) {
				if (dv.Type != "Hair") continue;
				string name = dv.ResName.Substring(dv.ResName.LastIndexOf('/') + 1);
				Resources.Register(dv.ResName, () => {
					GameObject hair = Build.Node(name);
					Build.Renderer<SkinnedMeshRenderer>(hair);
					Build.Add<TORVILOR.SpringSkeleton>(hair);
					return hair;
				});
			}
		}

		[Prefab("Entities/Items/Prefab/shadow")]
		public static GameObject Shadow() {
			GameObject root = Build.Node("shadow");
			Build.Renderer<MeshRenderer>(root);
			return root;
		}

		[Prefab("Entities/Character/Prefab/Princess")]
		public static GameObject PrincessModel() {
			GameObject root = Build.Node("Princess");
			Build.Add<Animator>(root);
			System.Func<string, Material> mat = name => { var m = new Material(Shader.Find("Diffuse")); m.name = name; return m; };

			Build.Renderer<SkinnedMeshRenderer>(Build.Node("princess_01", root, 0, 1f)).sharedMaterials = new[] {
				mat("princess_01_body_d"), mat("princess_01_head_d"), mat("eyes_01"), mat("brow_01"), mat("eyelash_01"),
				mat("facepaint_clean"), mat("glove_01"), mat("shoes_01") };
			Build.Renderer<MeshRenderer>(Build.Node("eraringMesh", root, 0, 1.55f));
			Build.Renderer<MeshRenderer>(Build.Node("bracelet_L", root, -0.3f, 0.9f));
			Build.Renderer<MeshRenderer>(Build.Node("bracelet_R", root, 0.3f, 0.9f));

			var made = new HashSet<string>();
			foreach (DressupTemplate dv in DressupTemplate.Dic().Values) {
				if (dv.Type != "Dress" && dv.Type != "Necklace") continue;
				if (!made.Add(dv.ResName)) continue;
				Build.Renderer<SkinnedMeshRenderer>(Build.Node(dv.ResName, root, 0, dv.Type == "Dress" ? 0.7f : 1.4f)).gameObject.SetActive(false);
			}

			// Hair and crown points on the head; the crown sits at the point of the hair it goes with.
			GameObject head = Build.Node("Bip001 Head", root, 0, 1.6f);
			Build.Node("location_hair", head);
			GameObject crown = Build.Node("location_crown", head, 0, 0.2f);
			foreach (DressupTemplate dv in DressupTemplate.Dic().Values)
				if (dv.Type == "Hair") Build.Node(dv.key.Substring(dv.key.LastIndexOf('_')), crown);
			Build.Node("location", head, 0, 0.3f);

			// The make-up canvases on the face, in front of it.
			foreach (string canvas in new[] { "eyeline_R", "eyeline_L", "eyeshadow_R", "eyeshadow_L", "blusher_R", "blusher_L", "lipstick" }) {
				float side = canvas.EndsWith("_R") ? -0.05f : canvas.EndsWith("_L") ? 0.05f : 0;
				float up = canvas.StartsWith("eye") ? 0.05f : canvas.StartsWith("blusher") ? 0 : -0.06f;
				GameObject go = Build.Node(canvas, head, side, up, -0.12f);
				SkinnedMeshRenderer skin = Build.Renderer<SkinnedMeshRenderer>(go);
				skin.sharedMaterial.mainTexture = new Texture2D(64, 64);
				Build.Add<MeshCollider>(go, c => c.sharedMesh = skin.sharedMesh = Build.Quad(0.05f, 0.04f));
				Build.Add<XMCanvas>(go, c => { c.TextureWith = 64; c.TextureHeigth = 64; c.FillTileSpace = 16; });
			}

			// The hand: decal materials 0..4, nail materials 5..9; a ring point per finger on each hand.
			var hand = new Material[10];
			for (int i = 0; i < 10; i++) hand[i] = mat((i < 5 ? "chartlet_" : "fingernail_") + i % 5);
			Build.Renderer<SkinnedMeshRenderer>(Build.Node("polySurface24", root, 0.3f, 0.9f)).sharedMaterials = hand;
			for (int i = 0; i < 5; i++) {
				Build.Node("Bip001_L_Finger_ring0" + i, root, -0.3f, 0.85f);
				Build.Node("Bip001_R_Finger_ring0" + i, root, 0.3f, 0.85f);
			}

			// Effect points.
			Build.Node("A1", root, 0, 1.3f);
			Build.Node("A2", root, 0, 0.5f);
			Build.Node("Bone035", head, 0, 0.2f);
			Build.Node("Epos1", head, 0, 0, -0.12f);
			Build.Node("Epos2", root, 0, 1.4f, -0.1f);
			Build.Node("Epos3", root, 0, 0.8f, -0.2f);
			Build.Node("Epos4", head, 0, 0.15f);
			Build.Node("Epos5_L", root, -0.3f, 0.9f);
			Build.Node("Epos5_R", root, 0.3f, 0.9f);
			Build.Node("Epos6", head, 0, 0.25f);
			return root;
		}
	}
}
