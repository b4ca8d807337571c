using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using DG.Tweening.Core;
using HOTween = Holoville.HOTween.HOTween;

public class P005WaterDrop : MonoBehaviour {
	public ED_Void OnWaterDropEvent;

	public void Show(float duration = 0) {
		// The callback fires only when the fade completes. With a duration of 0, it completes
		// right away.
		gameObject.renderer.material.DOFade(1, duration).OnComplete(()=>{
			if(OnWaterDropEvent != null) {
				OnWaterDropEvent();
			}
		});
	}
	
	public void Hide(float duration = 0) {
		gameObject.renderer.material.DOFade(0 , duration).OnComplete(()=>{
			if(OnWaterDropEvent != null) {
				OnWaterDropEvent();
			}
			
			// The object is destroyed after the callback, so listeners still see a live drop.
			Destroy(gameObject);
		});
	}

	void OnCollisionEnter(Collision collision){
		if (collision.collider.name == "HairDryCollider") {
			// When touched by the dryer, the drop stops colliding and will not trigger again.
			GetComponent<Collider>().enabled = false;
		}
	}
}

public class TrayContainer : MonoBehaviour {
	public GameObject 	mControlRoot;
	public GameObject 	mBgRoot;
	public bool			mIsFinish;
	public GameObject   mTargetFingerPosObj;
	
	private KeepSideWidget mSideWidget;
	private List<GameObject> mControlItems;
	private GameObject       mFingerTip;
	private Vector3			 mFingerOriginPos = Vector3.zero;

	void Awake () {
		this.mControlRoot = WJUtils.FindGameObjectByName(gameObject, "ControlRoot");
		this.mBgRoot      = WJUtils.FindGameObjectByName(gameObject, "BgRoot");
		this.mIsFinish	  = false;
		
		this.mSideWidget  = gameObject.AddComponent<KeepSideWidget>();
		this.mSideWidget.PlaceToSide(UIAnchor.Side.Bottom, false);

		// 下面可控节点交给 DragObject 管理
		this.mControlItems = new List<GameObject>();
		Transform trans = this.mControlRoot.transform;
		foreach(Transform child in trans) {
			// 先退种子在拖拽管理器中标记
			this.mControlItems.Add(child.gameObject);
			
			// 再将节点交给拖拽管理器
			DragObject drag = child.gameObject.AddComponent<DragObject>();
			// Drag colliders start disabled and are only turned on when MoveIn completes.
			drag.GetComponent<Collider>().enabled = false;
			drag.IsSmoothMove		= true;
			drag.NoTouchEffect		= true;
			drag.OnTouchBegin		+= OnTrayContainerTouchBegin;
			drag.OnTouchEnd			+= OnTrayContainerTouchEnd;
			drag.OnMoving			+= OnTrayContainerMoving;
			drag.OnGoBack			+= OnTrayContainerGoback;
		}
		
		// 手指提示
		this.mFingerTip = WJUtils.FindGameObjectByName(this.mBgRoot, "finger");
		this.mFingerTip.SetActive(false);
		
		this.mFingerOriginPos = this.mFingerTip.transform.position;
	}

	public event DragObject.EventTouchBegin OnTouchBegin;
	public event DragObject.EventTouchEnd   OnTouchEnd;
	public event DragObject.EventMoving     OnMoving;
	public event DragObject.EventGoBack     OnGoBack;
	
	protected bool OnTrayContainerTouchBegin(DragObject sender) {
		if(OnTouchBegin != null) {
			// The handler's return value is passed back to DragObject. With no subscriber, the
			// result is false.
			return OnTouchBegin(sender);
		}		
		return false;
	}
	
	protected bool OnTrayContainerTouchEnd(DragObject sender) {
		if(OnTouchEnd != null) {
			return OnTouchEnd(sender);
		}
		
		return false;
	}
	
	protected bool OnTrayContainerMoving(DragObject sender, Vector2 delta) {
		if(OnMoving != null) {
			return OnMoving(sender, delta);
		}
		
		return false;
	}
	
	protected bool OnTrayContainerGoback(DragObject sender) {
		if(OnGoBack != null) {
			return OnGoBack(sender);
		}
		
		return false;
	}
	
	public void SetColliderEnable(bool isEnable) {
		Transform trans = this.mControlRoot.transform;
		foreach(Transform child in trans) {
			DragObject drag = child.gameObject.GetComponent<DragObject>();
			if(drag != null) {
				drag.GetComponent<Collider>().enabled = isEnable;
			}
		}
	}
	
