/*
 * Plays named Animator states and reports when each one has finished. PlayAnimation records the
 * state it started on a layer and arms a test. Each Update then checks every layer. It raises the
 * two events and OnNotifyAnimationCompleted when the layer has faded out of that state, or when
 * the state's normalized time passes aniOverProgress times loopCount. Subclasses hook in through
 * OnPreTick and OnTick, which run before and after that test. InitAnimator must size the per-layer
 * arrays before any play.
 */
using UnityEngine;

[RequireComponent(typeof(Animator))]
public class AnimatorEntity : MonoBehaviour {
	public delegate void AnimationStateCompleted();
	public delegate void AnimationStateCompletedWithName(string name, AnimatorEntity sender);
	public Animator mAnimator;
	
	public event AnimationStateCompleted OnAnimationCompleted;
	public event AnimationStateCompletedWithName OnAnimationCompletedWithName;
	
	protected int mLoopCount;
	
	protected bool mOpenStateTest = false;
	
	protected string[] mLastStateName;

	/// <summary>
	/// Set per layer once the layer is seen fading out of its recorded state, so the end of that
	/// fade counts as the play's end.
	/// </summary>
	protected bool[] mLayerStateIsInTransition;
	
	protected AnimatorStateInfo[] mLastAnimatorStateInfo;
	
	protected float mAniOverProgress = 0.9f;
	
	void Awake() {
		this.InitAnimator();
	}
	
	void Update() {
		this.OnPreTick ();
		
		if (mOpenStateTest == true && mAnimator != null) {
			AnimatorStateInfo animatorStateInfo;
			int layerCount = mAnimator.layerCount;
			for (int i = 0; i < layerCount; ++i) {
				bool doCompleteEvent = false;
				if (mAnimator.IsInTransition(i)) {
					animatorStateInfo = mAnimator.GetNextAnimatorStateInfo(i);
					if (mLayerStateIsInTransition[i] == false) {
						// 前一个状态不一样
						if (animatorStateInfo.IsName(mLastStateName[i]) == false) {
							// 获得真正的当前状态
							mLastAnimatorStateInfo[i] = mAnimator.GetCurrentAnimatorStateInfo(i);
							// Only a fade that starts from the recorded state sets the flag; a
							// fade between two other states is ignored.
							if (mLastAnimatorStateInfo[i].IsName(mLastStateName[i])) {
								mLayerStateIsInTransition[i] = true;
							}
						} else {
							// 前一个状态一样
							// 正常情况下是，当前状态播放完后会出来前一个状态动画，我们过滤之
						}
					}
				} else {
					animatorStateInfo = mAnimator.GetCurrentAnimatorStateInfo(i);
					// The fade out of the recorded state has finished, which ends the play even if
					// its normalized time never reached the threshold.
					if (mLayerStateIsInTransition[i] == true) {
						mLayerStateIsInTransition[i] = false;
						doCompleteEvent = true;
					} else {
						// With loopCount 2 and aniOverProgress 1, the play completes once
						// normalizedTime passes 2.0, after two full cycles; with 1 and 0.9 it
						// completes at 90% of one cycle.
						if (animatorStateInfo.IsName(mLastStateName[i]) && animatorStateInfo.normalizedTime > mAniOverProgress * mLoopCount) {
							doCompleteEvent = true;
						}
					}
				}
				
				if (doCompleteEvent) {
					// The flags are cleared before the handlers run, so a play reports its end once
					// and a handler that starts a new animation (PlayAnimation sets the test again)
					// begins from a clean layer state.
					mLayerStateIsInTransition[i] = false;
					mOpenStateTest = false;
					if (this.OnAnimationCompleted != null) {
						OnAnimationCompleted();
					}
					if (this.OnAnimationCompletedWithName != null) {
						OnAnimationCompletedWithName(mLastStateName[i], this);
					}
					OnNotifyAnimationCompleted(mLastStateName[i]);
				}
			}
		}
		OnTick();
	}

