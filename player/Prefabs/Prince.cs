// The prince's model (Entities/Character/Prefab/Prince, RoleTemplate "1002"), with the parts PrinceRole looks up: the
// body mesh "prince" (materials skin, shirt, chest), the glasses "shade", one object per hair, coat, trousers and shoes
// (named after the DressupTemplate ResName; all off), the effect points, the Animator's plainest controller and
// the RandomIdleController that P004Role takes from its own object.
using System.Collections.Generic;
using UnityEngine;

namespace Player {

	public static partial class Prefabs {
		[Prefab("Entities/Character/Prefab/Prince")]
		public static GameObject PrinceModel() {
			GameObject root = Build.Node("Prince");

			// Idle, and one dress animation per DressType value (P004Role sets it to the picked type; entering aniIdle
			// clears it), back to idle when it ends.
			var controller = new AnimatorController { defaultState = "aniIdle" };
			controller.AddState("aniIdle", 2f, true);
			for (int type = (int)PrinceRole.E_DressUpType.Hair_M; type < (int)PrinceRole.E_DressUpType.Count; type++) {
				string state = "aniDress_" + (PrinceRole.E_DressUpType)type;
				controller.AddState(state, 1.5f);
				controller.AddTransition("aniIdle", state, 0.05f).AddCondition(AnimatorConditionMode.Equals, type, "DressType");
				controller.AddTransition(state, "aniIdle", 0.05f).hasExitTime = true;
			}
			Build.Add<Animator>(root, a => a.runtimeAnimatorController = controller);
			// P004Role hooks its random idle poses to the model's own controller.
			Build.Add<RandomIdleController>(root);

			// The body: skin (P005Role.ChangeSkin uses slot 0 too), shirt and chest.
			SkinnedMeshRenderer body = Build.Renderer<SkinnedMeshRenderer>(Build.Node("prince", root));
			System.Func<string, Material> mat = name => { var m = new Material(Shader.Find("Diffuse")); m.name = name; return m; };
			body.sharedMaterials = new[] { mat("prince_01_d"), mat("shirt_01"), mat("pants_01") };

			Build.Renderer<MeshRenderer>(Build.Node("shade", root)).gameObject.SetActive(false);

			var made = new HashSet<string>();
			foreach (DressupTemplate dv in DressupTemplate.Dic().Values) {
				if (dv.Type != "Hair_M" && dv.Type != "Coat" && dv.Type != "Trousers" && dv.Type != "Shoes_M") continue;
				if (!made.Add(dv.ResName)) continue;
				Build.Renderer<SkinnedMeshRenderer>(Build.Node(dv.ResName, root)).gameObject.SetActive(false);
			}

			// Effect points: the head bone (hair) and the upper and lower body.
			Build.Node("Bone035", Build.Node("Bip001", root, 0, 1.6f), 0, 0.2f);
			Build.Node("A1", root, 0, 1.3f);
			Build.Node("A2", root, 0, 0.5f);
			return root;
		}
	}
}