	public void MoveIn(ED_Void callback = null, float delay = 0) {
		this.mSideWidget.MoveIn(0.5f, Ease.InOutBack, delegate(KeepSideWidget sender) {
			this.SetColliderEnable(true);
			if(callback != null) {
				callback();
			}
		}, delay);
	}
	
	public void MoveOut(ED_Void callback = null, float delay = 0) {
		// Colliders are disabled before the tray slides out, so items cannot be grabbed during the
		// animation.
		this.SetColliderEnable(false);
		this.mSideWidget.MoveOut(0.5f, Ease.InOutBack, delegate(KeepSideWidget sender) {

			if(callback != null) {
				callback();
			}
		}, delay);
	}
	
	public void SetFingerTipEnable(bool isEnable) {
		if(isEnable) {
			this.mFingerTip.SetActive(false);
			// A loop still running is stopped and its finger put back first, so a mid-move
			// position never becomes the origin.
			if (DOTween.Kill(this.mFingerTip) > 0)
				this.mFingerTip.transform.position = this.mFingerOriginPos;
			// The origin is re-read each time the hint is enabled, so the loop returns to wherever
			// the finger currently rests.
			this.mFingerOriginPos = this.mFingerTip.transform.position;
			
			// The target is converted from main-camera world space to UI-camera world space
			// through screen coordinates. The finger's own z is kept, so it stays on the UI plane.
			Vector3 destPos = Camera.main.WorldToScreenPoint(this.mTargetFingerPosObj.transform.position);
			destPos = UICamera.mainCamera.ScreenToWorldPoint(destPos);
			destPos.z = this.mFingerOriginPos.z;
			
			// The sequence uses the finger object as its id, so this kill removes any earlier hint
			// loop before a new one is built.
			DOTween.Kill(this.mFingerTip);
			Sequence q = DOTween.Sequence();
			// One cycle is a 5 s wait followed by three passes of a 2.5 s move and a 0.3 s pause,
			// which is 13.4 s per loop.
			q.AppendInterval(5.0f);
			q.AppendCallback(()=>{
				this.mFingerTip.SetActive(true);
			});
			q.Append(this.mFingerTip.transform.DOMove (destPos, 2.5f).SetEase (Ease.InOutSine));
			q.AppendCallback(()=>{
				this.mFingerTip.SetActive(false);
				// The finger is hidden before it snaps back to the origin, so the jump is never
				// visible.
				this.mFingerTip.transform.position = this.mFingerOriginPos;
			});
			q.AppendInterval(0.3f);
			q.AppendCallback(()=>{
				this.mFingerTip.SetActive(true);
			});
			q.Append(this.mFingerTip.transform.DOMove (destPos, 2.5f).SetEase (Ease.InOutSine));
			q.AppendCallback(()=>{
				this.mFingerTip.SetActive(false);
				this.mFingerTip.transform.position = this.mFingerOriginPos;
			});
			q.AppendInterval(0.3f);
			q.AppendCallback(()=>{
				this.mFingerTip.SetActive(true);
			});
			q.Append (this.mFingerTip.transform.DOMove (destPos, 2.5f).SetEase (Ease.InOutSine));
			q.AppendCallback(()=>{
				this.mFingerTip.SetActive(false);
				this.mFingerTip.transform.position = this.mFingerOriginPos;
			});
			q.AppendInterval(0.3f);
			// A value of -1 loops forever. The loop stops only when disabled through this method
			// or when killed by id.
			q.SetLoops(-1);
			q.SetId (this.mFingerTip);
		} else {
			this.mFingerTip.SetActive(false);
			DOTween.Kill(this.mFingerTip);
			// The finger is reset to the origin because a kill can land mid-move.
			this.mFingerTip.transform.position = this.mFingerOriginPos;
		}
	}
}

public class TitleCgScene : PBase {
	// CG 
	protected MMT.MobileMovieTexture mMovie;
	// 跳过按钮
	protected DragObject mSkip;
	// 覆盖UI视频的层，点击一次出现跳过按钮
	protected DragObject mEvenCover;
	// TV 模型
	protected GameObject mTVbox;
	// 跳过按钮是否出现
	protected bool mIsShowSkip;
	
