/*
 * Runs a dress-up scene for a prince model. On awake it finds the role, the dress scroll panel, a
 * touch particle, the camera and its two marker positions, and wires the panel's events to its
 * handlers. After loading it slides the panel and the role into place. Clicking an item dresses or
 * undresses the role, with a 0.4 second cooldown between clicks. Each item key used for the first
 * time sends a flying heart, and once the bar fills the next button appears and one reward heart
 * is added. Changing the item category moves the camera to an upper, lower or normal position.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class P004Scene : PMiniGame
{
	/// <summary>
	/// Item panel; its touch, click, drag, query and type-change events are hooked up in
	/// Initialize.
	/// </summary>
	protected ScrollContainer m_scrollContainer;

	/// <summary>
	/// Set true once the next button has been shown; after that CheckGameFinish creates no more
	/// hearts.
	/// </summary>
	protected bool mIsOkBtnShowd = false;

	/// <summary>
	/// Set true only when the panel's entry tween completes.
	/// </summary>
	protected bool mCanClickCamera;

	// 当前男孩
	protected P004Role mRole;

	protected bool mIsShowDressScroll = false;

	/// <summary>
	/// 背景点击状态的粒子
	/// </summary>
	protected ParticleSystem bgParticle;

	/// <summary>
	/// Cooldown gate for OnSelectedItem: cleared by each accepted click and set again 0.4 seconds
	/// later by OnChangeToCanDressup.
	/// </summary>
	protected bool mCanMakeUp = true;

	protected bool mIsEnablePose = false;

	// 摄像机的时候
	protected Transform mCameraTransform;
	/// <summary>
	/// Normal is the camera's own starting local position; up and down are copied from the
	/// Camera_01 and Camera_02 marker objects.
	/// </summary>
	protected Vector3 mCameraNormal;
	protected Vector3 mCameraUp;
	protected Vector3 mCameraDown;

	// 切换服饰面板的位置信息
	protected Vector3 mEnterPos = Vector3.zero;
	/// <summary>
	/// Entry is the panel's position as placed in the scene; exit is 500 units to its right.
	/// </summary>
	protected Vector3 mExitPos = Vector3.zero;
	protected FingerTip mDressFingerTip;

	protected int mActionIndex = 1;

	/// <summary>
	/// Keys of items worn at least once; repeats are ignored, so each key counts only once toward
	/// filling the heart bar.
	/// </summary>
	protected List<string> mUsedScrollItemNameList;

	protected RandomIdleController randomIdleController;

	/// <summary>
	/// Initialize sets every field that ScrollContainerMoveIn and the handlers read, so it runs at
	/// awake, before OnLoaded.
	/// </summary>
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
		return PageNumber.P004;
	}

	/// <summary>
	/// The route depends on the reward heart count: 3 or more goes to Main, and 2, for example,
	/// goes back to P001.
	/// </summary>
	protected override void OnClickNextBtn()
	{
		// 回家
		if (Singleton<GameProgressData>.Instance.GetRewardHeart() >= 3)
		{
			GotoScene("Main", "LoadingScene");
		}
		else
		{
			GotoScene("P001", "LoadingScene");
		}
		this.OnExit();
	}

	/// <summary>
	/// 初始化
	/// </summary>
	protected void Initialize()
	{
		GameObject uiRoot = GameObject.Find("UI Root");
		GameObject art = GameObject.Find("Art");

		// 当前的男孩
		mRole = WJUtils.FindGameObjectByName(art, "prince").AddComponent<P004Role>();
		mRole.ShowShadow();

		// 衣服滑动面板
		m_scrollContainer = WJUtils.FindGameObjectByNameInAllChildren(uiRoot, "PrinceScrollContainer").GetComponent<ScrollContainer>();
		m_scrollContainer.OnItemTouchBegin += delegate (ScrollItem sender)
		{
			this.mDressFingerTip.EnableTip = false;
		};
		m_scrollContainer.OnItemTouchEnd += delegate (ScrollItem sender)
		{
			this.mDressFingerTip.EnableTip = true;
		};
		m_scrollContainer.OnItemClick += this.OnSelectedItem;
		m_scrollContainer.OnItemDragOut += this.OnDragOutItem;
		m_scrollContainer.OnQueryItem += this.QueryScrollItemKeyByType;
		m_scrollContainer.OnTypeChange += this.OnTypeChange;

		// The panel is parked 500 units right of its designed spot until ScrollContainerMoveIn
		// slides it back to mEnterPos.
		mEnterPos = m_scrollContainer.transform.localPosition;
		mExitPos = mEnterPos + new Vector3(500,0,0);
		m_scrollContainer.transform.localPosition = mExitPos;

		// 背景点击状态
		bgParticle = Common.ShowParticles("Particles/home/click", uiRoot , -1);
		bgParticle.Stop ();

		NGUIEventDelegate bgEvent = WJUtils.FindGameObjectByName(art,"BackGround").GetComponent<NGUIEventDelegate>();
		bgEvent.OnTouchBegin += this.OnTouchBgBegin;
		bgEvent.OnMoving += this.OnTouchBgMoving;
		bgEvent.OnTouchEnd += this.OnTouchBgEnd;

		// 摄像机的时候
		mCameraTransform = WJUtils.FindGameObjectByName(art,"Camera").GetComponent<Transform>();
		mCameraNormal = mCameraTransform.localPosition;

		mCameraUp = WJUtils.FindGameObjectByName(art,"Camera_01").transform.localPosition;
		mCameraDown = WJUtils.FindGameObjectByName(art,"Camera_02").transform.localPosition;

		mDressFingerTip = WJUtils.FindGameObjectByNameInAllChildren(uiRoot,"finger").GetComponent<FingerTip>();

		// 一开始的时候，让它不能产生效果
		m_scrollContainer.enabled = false;

		mUsedScrollItemNameList = new List<string>();

		// The controller must be on the same object as this scene.
		randomIdleController = this.gameObject.GetComponent<RandomIdleController>();
		randomIdleController.isEnable = true;
	}


	/// <summary>
	/// 移动进面板容器
	/// </summary>
	protected void ScrollContainerMoveIn()
	{
		Common.PlaySoundEffect("Common:001");
		// The panel waits 0.6 s and then slides for 0.3 s. The role waits 0.4 s and then moves for
		// 0.5 s. Both finish at 0.9 s.
		Tween tween = DOTween.To(
			() => m_scrollContainer.gameObject.transform.localPosition,
			pos => m_scrollContainer.gameObject.transform.localPosition = pos,
			mEnterPos,
			0.3f);
		tween.SetEase(Ease.OutSine);
		tween.SetDelay(0.6f);
		tween.OnComplete(delegate
		{
			m_scrollContainer.MoveComplete();
			// Calling OnTypeChange for the starting category puts the camera and finger tip in
			// step with the first list shown.
			OnTypeChange(m_scrollContainer.CurItemType);
			mCanClickCamera = true;
			mDressFingerTip.EnableTip = true;
		});

		tween = mRole.gameObject.transform.DOMoveX(-0.3f, 0.5f);
		tween.SetDelay(0.4f);
		tween.SetEase(Ease.OutSine);
	}


	/// <summary>
	/// 选中一个服饰效果
	/// </summary>
	/// <param name="sender">Sender.</param>
	protected void OnSelectedItem(ScrollItem sender)
	{
		string type = sender.Template.Type;
		// While the cooldown is active the whole click is dropped, whatever state the item is in.
		if (mCanMakeUp)
		{
			switch (sender.CurState)
			{
				case ScrollItem.State.Normal:
				case ScrollItem.State.New:
					// The voice line plays only when RandomInt(5) returns 0 and the Enter:P004
					// sound is not already playing, so the two never overlap.
					if (WJUtils.RandomInt(5) == 0)
					{
						if (!Common.IsPlaySoundEffect("Enter:P004"))
						{
							Common.PlaySoundEffect("P004:001");
						}
					}
					m_scrollContainer.RefreshCurScrollList();
					// The item's type string becomes a dress enum; the role wears the item, and
					// the enum's integer is passed to the animator's DressType parameter.
					PrinceRole.E_DressUpType dType = PrinceRole.ConversionDressUpToEnum(type);
					mRole.PutonDress(dType, sender.Template.key, true);
					mRole.SetAnimatorByParam("DressType", (int)dType);
					CheckGameFinish(sender.Template.key);
					randomIdleController.isEnable = false;
					randomIdleController.isEnable = true;
					break;
				case ScrollItem.State.Selected:
					m_scrollContainer.RefreshCurScrollList();
					// Paintbrush items stay on the role when deselected; only other items are
					// taken off.
					if (!sender.Template.IsPaintbrush)
						mRole.TakeoffDress(type);
					break;
				case ScrollItem.State.GetFree:
					sender.isLockState = true;
					WJUtils.PlayGetFreeRewardVideo(sender.GetFreeKey);
					break;
				case ScrollItem.State.Locked:
					Store.ShowMiniStore(Store.StoreType.M_Dress);
					break;
				case ScrollItem.State.LevelLimit:
					break;
				case ScrollItem.State.Costed:
					break;
			}
			// 换服装冷却
			mCanMakeUp = false;
			// Cancelling first keeps at most one pending reset, so the 0.4 s always counts from
			// the latest accepted click.
			CancelInvoke("OnChangeToCanDressup");
			Invoke("OnChangeToCanDressup", 0.4f);
		}
	}

	protected void OnChangeToCanDressup()
	{
		mCanMakeUp = true;
	}

	/// <summary>
	/// 拖拽一个服饰出来
	/// </summary>
	/// <param name="sender">Sender.</param>
	protected void OnDragOutItem(ScrollItem sender)
	{
		// 涂色拖拽
		OnSelectedItem (sender);
		if (sender.Template.IsPaintbrush)
		{
			Common.PlaySoundEffect("Common:007");
		}
	}

	/// <summary>
	/// 类型发生变化
	/// </summary>
	/// <param name="type">Type.</param>
	protected void OnTypeChange(string typeString)
	{
		// 重置提示手指
		mDressFingerTip.EnableTip = false;
		mDressFingerTip.EnableTip = true;

		// Crown, Earring and Necklace move the camera up, Shoes moves it down, and any other type
		// returns it to normal, each over 1 second.
		mRole.ResetLookAt();
		// 镜头移动到合适的位置
		if (typeString == "Crown" || typeString == "Earring" || typeString == "Necklace")
		{
			mCameraTransform.DOMove(mCameraUp, 1f).SetEase(Ease.OutSine);
		}
		else if (typeString == "Shoes")
		{
			mCameraTransform.DOMove(mCameraDown, 1f).SetEase(Ease.OutSine);
		}
		else
		{
			mCameraTransform.DOMove(mCameraNormal, 1f).SetEase(Ease.OutSine);
		}
	}

	/// <summary>
	/// 查询滚动列表项
	/// </summary>
	/// <returns>The scroll item key by type.</returns>
	/// <param name="itemTypeStr">Item type string.</param>
	protected string QueryScrollItemKeyByType(string itemTypeStr)
	{
		// Returns the dress key that the progress data stores for this role and item type.
		return Singleton<GameProgressData>.Instance.QueryDress(mRole.RoleKey, itemTypeStr);
	}

	/// <summary>
	/// 检查游戏是否完成了
	/// </summary>
	protected void CheckGameFinish(string scrollItemKey)
	{
		// 第一次点击的行为
		if (!mUsedScrollItemNameList.Contains(scrollItemKey))
		{
			mUsedScrollItemNameList.Add(scrollItemKey);
			// 任务是否完成了
			if(!mIsOkBtnShowd)
			{
				// Hearts created before the button shows can still report back. The activeSelf
				// check means only the first full bar shows the button and adds the reward heart.
				FlyHeart.CreateHeart(0.1f, delegate(float barValue){
					if(barValue >= 1 && !nextButton.activeSelf)
					{
						mIsOkBtnShowd = true;
						nextButton.SetActive(true);
						Common.ShowParticles("Particles/home/fangshe", nextButton).transform.localPosition = new Vector3(0, 0, 60);
						Singleton<GameProgressData>.Instance.ChangeRewardHeart(1);
						HeartTipDialog.ShowDialog(this);
					}
				});
			}
		}
	}


	protected void OnTouchBgBegin(NGUIEventDelegate eventDelegate)
	{
		bgParticle.Play ();
		// Moves the particle to the touch point by converting its screen position through the UI
		// camera into world space.
		bgParticle.gameObject.transform.position = UICamera.mainCamera.ScreenToWorldPoint (UICamera.currentTouch.pos);
	}

	protected void OnTouchBgMoving(NGUIEventDelegate eventDelegate)
	{
		bgParticle.gameObject.transform.position = UICamera.mainCamera.ScreenToWorldPoint (UICamera.currentTouch.pos);
	}

	protected void OnTouchBgEnd(NGUIEventDelegate eventDelegate)
	{
		bgParticle.Stop ();
	}
}
