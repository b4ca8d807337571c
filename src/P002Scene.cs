/*
 * Runs a princess dress-up scene. On awake it attaches a role component to the "princess" object,
 * wires the scroll container's touch, click, drag-out, query and type-change events, and parks the
 * container 500 units to the right. After loading, ScrollContainerMoveIn slides the container and
 * the role into view and only then allows camera clicks and the finger tip. Item picks put on or
 * take off clothes through the role, gated by mCanMakeUp for 0.4 s, and each first-time item key
 * flies a heart whose full bar reveals the next button. Idle time alternates between the dress-up
 * idle and random poses, with GoBackNormalIdle always restoring the idle.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
public class P002Scene : PMiniGame
{
	protected ScrollContainer m_scrollContainer;
	
	/// <summary>
	/// Set once the heart bar first reaches full and the next button is shown; after that
	/// CheckGameFinish stops creating hearts.
	/// </summary>
	protected bool mIsOkBtnShowd;	
	protected bool mCanClickCamera = false;			
	/// <summary>
	/// Drops to false after every handled pick and returns to true 0.4 s later through
	/// OnChangeToCanDressup, so rapid taps are ignored.
	/// </summary>
	protected bool mCanMakeUp = true;	
	protected P002Role mRole;
	protected bool mIsShowDressScroll = false;
	protected ParticleSystem bgParticle;
	protected bool mIsEnablePose;
	protected Vector3 mEnterPos = Vector3.zero;
	/// <summary>
	/// The enter position is the container's authored position, and the exit position is 500 units
	/// to its right.
	/// </summary>
	protected Vector3 mExitPos = Vector3.zero;
	
	protected Transform mCameraTransform;
	protected Vector3 mCameraNormal;	
	protected Vector3 mCameraUp;	
	/// <summary>
	/// Targets for OnTypeChange, read from the "Camera_01" and "Camera_02" marker objects, plus the
	/// camera's starting position.
	/// </summary>
	protected Vector3 mCameraDown;	
	protected FingerTip mDressFingerTip;
	protected RandomIdleController randomIdleController;
	/// <summary>
	/// Item keys already counted toward the heart bar, so repeated picks of one item add nothing.
	/// </summary>
	protected List<string> mUsedScrollItemNameList;
	
	protected int mActionIndex = 1;
	/// <summary>
	/// RandomAnimation picks one of these while the role is in the dress-up idle.
	/// </summary>
	private string[] idleAnimationArr = new string[] {"aniQueer","aniHope","aniYield","aniWow","aniAkimbo","aniThinking"};
#region ******************************SUPER METHOD******************************
protected override void SuperAwake()
	{
		base.SuperAwake();
		Initialize();
	}
	protected override void SuperStart()
	{
		base.SuperStart();
		AutoInitRightTopButton();
	}
	protected override void OnLoaded()
	{
		base.OnLoaded();
		ScrollContainerMoveIn();
	}
	protected override void OnExit()
	{
		base.OnExit();
	}
	protected override void SuperDestroy()
	{
		base.SuperDestroy();
	}	
	
	protected override PageNumber GetPageNum()
	{
		return PageNumber.P002;
	}
#endregion
protected void Initialize()
	{
		// GameObject.Find returns null when no active object has the name, so each object looked
		// up here must exist or Initialize throws.
		mRole = GameObject.Find("princess").AddComponent<P002Role>();
		mRole.OldAnimatorEntity.PlayAnimation("aniDressUpIdle",0.1f,1,1f,true,0);
		mRole.ShowShadow();
		GameObject root = GameObject.Find("UI Root");
		GameObject art = GameObject.Find("Art");
		
		m_scrollContainer = WJUtils.FindGameObjectByNameInAllChildren(root,"DressUpScrollContainer").GetComponent<ScrollContainer>();
		m_scrollContainer.OnItemTouchBegin += (ScrollItem sender)=>
		{
			mDressFingerTip.EnableTip = false;
		};
		m_scrollContainer.OnItemTouchEnd += (ScrollItem sender)=>
		{
			mDressFingerTip.EnableTip = true;
		};
		m_scrollContainer.OnItemClick += OnSelectedItem;
		m_scrollContainer.OnItemDragOut += OnDragOutItem;
		m_scrollContainer.OnQueryItem += QueryScrollItemKeyByType;
		m_scrollContainer.OnTypeChange += OnTypeChange;
		mEnterPos = m_scrollContainer.transform.localPosition;	
		mExitPos = mEnterPos + new Vector3(500,0,0);	
		// The container starts off-screen at the exit position, and the move-in tween brings it
		// back to mEnterPos.
		m_scrollContainer.transform.localPosition = mExitPos;
		
		bgParticle = Common.ShowParticles("Particles/home/click",root);
		// A single particle instance is created here and left stopped; background touches start
		// it, move it and stop it.
		bgParticle.Stop();
		NGUIEventDelegate backGround = WJUtils.FindGameObjectByName(art,"BackGround").GetComponent<NGUIEventDelegate>();
		backGround.OnTouchBegin += OnTouchBgBegin;
		backGround.OnMoving += OnTouchBgMoving;
		backGround.OnTouchEnd += OnTouchBgEnd;
		
		mCameraTransform = WJUtils.FindGameObjectByName(art,"Camera").GetComponent<Transform>();
		mCameraNormal = mCameraTransform.localPosition;
		mCameraUp = WJUtils.FindGameObjectByName(art,"Camera_01").transform.localPosition;
		mCameraDown = WJUtils.FindGameObjectByName(art,"Camera_02").transform.localPosition;
		
		mDressFingerTip = WJUtils.FindGameObjectByNameInAllChildren(root,"finger").GetComponent<FingerTip>();
		
		randomIdleController = base.gameObject.GetComponent<RandomIdleController>();
		randomIdleController.OnTrigger += this.RandomAnimation;
		randomIdleController.isEnable = true;
		
		m_scrollContainer.enabled = false;
		mUsedScrollItemNameList = new List<string>();
	}
	
	protected void ScrollContainerMoveIn(){
		Common.PlaySoundEffect("Common:001");
		// The container tweens to mEnterPos over 0.3 s after a 0.6 s delay. The role's slide
		// starts at 0.4 s and lasts 0.5 s, so both arrive together at 0.9 s.
		Tween tween = DOTween.To(()=>{return m_scrollContainer.gameObject.transform.localPosition;}
		    , (pos)=>{m_scrollContainer.gameObject.transform.localPosition = pos;}
		    ,mEnterPos,0.3f);
		tween.SetEase(Ease.OutSine);
		tween.SetDelay(0.6f);
		tween.OnComplete(()=>{
			m_scrollContainer.MoveComplete();
			// Calling OnTypeChange with the current type moves the camera to suit the category
			// that is open first.
			OnTypeChange(m_scrollContainer.CurItemType);
			mCanClickCamera = true;
			mDressFingerTip.EnableTip = true;
		});
		tween = mRole.gameObject.transform.DOMoveX(-0.3f,0.5f);
		tween.SetDelay(0.4f);
		tween.SetEase(Ease.OutSine);
	}

	protected void OnSelectedItem(ScrollItem sender)
	{
		string typeString = sender.Template.Type;	
		// Picks that arrive while the gate is closed are dropped entirely, with no sound and no
		// state change.
		if(mCanMakeUp)
		{
			switch(sender.CurState)
			{
				case ScrollItem.State.Normal:
				case ScrollItem.State.New:
					//播放dressup语音
					if(WJUtils.RandomInt(5) == 0 && !Common.IsPlaySoundEffect("Enter:P002"))
					{
						Common.PlaySoundEffect("P002:001");
					}
					m_scrollContainer.RefreshCurScrollList();
					PrincessRole.E_DressUpType type = PrincessRole.ConversionDressUpToEnum(typeString);
					mRole.PutonDress(type,sender.Template.key);
					// The completion handler is attached only if the animation actually started.
					// That handler re-enables random idles, which are turned off just below.
					if(mRole.OldAnimatorEntity.PlayAnimation("ani" + typeString,0.1f,1,1f,false,0))
					{
						mRole.OldAnimatorEntity.OnAnimationCompleted += this.GoBackNormalIdle;
					}
					randomIdleController.isEnable = false;
					CheckGameFinish(sender.Template.key);
					break;
				case ScrollItem.State.Selected:
					m_scrollContainer.RefreshCurScrollList();
					// Paintbrush items keep their effect on the role when deselected; only the
					// list is refreshed.
					if(!sender.Template.IsPaintbrush)
					{
						mRole.TakeoffDress(typeString);
					}
					break;
				case ScrollItem.State.GetFree:
					sender.isLockState = true;
					//广告
					WJUtils.PlayGetFreeRewardVideo(sender.GetFreeKey,true);
					break;
				case ScrollItem.State.Locked:
					Store.ShowMiniStore(Store.StoreType.W_Dress);
					break;
				case ScrollItem.State.LevelLimit:
					break;
				case ScrollItem.State.Costed:
					break;
			}
			// Reached after every state, including LevelLimit and Costed. CancelInvoke leaves only
			// one pending reset, so the 0.4 s window counts from the latest pick.
			mCanMakeUp = false;
			CancelInvoke("OnChangeToCanDressup");
			Invoke("OnChangeToCanDressup",0.4f);
		}
	}
	
	protected void OnChangeToCanDressup()
	{
		mCanMakeUp = true;
	}
	
	protected void OnDragOutItem(ScrollItem sender)
	{
		// Drag-out uses the same path as a click, so the same gate and item states apply.
		// Paintbrushes also play an extra sound.
		OnSelectedItem(sender);
		if(sender.Template.IsPaintbrush)
		{
			Common.PlaySoundEffect("Common:007");
		}
	}
	
	protected void OnTypeChange(string typeString)
	{
		mDressFingerTip.EnableTip = false;
		mDressFingerTip.EnableTip = true;
		mRole.ResetLookAt();
		// Crown, Earring and Necklace move the camera up, Shoes move it down, and every other type
		// returns it to normal, each with a 1 s tween.
		if(typeString == "Crown" || typeString == "Earring" || typeString == "Necklace")
		{
			mCameraTransform.DOMove(mCameraUp,1f).SetEase(Ease.OutSine);
		}
		else if(typeString == "Shoes")
		{
			mCameraTransform.DOMove(mCameraDown,1f).SetEase(Ease.OutSine);
		}
		else
		{
			mCameraTransform.DOMove(mCameraNormal,1f).SetEase(Ease.OutSine);
		}
	}
	
	protected string QueryScrollItemKeyByType(string itemTypeStr)
	{
		// The role's key is passed in, so the saved dress choice is looked up for this character
		// and item type.
		return Singleton<GameProgressData>.Instance.QueryDress(mRole.RoleKey,itemTypeStr);
	}
	
	protected void CheckGameFinish(string scrollItemKey)
	{
		// A duplicate key returns here, so each distinct item creates at most one heart.
		if(!mUsedScrollItemNameList.Contains(scrollItemKey))
		{
			mUsedScrollItemNameList.Add(scrollItemKey);
			if(!mIsOkBtnShowd)
			{
				FlyHeart.CreateHeart(0.1f,(float barValue)=>{
					// The inactive-button check stops later callbacks from showing the button,
					// granting the reward heart or opening the dialog a second time.
					if(barValue >= 1 && !nextButton.activeSelf)
					{
						mIsOkBtnShowd = true;
						nextButton.SetActive(true);
						Common.ShowParticles("Particles/home/fangshe",nextButton).transform.localPosition = new Vector3(0,0,60);
						Singleton<GameProgressData>.Instance.ChangeRewardHeart(1);
						HeartTipDialog.ShowDialog(this);
					}
				});
			}
		}
	}
	
	#region *********************BG_TOUCH_BALL*********************
	protected void OnTouchBgBegin(NGUIEventDelegate eventDelegate)
	{
		bgParticle.Play();
		// The touch's screen position is turned into a world point through the UI camera, so the
		// particle follows the finger.
		bgParticle.gameObject.transform.position = UICamera.mainCamera.ScreenToWorldPoint(UICamera.currentTouch.pos);
	}
	
	protected void OnTouchBgMoving(NGUIEventDelegate eventDelegate)
	{
		bgParticle.gameObject.transform.position = UICamera.mainCamera.ScreenToWorldPoint(UICamera.currentTouch.pos);
	}
	
	protected void OnTouchBgEnd(NGUIEventDelegate eventDelegate)
	{
		bgParticle.Stop();
	}
	#endregion
	
	protected void RandomAnimation()
	{
		// A random pose plays only while the role is in the dress-up idle, so it never cuts off a
		// dress animation.
		if(mRole.OldAnimatorEntity.IsPlaying("aniDressUpIdle"))
		{
			string randomAnimation = idleAnimationArr[WJUtils.RandomInt(idleAnimationArr.Length)];
			
			mRole.OldAnimatorEntity.PlayAnimation(randomAnimation,0.1f,1,1f,true,0);
			mRole.OldAnimatorEntity.OnAnimationCompleted += this.GoBackNormalIdle;
		}
	}
	
	protected void GoBackNormalIdle()
	{
		// The handler removes itself, so each subscription fires once, whether it came from
		// RandomAnimation or OnSelectedItem.
		mRole.OldAnimatorEntity.OnAnimationCompleted -= this.GoBackNormalIdle;
		mRole.OldAnimatorEntity.PlayAnimation("aniDressUpIdle",0.1f,1,1f,true,0);
		randomIdleController.isEnable = true;
	}
}
