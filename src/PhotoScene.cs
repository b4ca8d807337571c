/*
 * Runs the photo scene. On start it wires the scroll callbacks and the drag handlers on Art/Wall
 * and Art/Plane, restyles and pulses the camera button, and plays an intro. In the intro
 * Art/Camera moves in for 1.5 s, then MainCameraGo fades in the scroll panel while moving the
 * camera back. TypeSelect records the chosen row of the main scroll and ItemSelect runs that row's
 * EventBase with the clicked sub-item's index. Dragging pans Camera.main along x.
 */
using uSuperPicture;
using UnityEngine;
using System.Collections.Generic;
using Holoville.HOTween;
using WelcomeGameUtils;
using IrregularMap;
/// <summary>
/// 照片场景
/// </summary>
public partial class PhotoScene:PMiniGame{
	public CustomDoubleScroll scroll;
	int currentIndex = 0;// 主滚动条的行索引，子滚动条根据此索引执行相应单元格里面的事件命令
	public List<EventBase> eventList = new List<EventBase>();// 主滚动条上的每一点对应着列表上的每一项
	Vector3 mTouchCamera = Vector3.zero;
	protected GameObject doubleScroll;
	protected GameObject mainCamera;
	protected Vector3 originalPos;
	/// <summary>
	/// Template counter read and advanced by AutoInitSnapShotWatermark; 0 means no template has
	/// been loaded yet.
	/// </summary>
	int waterMarkNumber;

	
	protected override void SuperAwake ()
    {
        base.SuperAwake();
	}
	
	protected override void SuperStart ()
    {
        base.SuperStart();

        // Invoke finds the method by its name string, so renaming PlaySound silently stops the
        // sound.
        Invoke("PlaySound", 3f);

		RegistScroll();
		DragScenesEvent();

        GameObject.Find("UI Root/Snapshot").GetComponent<UIPanel>().renderQueue = UIPanel.RenderQueue.Automatic;

		InitCameraButton();

		mainCamera = GameObject.Find("Art/Camera"); 
		originalPos = mainCamera.transform.localPosition;
		
		TweenParms parms = new TweenParms();
		parms.Prop("localPosition",mainCamera.transform.localPosition + new Vector3(0f,-0.4f,1.5f));
		parms.Ease(EaseType.EaseInOutQuad);
		HOTween.To(mainCamera.transform,1.5f,parms);
		
		// The 1.5 s delay matches the intro tween's duration, so the return move starts as the
		// zoom-in ends.
		Invoke("MainCameraGo",1.5f);
		
		doubleScroll = GameObject.Find("Container2");
		if (doubleScroll == null)
		{
			Debug.Log("No doubleScroll");
		}

	}

    protected override void OnLoaded()
    {
        base.OnLoaded();

		// Unless purchased, entry costs three collected hearts: for example 5 becomes 2, while
		// with 2 nothing is deducted and the heart dialog opens instead.
		if(!Common.IsDatePurchased())
        {
			if(Singleton<GameProgressData>.Instance.GetCollectHeart() >= 3)
			{
				Singleton<GameProgressData>.Instance.ChangeCollectHeart(-3);
			}
			else
			{
				HeartInfoDialog.ShowDialog(this);
			}
		}
		else
		{
			//数据重置
			Singleton<GameProgressData>.Instance.SaveRewardHeart(0);//奖励爱心数目
			Singleton<GameProgressData>.Instance.SaveCollectHeart(0);//收集爱心数目
		}
    }

    protected override void OnExit()
    {
        base.OnExit();
	}

    protected override void SuperDestroy()
    {
        base.SuperDestroy();
	}
	void PlaySound()
	{
		Common.PlaySoundEffect("P007:001");
	}
	