	protected virtual void InitAnimator() {
		mAnimator = gameObject.GetComponent<Animator>();
		// The arrays have one slot per layer, so any layerIndex passed to PlayAnimation must be
		// below the animator's layerCount.
		this.mLastStateName = new string[this.mAnimator.layerCount];
		this.mLastAnimatorStateInfo = new AnimatorStateInfo[this.mAnimator.layerCount];
		this.mLayerStateIsInTransition = new bool[this.mAnimator.layerCount];
		for (int i = 0; i < this.mAnimator.layerCount; ++i) {
			this.mLayerStateIsInTransition[i] = false;
			this.mLastStateName[i] = string.Empty;
		}
	}
	
	protected virtual void OnTick() {}
	protected virtual void OnPreTick() {}
	protected virtual void OnNotifyAnimationCompleted(string name) {}
	
	protected string mDelayAniName = string.Empty;
	protected void DelayPlay() {
		PlayAnimation(mDelayAniName);
	}
	
	/// <summary>
	/// 延迟多少秒之后播放
	/// </summary>
	public void DelayPlayAnimation(float delay, string name) {
		this.mDelayAniName = name;
		// Invoke calls DelayPlay by name. A second call before the first fires replaces
		// mDelayAniName, so both pending calls play the later name.
		Invoke("DelayPlay", delay);
	}
	
	/// <summary>
	/// Plays the animation.
	/// </summary>
	/// <returns><c>true</c>, if animation was played, <c>false</c> otherwise.</returns>
	/// <param name="name">Name.</param>
	/// <param name="transitionDuration">Transition duration.</param>
	/// <param name="loopCount">Loop count.</param>
	/// <param name="aniOverProgress">Ani over progress.</param>
	/// <param name="canOverplay">是否允许重播当前动画</param>
	/// <param name="layerIndex">Layer index.</param>
	public virtual bool PlayAnimation(string name,
	                                  float transitionDuration = 0.1f,
	                                  int loopCount = 1,
	                                  float aniOverProgress = 1f,
	                                  bool canOverplay = true,
	                                  int layerIndex = 0) {
		if (this.mAnimator != null) {
			if (canOverplay == false && IsPlaying(name)) {
				return false;
			}
			
				// Replaying the state last played on this layer jumps it back to its start; any
				// other state is faded in over transitionDuration.
				if (this.mLastStateName[layerIndex] == name) {
					this.mAnimator.Play(name, layerIndex, 0);
				} else {
					this.mAnimator.CrossFade(name, transitionDuration);
				}
			
			this.mLastStateName[layerIndex] = name;
			this.mAniOverProgress = aniOverProgress;
			this.mLoopCount = loopCount;
			this.mOpenStateTest = true;
			// Clearing the flag drops any fade-out seen during the previous play, so the new
			// play's end is judged from scratch.
			this.mLayerStateIsInTransition[layerIndex] = false;
			return true;
		}
		
		return false;
	}
	
	public virtual void StopAnimation() {
		if (this.mAnimator != null) {
		}
	}
	
	public bool IsPlaying(string name, int layerIndex = 0) {
		bool result = false;
		if (this.mAnimator != null) {
			AnimatorStateInfo asi;
			// During a fade, both the state being left and the state being entered count as
			// playing.
			if (this.mAnimator.IsInTransition(layerIndex)) {
				var nAsi = this.mAnimator.GetNextAnimatorStateInfo(layerIndex);
				asi = this.mAnimator.GetCurrentAnimatorStateInfo(layerIndex);
				if (asi.IsName(name) || nAsi.IsName(name)) {
					result = true;
				}
			} else {
				asi = this.mAnimator.GetCurrentAnimatorStateInfo(layerIndex);
				if (asi.IsName(name)) {
					result = true;
				}
			}
		}
		return result;
	}
	
	public void PauseAnimation() {
		if (this.mAnimator != null) {
			this.mAnimator.speed = 0;
		}
	}
	
	public void ResumeAnimation() {
		if (this.mAnimator != null) {
			// Resume always sets speed to 1, not to any speed the animator had before the pause.
			this.mAnimator.speed = 1;
		}
	}
}
