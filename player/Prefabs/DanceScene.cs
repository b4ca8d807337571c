// The dance scene's prefabs that its objects name in the inspector: the firework entity that the "FireworkPool" spawn pool
// hands out (ParabolaMove with its trail), the trail, the bursts, the tap spark, the trail of a slot slider's thumb, and the
// sparkle that AppendChild puts on each dancer.
using System.Collections.Generic;
using UnityEngine;

namespace Player {

	public static partial class Prefabs {
		// A firework rising from the shoot point to its target along an arc, then bursting; the pool reuses it.
		[Prefab("DanceScene/ParamoveEntity")]
		public static GameObject DanceParamoveEntity() {
			GameObject root = Build.Node("ParamoveEntity");
			Build.Add<ParabolaMove>(root, p => {
				p.particleFly = new List<GameObject> { Resources.Load<GameObject>("DanceScene/FireworkTrail") };
				p.rangeSpeed = new RangeOfIntegers { Minimum = 8, Maximum = 12 };
				p.rangeAngle = new RangeOfIntegers { Minimum = 20, Maximum = 45 };
				p.fadeTime = 0.5f;
			});
			return root;
		}

		// The trail: it fades out when the firework bursts and then removes itself.
		[Prefab("DanceScene/FireworkTrail")]
		public static GameObject DanceFireworkTrail() {
			GameObject root = Build.Node("FireworkTrail");
			Build.Add<ParticleSystem>(root);
			Build.Add<ParticleControlFade>(root);
			Build.Add<AutoDestructParticleSystem>(root);
			return root;
		}

		[Prefab("DanceScene/Boom1")]
		public static GameObject DanceBoom1() { return OneShotParticle("Boom1", 1.5f); }

		[Prefab("DanceScene/Boom2")]
		public static GameObject DanceBoom2() { return OneShotParticle("Boom2", 1.5f); }

		[Prefab("DanceScene/ClickParticle")]
		public static GameObject DanceClickParticle() { return OneShotParticle("ClickParticle", 0.5f); }

		// The sparkle following a slot slider's thumb (ThumbFollow fades it out when the move ends).
		[Prefab("DanceScene/ThumbParticle")]
		public static GameObject DanceThumbParticle() {
			GameObject root = Build.Node("ThumbParticle");
			root.layer = Build.UILayer;
			Build.Add<ParticleSystem>(root);
			Build.Add<ParticleControlFade>(root, f => f.fadeoutTime = 0.3f);
			return root;
		}

		// The sparkle around a dancer.
		[Prefab("DanceScene/DancerSparkle")]
		public static GameObject DanceDancerSparkle() {
			GameObject root = Build.Node("DancerSparkle");
			Build.Add<ParticleSystem>(root);
			return root;
		}

		// A burst that plays once and removes itself.
		static GameObject OneShotParticle(string name, float duration) {
			GameObject root = Build.Node(name);
			Build.Add<ParticleSystem>(root, p => { p.loop = false; p.duration = duration; });
			Build.Add<AutoDestructParticleSystem>(root);
			return root;
		}
	}
}
