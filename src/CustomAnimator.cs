using UnityEngine;

/// <summary>
/// Drives a role's Animator through one int parameter. PlayAnimation sets it; with a callback, the callback runs
/// once the state that the parameter led to has played to its end (or has been left).
/// </summary>
public class CustomAnimator : MonoBehaviour {
	public delegate void AnimatorCallBack(CustomAnimator ani);

	[HideInInspector]
	public Animator animator;

	protected AnimatorCallBack mCall;
	protected int mFromState;
	protected int mToState;
	protected float mSpeed = 1f;

	void Awake() {
		animator = GetComponentInChildren<Animator>();
	}

	public void PlayAnimation(string name, int index, AnimatorCallBack call = null) {
		animator.SetInteger(name, index);
		mCall = call;
		// The state to wait for is the first one the animator heads to after this one.
		mFromState = Heading().nameHash;
		mToState = 0;
	}

	public AnimatorStateInfo getCurrentInfo() {
		return animator.GetCurrentAnimatorStateInfo(0);
	}

	public void PauseAnimation() {
		mSpeed = animator.speed;
		animator.speed = 0f;
	}

	public void ResumeAnimation() {
		animator.speed = mSpeed;
	}

	// The state playing, or the one being faded to.
	protected AnimatorStateInfo Heading() {
		return animator.IsInTransition(0) ? animator.GetNextAnimatorStateInfo(0) : animator.GetCurrentAnimatorStateInfo(0);
	}

	void Update() {
		if(mCall == null)
			return;
		int heading = Heading().nameHash;
		if(mToState == 0) {
			if(heading != mFromState)
				mToState = heading;
			return;
		}
		AnimatorStateInfo cur = animator.GetCurrentAnimatorStateInfo(0);
		// Still fading in, or playing and not yet at its end.
		if(heading == mToState && (cur.nameHash != mToState || cur.normalizedTime < 1f))
			return;
		AnimatorCallBack call = mCall;
		mCall = null;
		call(this);
	}
}