	protected override void SuperAwake () {
		// 保存 CG 
		PlayerPrefs.SetInt("CG_Showed", 1);
		PlayerPrefs.Save();
		
		// 触摸遮罩
		this.AutoInitEventMask();
		
		// 跳过按钮
		this.InitSkipButton();

		// 初始化 movie
		this.InitMovie();
		
		// 初始化 EvenCover
		this.InitEvenCover();
	}
	
	protected override void SuperStart () {
		
	}
	
	protected override void SuperDestroy () {
		
	}
	
	// 资源加载完成
	protected override void OnLoaded () {
		this.mMovie.Play();
		Common.PlaySoundEffect("CG:001");
		
		// 播放背景音乐
		WJSound2D.PlayBackgroundMusic("Audio/" + SoundTemplate.Tem("BGM:Homepage").Name, 1);

		this.mEvenCover.gameObject.SetActive(true);
	}
	
	// 初始化跳过按钮
	protected void InitSkipButton() {
		this.mSkip = GameObject.Find("Skip").AddComponent<DragObject>();
		this.mSkip.OnClick += OnSkipClick;
		this.mSkip.TouchEffectRotationBy = Vector3.zero;
		this.mSkip.TouchEffectPositionBy = Vector3.zero;
		this.mSkip.CanDragMove = false;
		
		// 初始化不显示
		UISprite sprite = this.mSkip.GetComponent<UISprite>();
		sprite.alpha = 0;
	}
	
	// 初始化 Movie
	protected void InitMovie() {
		this.mMovie = GameObject.Find("MovieTexture").GetComponent<MMT.MobileMovieTexture>();
		this.mMovie.onFinished += OnMovieFinish;
		
		float scaleY = 0;
		// The TV is scaled to twice the screen aspect in width and 0.6 of that in height. For
		// example, 1920×1080 gives about 3.556 × 2.133.
		float scaleX = (float)Screen.width / (float)Screen.height * 2;
		scaleY = 0.6f;
		
		this.mTVbox = GameObject.Find("TV");
		this.mTVbox.transform.localPosition = Vector3.zero;
		this.mTVbox.transform.localScale = new Vector3(scaleX, scaleX * scaleY, 1);
	}
	
	// 初始化EvenCover
	protected void InitEvenCover() {
		this.mEvenCover = GameObject.Find("EventCover").GetComponent<DragObject>();
		if(PlayerPrefs.GetInt("CG_Showed", 0) == 1) {
			this.mEvenCover.OnTouchBegin += delegate(DragObject sender) {
				if(this.mIsShowSkip == true) {// 若已经显示隐藏之，反之亦然
					this.HideSkip();
				} else {
					this.ShowSkip();
				}
				
				// Focus is released, so the cover does not keep capturing the touch after toggling
				// Skip.
				sender.RemoveEventFocus();
				return false;
			};
		}
		// The cover stays hidden until OnLoaded, so taps cannot toggle Skip before the movie
		// starts.
		this.mEvenCover.gameObject.SetActive(false);
	}
	
	// 显示「跳过」
	protected void ShowSkip() {
		this.mIsShowSkip = true;
		UISprite sprite = this.mSkip.GetComponent<UISprite>();
		// Any running alpha tween is killed first, so quick repeated taps do not leave two fades
		// competing.
		HOTween.Kill(sprite);
		HOTween.To(sprite, 0.15f, "alpha", 1, false, Holoville.HOTween.EaseType.Linear, 0);
	}
	
	// 隐藏「跳过」
	protected void HideSkip() {
		this.mIsShowSkip = false;
		UISprite sprite = this.mSkip.GetComponent<UISprite>();
		HOTween.Kill(sprite);
		HOTween.To(sprite, 0.15f, "alpha", 0);
	}
	
	// 「跳过」 点击
	protected bool OnSkipClick(DragObject sender) {
		// A null sender means the movie finished on its own, so no button sound is played.
		if(sender != null) {
			Common.PlaySoundEffect("Common:button");
		}

		HideSkip();
		// The component is disabled after the first skip, so it cannot trigger scene loading
		// twice.
		this.mSkip.enabled = false;
		
		GotoScene(PageNumber.Main.ToString(), "LoadingScene");
		
		// This uses Unity's object test, so a cover that is already destroyed is skipped.
		if (mEvenCover)
			Destroy(this.mEvenCover.gameObject);
		this.mEvenCover = null;

        return false;
	}
	
	// 视频结束
	protected void OnMovieFinish(MMT.MobileMovieTexture sender) {
		// After a Skip, the movie's end asks for no second scene change.
		if (this.mSkip.enabled)
			this.OnSkipClick(null);
		
		PlayerPrefs.SetInt("CG_Showed", 1);
		PlayerPrefs.Save();
	}
	
