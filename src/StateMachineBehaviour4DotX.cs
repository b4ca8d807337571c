using UnityEngine;

/// <summary>
/// Unity 4 stand-in for a StateMachineBehaviour's OnStateEnter: watches the Animator on its object
/// and raises onStateEnter when a layer enters another state (when the transition into it starts,
/// and for the state the Animator starts in).
/// </summary>
public class StateMachineBehaviour4DotX : MonoBehaviour {
	public delegate void StateEvent(Animator animator, AnimatorStateInfo stateInfo, int layerIndex);

	public event StateEvent onStateEnter;

	protected Animator mAnimator;
	protected int[] mLastStates;

	void Update() {
		if (mAnimator == null) {
			mAnimator = GetComponent<Animator>();
			if (mAnimator == null) {
				return;
			}
		}
		int layerCount = mAnimator.layerCount;
		if (mLastStates == null || mLastStates.Length != layerCount) {
			mLastStates = new int[layerCount];
		}
		for (int i = 0; i < layerCount; i++) {
			AnimatorStateInfo info = mAnimator.IsInTransition(i) ? mAnimator.GetNextAnimatorStateInfo(i) : mAnimator.GetCurrentAnimatorStateInfo(i);
			if (info.nameHash != 0 && info.nameHash != mLastStates[i]) {
				mLastStates[i] = info.nameHash;
				if (onStateEnter != null) {
					onStateEnter(mAnimator, info, i);
				}
			}
		}
	}
}
