using UnityEngine;

namespace WellFired.Shared {
	/// <summary>
	/// Puts replacement materials on listed renderers: every slot of an entry's renderer gets its own
	/// copy of the entry's material, keeping the slot's main texture (ShaderEffect then drives the
	/// copies' shader values).
	/// </summary>
	public class MatirialReplaceTarget : MonoBehaviour {
		[System.Serializable]
		public class Replacement {
			public Renderer render;
			public Material material;
		}

		[System.Serializable]
		public class RReplacementList : ReorderableList<Replacement> {
		}

		public RReplacementList replacementList = new RReplacementList();

		protected virtual void Start() {
		}

		public void ReplaceAllMaterial() {
			foreach (Replacement rp in replacementList.List) {
				if (rp.render == null || rp.material == null) {
					continue;
				}
				Material[] slots = rp.render.sharedMaterials;
				for (int i = 0; i < slots.Length; i++) {
					Material m = new Material(rp.material);
					if (slots[i] != null) {
						m.mainTexture = slots[i].mainTexture;
					}
					slots[i] = m;
				}
				rp.render.materials = slots;
			}
		}
	}
}