	protected override PageNumber GetPageNum ()
	{
		return PageNumber.TitleCg;
	}
}

[RequireComponent(typeof(Animation))]
[ExecuteInEditMode]
public class AniEventReceiver : MonoBehaviour {
	public GameObject BehaviourTarget;
	public GameObject FollowTarget;
	
	protected Transform FollowTargetOriginParent;
	
	public static AniEventReceiver[] Query(string rootName) {
		return GameObject.Find(rootName).GetComponentsInChildren<AniEventReceiver> ();
	}
	
	public static void Replay(string rootName) {
		Animation[] animations = GameObject.Find (rootName).GetComponentsInChildren<Animation> ();
		for(int i = 0; i < animations.Length; ++i) {
			animations[i].Stop();
			animations[i].Play();
		}
	}
	
	public static event ED_Void OnFinish;
	public static event ED_Void_S OnAction;
	public static event ED_Void_Go OnEffectStop;
	
	void Awake() {
		if(BehaviourTarget == null) {
			// If no target is assigned, the receiver acts on its own object.
			BehaviourTarget = gameObject;
		}
	}
	
	public void AER_PlayAnimation(string animationName) {
		if(BehaviourTarget != null && BehaviourTarget.animation != null) {
			BehaviourTarget.animation.CrossFade(animationName, 0.1f);
			
			// Looping is set on the whole Animation component, not just on the named clip.
			BehaviourTarget.animation.wrapMode = WrapMode.Loop;
		}
	}
	
	public void AER_StopAnimation() {
		if(BehaviourTarget != null && BehaviourTarget.animation != null) {
			BehaviourTarget.animation.Stop();
		}
	}
	
	public void AER_PlayEffect(string name) {
		if(BehaviourTarget != null) {
			GameObject go = WJUtils.InstantiatePrefab("Particles/AnimationEffects/" + name, BehaviourTarget, true);
			if(go == null) {
				Debug.LogError("AnimationEffects目录里面没[" + name + "]粒子效果，请找阿明!");
			} else {
				ParticleSystem[] pss = go.GetComponentsInChildren<ParticleSystem>();
				for(int i = 0; i < pss.Length; ++i) {
					pss[i].startColor = Color.white;
					pss[i].Play(true);
				}
				
				if(pss == null) {
					Debug.LogError("粒子效果必须是一个ParticlesSystem，请找阿明!");
				}
			}
		}
	}
	
	public void AER_ChangeFollowTargetParent(string parentName) {
		GameObject parent = WJUtils.FindGameObjectByNameInAllChildren(BehaviourTarget, parentName);
		if(parent != null && FollowTarget != null) {
			Animation ani = FollowTarget.animation;
			// The follow clip is disabled while reparented, so it does not fight the new parent.
			// The restore call re-enables it at the given time.
			ani[ani.clip.name].enabled = false;
			FollowTargetOriginParent = FollowTarget.transform.parent;
			FollowTarget.transform.parent = parent.transform;
		} else {
			if(parent == null) {
				Debug.LogError("BehaviourTarget 下没有找到 " + parentName + "结点");
			}
			if(FollowTarget == null) {
				Debug.LogError("FollowTarget 为空");
			}
		}
	}
	
	public void AER_RestoreFollowTargetParent(float timeInfo) {
		if(FollowTarget != null && FollowTargetOriginParent != null) {
			FollowTarget.transform.parent = FollowTargetOriginParent;
			// The stored parent is cleared, so a second restore without a new change only logs an
			// error.
			FollowTargetOriginParent = null;
			
			Animation ani = FollowTarget.animation;
			// timeInfo = 11.28，整数 11 是秒，小数 0.28 是帧数（按 60 帧/秒）
			float iTime = Mathf.FloorToInt (timeInfo);
			float fTime = timeInfo - iTime;
			fTime *= 100f / 60f;
			ani[ani.clip.name].time = iTime + fTime;
			ani[ani.clip.name].enabled = true;
		} else {
			Debug.LogError("FollowTarget 或者 FollowTargetOriginParent 为空");
		}
	}
	
