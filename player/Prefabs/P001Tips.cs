// The make-up highlight (Entities/Character/Prefab/Tips) that P001Scene puts on the princess's "location": one mesh
// whose four materials light the blusher, eyeline, lip and eyeshadow areas.
using UnityEngine;

namespace Player {

	public static partial class Prefabs {
		[Prefab("Entities/Character/Prefab/Tips")]
		public static GameObject Tips() {
			GameObject root = Build.Node("Tips");
			var mats = new Material[4];
			string[] names = { "tips_blusher", "tips_eyeline", "tips_lip", "tips_eyeshadow" };
			for (int i = 0; i < 4; i++) { mats[i] = new Material(Shader.Find("Diffuse")); mats[i].name = names[i]; }
			Build.Renderer<MeshRenderer>(root).sharedMaterials = mats;
			return root;
		}
	}
}