	void MainCameraGo()
	{
		TweenParms parms = new TweenParms();
		parms.Prop("alpha",1);
		parms.Ease(EaseType.EaseInOutQuad);
		HOTween.To(scroll.GetComponent<UIPanel>(),1.5f,parms);
		
		TweenParms parms1 = new TweenParms();
		parms1.Prop("localPosition",originalPos);
		parms1.Ease(EaseType.EaseInOutQuad);
		HOTween.To(mainCamera.transform,1.5f,parms1);
	}
    private static void InitCameraButton()
    {
        GameObject cameraButton = GameObject.Find("UI Root/Screen_TopLeft/GameMenu/Photo");
        cameraButton.GetComponent<UISprite>().atlas = Resources.Load<UIAtlas>("UI/Game/Atlas/Game");
        cameraButton.GetComponent<UISprite>().spriteName = "but_take_photo";
        // The offset is added to the current position, so each call moves the button another 240
        // units down.
        cameraButton.transform.localPosition += new Vector3(0, -240, 0);
        TweenParms parms = new TweenParms();
        parms.Prop("localScale", new Vector3(1.1f, 1.1f, 0));
        parms.Loops(-1, LoopType.Yoyo);
        HOTween.To(cameraButton.transform, .5f, parms);
    }
	void RegistScroll()
	{
		scroll.subScroll.OnItemClick = ItemSelect;
		scroll.OnItemClick = TypeSelect;
	}
	
	void TypeSelect(ScrollItemBase item)
	{
        currentIndex = item.index;
    }
    
    void ItemSelect(ScrollItemBase item)
	{
		// 在滚动条上每点击一下，就执行该处对应的单元格里面的事件命令
		if (currentIndex < eventList.Count)
		{
			if (eventList[currentIndex])
			{
                eventList[currentIndex].ExeOrder(item.index);
            }
		}
	}

    protected override PageNumber GetPageNum()
    {
        return PageNumber.PhotoScene;
	}
	void DragScenesEvent()
	{
			DragObject DragOperateSelf = GameObject.Find("Art/Wall").GetComponent<DragObject>();
			DragObject DragOperateSelfPlane = GameObject.Find("Art/Plane").GetComponent<DragObject>();
			DragOperateSelf.OnTouchBegin += OnTouchSelfBegin;
			DragOperateSelf.OnMoving += OnMoveSelf;
			DragOperateSelf.OnTouchEnd += OnTouchSelfEnd;
			DragOperateSelfPlane.OnTouchBegin += OnTouchSelfBegin;
			DragOperateSelfPlane.OnMoving += OnMoveSelf;
			DragOperateSelfPlane.OnTouchEnd += OnTouchSelfEnd;
	}
	
	/// <summary>
	/// 点击自身实现拖动场景效果事件
	/// </summary>
	/// <param name="sender">Sender.</param>
	bool OnTouchSelfBegin(DragObject sender)
	{
		mTouchCamera = Camera.main.transform.position;
		return false;
	}
	
	bool OnMoveSelf(DragObject sender,Vector2 delta)
	{
		GameObject.Find("PBase").GetComponent<RandomIdleController>().isEnable = false;
		// Dragging 500 pixels right moves the target x by -0.5. Earlier tweens are killed so each
		// move retargets a fresh 1 s tween.
		mTouchCamera.x -= (delta.x/1000);
		mTouchCamera.x = Mathf.Clamp(mTouchCamera.x,-2.8f, 2.8f);
		HOTween.Kill(Camera.main.transform);
		HOTween.To(Camera.main.transform,1f,"position",mTouchCamera,false,EaseType.Linear,0);
		return false;
	}
	bool OnTouchSelfEnd(DragObject sender)
	{
		GameObject.Find("PBase").GetComponent<RandomIdleController>().isEnable = true;
		// Releasing within 0.1 of either limit pulls the camera back inside ±2.3, for example 2.75
		// eases to 2.3 over 0.5 s, while 2.6 stays put.
		if (mTouchCamera.x <= -2.7f || mTouchCamera.x >= 2.7f)
		{
			mTouchCamera.x = Mathf.Clamp(mTouchCamera.x,-2.3f, 2.3f);
			HOTween.Kill(Camera.main.transform);
			HOTween.To(Camera.main.transform,0.5f,"position",mTouchCamera,false,EaseType.Linear,0);
		}
		
		doubleScroll.GetComponent<CustomDoubleScroll>().HideChoicedSubScroll();
		
		return true;
	}
}