	public void AER_StopEffect() {
		ParticleSystem[] pss = BehaviourTarget.GetComponentsInChildren<ParticleSystem>();
		for(int i = 0; i < pss.Length; ++i) {
			// Zero alpha hides new particles while existing ones live out their time. Each system
			// is removed after 5 s.
			pss[i].startColor = new Color(1, 1, 1, 0);
			pss[i].gameObject.AddComponent<WJAutoDestroy>().Delay = 5.0f;
		}
		
		if(OnEffectStop != null) {
			OnEffectStop(BehaviourTarget);
		}
	}
	
	public void AER_PlaySound(string soundKey) {
		Common.PlaySoundEffect(soundKey);
	}
	
	public void AER_StopSound(string soundKey) {
		Common.StopSoundEffect(soundKey);
	}
	
	public void AER_Finish() {
		if(OnFinish != null) {
			OnFinish();
		}
	}
	
	public void AER_Action(string param) {
		if(OnAction != null) {
			OnAction(param);
		}
	}
}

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

	protected bool[] mLayerStateIsInTranslated;
	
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
					// The layer is only marked as in transition if it is still reporting the last
					// requested state while moving to a different one. Finishing that transition
					// then raises the completion event.
					if (mLayerStateIsInTranslated[i] == false) {
						// 前一个状态不一样
						if (animatorStateInfo.IsName(mLastStateName[i]) == false) {
							// 获得真正的当前状态
							mLastAnimatorStateInfo[i] = mAnimator.GetCurrentAnimatorStateInfo(i);
							if (mLastAnimatorStateInfo[i].IsName(mLastStateName[i])) {
								mLayerStateIsInTranslated[i] = true;
							}
						} else {
							// 前一个状态一样
							// 正常情况下是，当前状态播放完后会出来前一个状态动画，我们过滤之
						}
					}
				} else {
					// Outside a transition, a layer that was marked as in transition has just left
					// the requested state, so completion fires immediately.
					animatorStateInfo = mAnimator.GetCurrentAnimatorStateInfo(i);
					if (mLayerStateIsInTranslated[i] == true) {
						mLayerStateIsInTranslated[i] = false;
						doCompleteEvent = true;
					} else {
						// Completion is decided by normalizedTime against aniOverProgress times
						// loopCount. For example, loopCount 2 with progress 0.9 reports once the
						// state passes 1.8 plays. With the defaults (1 and 1f), it reports after
						// one full play.
						if (animatorStateInfo.IsName(mLastStateName[i]) && animatorStateInfo.normalizedTime > mAniOverProgress * mLoopCount) {
							doCompleteEvent = true;
						}
					}
				}
				
				if (doCompleteEvent) {
					// The flags are cleared before the handlers run, so a play reports its end once
					// and a handler that starts a new animation (PlayAnimation sets the test again)
					// begins from a clean layer state.
					mLayerStateIsInTranslated[i] = false;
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
		// These per-layer arrays are sized once here, so layerIndex must stay below layerCount.
		this.mLastStateName = new string[this.mAnimator.layerCount];
		this.mLastAnimatorStateInfo = new AnimatorStateInfo[this.mAnimator.layerCount];
		this.mLayerStateIsInTranslated = new bool[this.mAnimator.layerCount];
		for (int i = 0; i < this.mAnimator.layerCount; ++i) {
			this.mLayerStateIsInTranslated[i] = false;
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
		// Only one pending name is stored. A second call before the first fires makes both
		// invocations play the newer name.
		this.mDelayAniName = name;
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
			
				// Requesting the same state again restarts it from time 0, because a cross-fade
				// into the current state would not rewind it.
				if (this.mLastStateName[layerIndex] == name) {
					this.mAnimator.Play(name, layerIndex, 0);
				} else {
					this.mAnimator.CrossFade(name, transitionDuration);
				}
			
			this.mLastStateName[layerIndex] = name;
			this.mAniOverProgress = aniOverProgress;
			this.mLoopCount = loopCount;
			this.mOpenStateTest = true;
			this.mLayerStateIsInTranslated[layerIndex] = false;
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
			// A speed of 0 freezes all layers, and Resume sets the speed back to 1.
			this.mAnimator.speed = 0;
		}
	}
	
	public void ResumeAnimation() {
		if (this.mAnimator != null) {
			this.mAnimator.speed = 1;
		}
	}
}

public class FlyHeart : MonoBehaviour
{
	private HeartProgressBar mHeartProgressBar;
	private GameObject mHeart;		// 爱心
	private GameObject mTrail;		// 尾巴
	private Vector3 mDestPos = Vector3.zero;	// 爱心最终位置
	public  ED_Void_F mOnHide;		// 爱心飞行结束回调
	public 	float mValue;			// 爱心价值

