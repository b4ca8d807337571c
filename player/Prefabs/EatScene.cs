// The eat scene's prefabs that its objects name in the inspector: the prince's bird and magic particles (his flower
// trick) and the tea that the teapot pours into a cup (FluidCtrl over LBFluidWave, filling from zero).
using UnityEngine;

namespace Player {

	public static partial class Prefabs {
		[Prefab("EatScene/Bird")]
		public static GameObject EatBird() {
			GameObject root = Build.Node("Bird");
			Build.Renderer<MeshRenderer>(root);
			return root;
		}

		[Prefab("EatScene/MagicParticle")]
		public static GameObject EatMagicParticle() {
			GameObject root = Build.Node("MagicParticle");
			Build.Add<ParticleSystem>(root);
			return root;
		}

		[Prefab("EatScene/Tea")]
		public static GameObject EatTea() {
			GameObject root = Build.Node("Tea");
			Build.Add<LBFluidWave>(root);
			Build.Add<FluidCtrl>(root);
			return root;
		}
	}
}
