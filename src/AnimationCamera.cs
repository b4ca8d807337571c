using UnityEngine;

/// <summary>
/// A camera that keeps looking at its Target and plays camera moves, states of its rig's
/// Animator. DoAnimation calls back when the move's state has played through (an Action on this
/// object times it, so pausing its actions pauses the wait); DoAnimationTarget only starts a move.
/// </summary>
public class AnimationCamera : MonoBehaviour {
	public GameObject Target;
	public Animator animator;

	void Awake() {
		if (animator == null) {
			animator = GetComponentInParent<Animator>();
		}
	}

	void LateUpdate() {
		if (Target != null) {
			transform.LookAt(Target.transform.position);
		}
	}

	public void DoAnimation(string name, ED_Void call = null) {
		float length = PlayState(name);
		Action action = Action.runAction(gameObject, null, length);
		action.overCall += delegate {
			if (call != null) {
				call();
			}
		};
	}

	public void DoAnimationTarget(string name) {
		PlayState(name);
	}

	// The state's length in seconds (0 without an Animator).
	protected float PlayState(string name) {
		if (animator == null) {
			return 0;
		}
		animator.Play(name, 0, 0f);
		return animator.GetCurrentAnimatorStateInfo(0).length;
	}
}
