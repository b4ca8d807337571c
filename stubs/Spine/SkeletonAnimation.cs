// Stand-in for the Spine runtime (Spine.Skeleton, Spine.AnimationState, Spine.Unity.SkeletonAnimation and the old global SkeletonAnimation): plain state, nothing is drawn.
using UnityEngine;

namespace Spine {
	public class Skeleton {
		// Alpha of the whole skeleton.
		public float a = 1f;
	}

	public class AnimationState {
		public int TrackIndex;
		public string AnimationName;
		public bool Loop;

		public void SetAnimation(int trackIndex, string animationName, bool loop) {
			TrackIndex = trackIndex;
			AnimationName = animationName;
			Loop = loop;
		}
	}
}

namespace Spine.Unity {
	public class SkeletonAnimation : MonoBehaviour {
		public string AnimationName;
		public Skeleton skeleton = new Skeleton();
		public AnimationState state = new AnimationState();
	}
}

// The pre-namespace spine-unity name; global, so it is also the one that files importing Spine.Unity bind to.
public class SkeletonAnimation : Spine.Unity.SkeletonAnimation {
}