	void Awake () {
		this.mHeartProgressBar = GameObject.Find("HeartProgressBar").GetComponent<HeartProgressBar>();
		// Each heart subscribes to the shared bar, and reports the bar's value whenever the bar
		// finishes a change, up to the first one that finishes after the heart is destroyed.
		this.mHeartProgressBar.changeFinish += this.ChangeFinish;
		this.mDestPos					= this.mHeartProgressBar.transform.position;
		this.mHeart						= WJUtils.FindGameObjectByName(gameObject, "Heart");
		UISprite heartSprite			= this.mHeart.GetComponent<UISprite>();
		heartSprite.color				= new Color(1, 1, 1, 0);
		this.mTrail						= WJUtils.FindGameObjectByName(this.mHeart, "Trail");
		this.mTrail.SetActive(false);
	}
	
	void Start () {
		
	}

	/// <summary>
	/// 飞往目的地
	/// </summary>
	protected void FlyToTarget() {
		UISprite heartSprite = this.mHeart.GetComponent<UISprite>();
		
		this.mHeart.transform.DOMove(this.mDestPos, 0.8f).SetEase(Ease.InOutSine).OnComplete(() => {
			Common.PlaySoundEffect("Particles:getheart");
			
			this.mTrail.SetActive(false);
			this.Hide();
		});
	}
	
	protected void ChangeFinish() {
		if(this.mOnHide != null) {
			this.mOnHide(this.mHeartProgressBar.GetCurProgressBarValue());
		}
		// A heart already destroyed has had the report for its own increase, so it leaves the bar.
		if(!this) {
			this.mHeartProgressBar.changeFinish -= this.ChangeFinish;
		}
	}
	
	// ----- 静态方法 -----
	public static void CreateHeart(float value, ED_Void_F callback) {
		FlyHeart flyHeart = WJUtils.InstantiatePrefab("UI/Prefabs/FlyHeart", GameObject.Find("UI Root"), true).AddComponent<FlyHeart>();
		flyHeart.mOnHide += callback;
		flyHeart.mValue = value;
		
		flyHeart.Show();
	}
	
	public void Show() {
		UISprite heartSprite = this.mHeart.GetComponent<UISprite>();
		DOTween.To(()=> heartSprite.color, x=> heartSprite.color = x, Color.white, 0.3f).SetEase(Ease.InOutSine).OnComplete(()=> {
			this.mTrail.SetActive(true);
			this.FlyToTarget();
		});
	}
	
	public void Hide() {
		UISprite heartSprite = this.mHeart.GetComponent<UISprite>();
		DOTween.To(()=> heartSprite.color, x=> heartSprite.color = x, Color.clear, 0.3f).SetEase(Ease.OutSine).OnComplete(()=> {
			// Destroy takes effect at the end of the frame, so the value increase below still
			// runs.
			Destroy(gameObject);
			this.mHeartProgressBar.IncreaseValue(this.mValue);
		});
	}
}

public class FingerTip : MonoBehaviour
{
	private bool tipRun = false;
    private SkeletonAnimation mTipFinger;

    private float currentTime;
    public float intervalTime = 6;						//手指出现的时间间隔
	public float durationTime = 6;

	public bool EnableTip
	{
		get
		{
			return tipRun;
		}
		
		set
		{
			// Any change to the flag restarts the interval timer.
			currentTime = 0;
			tipRun = value;
            if (!value)
            {
                mTipFinger.AnimationName = string.Empty;
                mTipFinger.skeleton.a = 0;
            }
		}
	}

	// Use this for initialization
	void Start () {
        mTipFinger = gameObject.GetComponent<SkeletonAnimation>();
        mTipFinger.AnimationName = string.Empty;
        mTipFinger.skeleton.a = 0;
	}
	
	// Update is called once per frame
	void Update () {
        if (tipRun)
        {
            // Timeline: hidden for intervalTime, then shown until intervalTime + durationTime,
            // then reset. With the 6/6 defaults, this is a 12 s cycle.
            if (currentTime >= intervalTime)
            {
                if (currentTime >= intervalTime + durationTime)
                {
                    currentTime = 0;
                    mTipFinger.AnimationName = string.Empty;
                    mTipFinger.skeleton.a = 0;
                }
                else
                {
                    mTipFinger.AnimationName = "animation";
                    mTipFinger.skeleton.a = 1;
                }
            }
            currentTime += Time.deltaTime;
        }
	}
}
