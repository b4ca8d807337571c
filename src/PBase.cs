/*
 * Base behaviour for every scene page, built on NGUI with tweening from both DOTween and HOTween.
 * Awake sets up the event mask, ads, snapshot and hooks, and SuperAwake and SuperStart let
 * subclasses extend each phase. Proxies added in OnNotifyAddProxy are told about the same phases
 * in turn. A 0.1s repeating check waits for LoadingScene to finish, then hides the full-screen
 * input mask and calls OnLoaded and each proxy's OnNotifyLoaded once. A photo blocks touch,
 * captures the screen with ads hidden, shows the capture and restores touch.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;
using Holoville.HOTween;

public abstract class PBase : MonoBehaviour
{
	//	Static
    public static PBase Instance { get; private set; }

	//	Protected
	/// <summary>
	/// 组件_快照.
	/// </summary>
    protected Snapshot mSnapshot;
	
	/// <summary>
	/// Watermark prefab instance placed under UI Root and kept inactive after creation.
	/// </summary>
	protected GameObject mSnapshotWaterMark;
	
    /// <summary>
    /// Panel at depth 999 whose 9999x9999 collider catches every NGUI touch while active, so
    /// SetSceneTouchEnable(false) simply activates it.
    /// </summary>
    protected UIPanel mEventMask;
	
	protected GameObject mGameMenu;

    protected GameObject mPopupMenu;

    /// <summary>
    /// Last screen capture from DoSnapshot, kept so subclasses can save it later.
    /// </summary>
    protected Texture2D captureTex;

    /// <summary>
    /// 返回指定页数.
    /// </summary>
    /// <returns>The page number.</returns>
    protected abstract PageNumber GetPageNum();

    /// <summary>
    /// 广告所依附的_锚点(上锚点 or 下锚点 不会同时存在,除非你同时需要)
    /// </summary>
    protected UIAnchor mAdsReferenceAnchor;

    /// <summary>
    /// 广告的显示位置
    /// </summary>
    protected Common.AdsPosition mAdPos = Common.AdsPosition.Bottom; 

    /// <summary>
    /// 管理的附属_PBaseProxy放在该词典中.(Key=CName,Value=PBaseProxy)
    /// </summary>
	protected Dictionary<string, PBaseProxy> mPBaseProxies = new Dictionary<string, PBaseProxy>();

    //	Private
    void Awake()
    {
        // The most recently awakened page replaces any earlier value.
        Instance = this;

		Application.targetFrameRate = 60;

		//	Set MainCamera's GUILayer
		if (GameObject.Find("FPS Counter") && !Camera.main.gameObject.GetComponent<GUILayer>())
		   Camera.main.gameObject.AddComponent<GUILayer>();

        // Must run before the proxy loops below, so proxies added here through AddProxy receive
        // OnNotifySuperAwake at the end of Awake.
        OnNotifyAddProxy();

		//	Init HOTween
		HOTween.Init(true, true);

		//	Waiting for loading completed.
		InvokeRepeating("OnIsLoadingCheck", 0.1f, 0.1f);

        // These are static events, so OnDestroy removes the same three handlers to stop a
        // destroyed page from receiving callbacks.
        WJUtils.OnGetFreeRewardVideoClose += OnNotityGetFree;
		Store.OnStorePurchasedCallback += OnNotityPurchased;
		Store.OnHide += OnNotityStoreClose;
		
		//	Init EventMask
		AutoInitEventMask();

		//  Close the multi touch ability to avid some multi-touch bugs.
		CloseTheMultiTouch();

        // Runs after the event mask exists, so subclass setup may already call
        // SetSceneTouchEnable.
        SuperAwake();

        foreach (var item in mPBaseProxies)
        {
            item.Value.OnNotifySuperAwake();
        }
    }
	
    // Use this for initialization
    void Start()
    {
        // SuperStart runs before the proxies are notified, so proxies see the ads already
        // requested and the UI camera already configured.
        SuperStart();

        var uiRootObj = GameObject.Find("UI Root");
        if (uiRootObj)
        {
            uiRootObj.transform.localPosition = new Vector3(90, 90, 0);
        }

        foreach (var item in mPBaseProxies)
        {
            item.Value.OnNotifySuperStart();
        }
    }

    void OnDestroy()
    {
        // Subclass teardown runs before the handlers are removed and before every HOTween and
        // DOTween tween in the game is killed.
        SuperDestroy();

        //	Remove callback
		Store.OnStorePurchasedCallback -= OnNotityPurchased;
        WJUtils.OnGetFreeRewardVideoClose -= OnNotityGetFree;        
		Store.OnHide -= OnNotityStoreClose;
		
		// Kill HOTween Anima
		HOTween.Kill();

        DOTween.KillAll();
		WJSound2D.StopAllEffect ();
    }

    /// <summary>
    /// 在Awake中调用--让各个子类拥有自己的接口可以初始化.
    /// </summary>
    protected virtual void SuperAwake()
    {
		//	Init Snapshot(Child Widget)
		AutoInitSnapShot();
		AutoInitSnapShotWatermark();
        
        // Init top anchor
		AutoInitTopAnchor();
    }

    protected virtual void SuperStart()
    {
        ShowAds();
        
		// The UI camera keeps a clip range of 0 to 10 and sits at z = -800 in local space.
		UICamera.mainCamera.nearClipPlane = 0f;
		UICamera.mainCamera.farClipPlane = 10f;

        UICamera.mainCamera.transform.localPosition = new Vector3(0f, 0f, -800f);
    }

    protected virtual void OnLoaded()
    {		
        //	Move the snapshot to the scene center.
		mSnapshot.transform.localPosition = Vector3.zero;

        // OnLoaded runs once per page load, so each load of a page other than TitleCg or Main adds
        // exactly 1 to GameLevel.
        if (GetPageNum() != PageNumber.TitleCg && GetPageNum() != PageNumber.Main)
        {
            GameProgressData.GameLevel++;
        }
    }

    protected virtual void SuperDestroy()
    {
    }

    // LateUpdate is called once per frame
    void LateUpdate()
    {
        // The Escape/back key is ignored while a scene is loading. Main hands off to WJUtils, the
        // listed pages return to Main, and any other page ignores the key.
        if (Input.GetKeyUp(KeyCode.Escape) && !LoadingScene.IsLoading)
        {
			switch (GetPageNum())
			{
                case PageNumber.Main:
                    WJUtils.CallAction_Void(16, string.Empty);
                    break;
                case PageNumber.P001:
                case PageNumber.P002:
                case PageNumber.P003:
                case PageNumber.P005:
                case PageNumber.P004:
                case PageNumber.PhotoScene:
                case PageNumber.EatScene:
                case PageNumber.DanceScene:
                    GotoScene(PageNumber.Main.ToString());
                    break;
            }
        }
    }

    #region Child widget initialization
    protected void AutoInitTopAnchor()
    {
        // Picks the top or bottom screen anchor from mAdPos; the scene must contain the chosen UI
        // Root child with a UIAnchor.
        mAdsReferenceAnchor = GameObject.Find(mAdPos == Common.AdsPosition.Top ? "UI Root/Screen_Top" : "UI Root/Screen_Bottom").GetComponent<UIAnchor>();
    }

    protected void AutoInitEventMask()
    {
        if (mEventMask != null)
        {
            DestroyObject(mEventMask);
        }
        
        // The mask is rebuilt under UI Root each time and starts active, so input stays blocked
        // until OnIsLoadingCheck sees loading end.
        mEventMask = NGUITools.AddChild<UIPanel>(GameObject.Find("UI Root"));
        mEventMask.name = "Event Mask";
        mEventMask.depth = 999;
        mEventMask.gameObject.SetActive(true);
        
        var mask = NGUITools.AddChild<UIWidget>(mEventMask.gameObject);       
         BoxCollider box = mask.gameObject.AddComponent<BoxCollider>();
         box.size = new Vector3(9999, 9999);

    }

    protected virtual void AutoInitSnapShot()
    {
        if (mSnapshot != null)
        {
            DestroyObject(mSnapshot.gameObject);
        }

        var obj = GameObject.Find("UI Root");
        // The snapshot prefab comes from Resources; its close event leads to
        // OnNotifySnapshotClose, which subclasses may extend.
        GameObject go = NGUITools.AddChild(obj, Resources.Load("UI/Prefabs/Base/Snapshot") as GameObject);
        go.name = "Snapshot";
        mSnapshot = go.GetComponent<Snapshot>();
        mSnapshot.OnClickClose += OnSnapshotClickClose;
    }
    

	protected virtual void AutoInitSnapShotWatermark()
	{
		if (mSnapshotWaterMark != null)
		{
			DestroyObject(mSnapshotWaterMark.gameObject);
		}

		var obj = GameObject.Find("UI Root");
		string path = "UI/Prefabs/Base/SnapshotWaterMark";
		mSnapshotWaterMark = NGUITools.AddChild(obj, Resources.Load(path) as GameObject);
		mSnapshotWaterMark.name = "SnapshotWaterMark";
		
		mSnapshotWaterMark.SetActive(false);
	}

    #endregion
    
    /// <summary>
    /// Called when loading completed.
    /// </summary>
    protected void OnIsLoadingCheck()
    {
        // The first poll after loading ends does the work and cancels the repeat, so OnLoaded and
        // the proxies' OnNotifyLoaded fire only once.
        if (!LoadingScene.IsLoading)
        {
            //	Hide event mask after the scene butter smooth loading.
            if (mEventMask)
            {
                mEventMask.gameObject.SetActive(false);
            }

            //	Cancel the checking
            CancelInvoke("OnIsLoadingCheck");

            //	Notify derived
            OnLoaded();

            //	Notify proxy
            foreach (var item in mPBaseProxies)
            {
                item.Value.OnNotifyLoaded();
            }
        }
    }

    #region Ads
    protected void AdsUpdate()
    {
        // These are the three bottom anchors shifted for a bottom banner.
        string[] anchors = new string[]{ "Screen_Bottom", "Screen_BottomRight", "Screen_BottomLeft" };
        // A top banner moves the top anchors, mAdsReferenceAnchor among them.
        if (mAdPos == Common.AdsPosition.Top)
            anchors = new string[]{ "Screen_Top", "Screen_TopRight", "Screen_TopLeft" };
        // Repeated every 0.03s by OnCheckAdTimer until the anchor offset matches the banner state.
        Common.SetUIAnchorOffsetByAds(anchors);
    }

    protected void OnCheckAdTimer()
    {        
        // The reference anchor's vertical pixel offset shows how far the UI has already moved for
        // the banner.
        float y = mAdsReferenceAnchor.pixelOffset.y;

        bool moveOffset;

        if (mAdPos == Common.AdsPosition.Top)
        {
            moveOffset = (y > -Common.GetAdsRealSize().y + 1f && Common.IsAdsReallyVisible()) || (y < -1 && !Common.IsAdsReallyVisible());
        }
        else
        {
            // Bottom example with a 100px banner: visible at y=50 gives 50 < 99, so it keeps
            // moving; at y=99.5 it stops. Hidden at y=30 gives 30 > 1, so it moves back. The top
            // case mirrors this with negative offsets.
            moveOffset = (y < Common.GetAdsRealSize().y - 1f && Common.IsAdsReallyVisible()) || (y > 1 && !Common.IsAdsReallyVisible());
        }

        if (moveOffset)
        {
            // The guard keeps repeated timer ticks from stacking several AdsUpdate repeats.
            if (!IsInvoking("AdsUpdate"))
            {
                InvokeRepeating("AdsUpdate", 0.03f, 0.03f);
            }
        }
        else
        {
            if (IsInvoking("AdsUpdate"))
            {
                CancelInvoke("AdsUpdate");
            }
        }
    }
    #endregion

    #region Snapshot
    /// <summary>
    /// Called by the camera button.
    /// </summary>
    protected void OnClickTakePhoto()
    {     
        // Cancelling first turns several taps within 0.15s into a single capture; touch is blocked
        // at once, before the delayed capture.
        CancelInvoke("DoSnapshot");
        Invoke("DoSnapshot", 0.15f);
        SetSceneTouchEnable(false);
    }

    /// <summary>
    /// Called when the snapshot be closed.
    /// </summary>
    protected void OnSnapshotClickClose()
    {
        OnNotifySnapshotClose();
    }
    #endregion

    #region Notify Lose
    protected virtual void OnNotifyAddProxy()
    {
    }

    /// <summary>
    /// 在截图前被调用.
    /// </summary>
    protected virtual void OnNotifySnapshotBefore()
    {
        // Ads and the AdsMask object are hidden before the capture so they stay out of the image.
        HideAds();
		
		//	关掉屏幕上的广告区域
		var obj = WJUtils.FindGameObjectByNameInAllChildren(GameObject.Find("UI Root"), "AdsMask");
		if (obj != null)
		{
			obj.SetActive(false);
		}

        // Touch stays blocked until OnNotifySnapshotAfter re-enables it.
        SetSceneTouchEnable(false);        
    }

    /// <summary>
    /// 在截图后被调用.
    /// </summary>
    protected virtual void OnNotifySnapshotAfter()
    {
		//	打开屏幕上的广告区域
		var obj = WJUtils.FindGameObjectByNameInAllChildren(GameObject.Find("UI Root"), "AdsMask");
		if (obj != null)
		{
			obj.SetActive(true);
		}
		
		SetSceneTouchEnable(true);
    }

    /// <summary>
    /// Notify last snapshot can be clear.
    /// </summary>
    protected virtual void OnNotifySnapshotClose()
    {
        // The banner comes back on every page except P003 and P005, the same pages where ShowAds
        // shows none.
        WJUtils.ReleaseLastScreenshot();

        if (GetPageNum() != PageNumber.P003 && GetPageNum() != PageNumber.P005)
        {
            Common.ShowAdsLastPos();
        }

            Common.ShowChartBoost(true);
    }

    protected virtual void OnNotityPurchased()
	{
    }
	
	protected virtual void OnNotityStoreClose()
	{
		
	}

	protected virtual void OnNotityGetFree(string getFreeLockKey, int rewarded)
	{

    }
    #endregion

	public string QueryCurrentPage()
	{
		// Returns the enum name, the same string form that GotoScene expects as a scene name.
		return GetPageNum().ToString();
	}

    /// <summary>
    /// Creates the game menu.
    /// </summary>
    protected virtual void CreateGameMenu(string prefabName)
    {
        if (mGameMenu != null)
        {
            // The menu is replaced each time. The prefab must hold Goback and Photo buttons, whose
            // handlers are looked up by method name on this object, so a subclass must define
            // OnClickGoback.
            DestroyObject(mGameMenu);
        }
        mGameMenu = NGUITools.AddChild(GameObject.Find("UI Root/Screen_TopLeft"), Resources.Load(prefabName) as GameObject);
        mGameMenu.name = "GameMenu";
        mGameMenu.FindGameObjectByName("Goback").GetComponent<UIButton>().onClick.Add(new EventDelegate(this, "OnClickGoback"));
        mGameMenu.FindGameObjectByName("Photo").GetComponent<UIButton>().onClick.Add(new EventDelegate(this, "OnClickTakePhoto"));
    }

    protected virtual void CreatePopupMenu()
    {
        if (mPopupMenu != null)
        {
            DestroyObject(mPopupMenu);
        }
        mPopupMenu = NGUITools.AddChild(GameObject.Find("UI Root"), Resources.Load("UI/Base/Prefabs/PopupMenu") as GameObject);
        mPopupMenu.name = "PopupMenu";
        
        var comp = mPopupMenu.GetComponent<PopupMenu>();
        // The popup's photo event calls DoSnapshot directly, skipping the 0.15s delay and touch
        // block of OnClickTakePhoto.
        comp.OnClickTakePhoto += DoSnapshot;

        //  Remove the home button from the popup menu
        LBPopupMenu.Current.RemoveButton("but_home");
    }


    protected virtual void DoSnapshot()
    {
        //	在截图前被调用
        OnNotifySnapshotBefore();

        //	Play camera sound.
        WJSound2D.PlayEffectOneShot("Audio/camera", 1f);

        // The capture happens between the before and after hooks, so ads are hidden and touch is
        // blocked during the grab.
        captureTex = WJUtils.CaptureScreenWithWaterMark3D("[Multi-Language Textures]/appIcon", false);

        LBSnapshot.Current.ShowSnapshot(captureTex);

        //	在截图后被调用
        OnNotifySnapshotAfter();
        
        WJUtils.UmengEvent("useCamera");
    }


    protected void ShowAds()
    {
        // P003 and P005 get no banner and no ad timer; elsewhere OnCheckAdTimer polls every 0.25s
        // after a 0.1s start.
        if (GetPageNum() != PageNumber.P003 && GetPageNum() != PageNumber.P005)
        {
            Common.ShowAds(mAdPos);
            InvokeRepeating("OnCheckAdTimer", .100f, .250f);
        }
    }
    protected void HideAds()
    {
        WJUtils.HideAds();
    }

    //  Multi 触摸
    /// <summary>
    /// Opens the multi touch.
    /// </summary>
    protected void OpenTheMultiTouch()
    {   
        UICamera[] uic = GameObject.FindObjectsOfType<UICamera>();
        for (int i = 0; i < uic.Length; i++)
        {
            uic[i].allowMultiTouch = true;
        }
    }

    /// <summary>
    /// Closes the multi touch.
    /// </summary>
    protected void CloseTheMultiTouch()
    {
        UICamera[] uic = GameObject.FindObjectsOfType<UICamera>();
        for (int i = 0; i < uic.Length; i++)
        {
            uic[i].allowMultiTouch = false;
        }
    }

	/// <summary>
	/// 添加一个附属Proxy,//添加PBaseProxy的方式都需要
	/// </summary>
	/// <param name="name">Name.</param>
	protected void AddProxy<T>(string name) where T : PBaseProxy
	{
		// A name that is already registered is ignored, so the first proxy keeps it. The proxy is
		// parented to this page and gets its Host before it joins the dictionary.
		if (!mPBaseProxies.ContainsKey(name))
		{
			var comp = (new GameObject("_" + name + "_Proxy")).AddComponent<T>();
			comp.transform.parent = transform;
			comp.Host = this;
			mPBaseProxies.Add(name, comp);
		}
	}

	protected void RemoveProxy(string name)
	{
		if (mPBaseProxies.ContainsKey(name))
		{
			// Destroys the proxy's GameObject and then drops the key; unknown names are ignored.
			DestroyObject(mPBaseProxies[name].gameObject);
			mPBaseProxies.Remove(name);
		}
	}

	protected void ClearProxies()
	{
		foreach (var item in mPBaseProxies)
		{
			DestroyObject(item.Value.gameObject);
		}
		mPBaseProxies.Clear();
	}

    //摄像机移动
    public void MoveCamera(GameObject dest, float duration, TweenCallback callback = null, Ease ease = Ease.Linear)
    {
        // Kills any camera tweens still running, without completing them, so a new move replaces
        // the old one. Both tweens share the duration, and the callback rides on the rotation
        // tween.
        DOTween.Kill(Camera.main.transform, false);
        Camera.main.transform.DOMove(dest.transform.position, duration, false).SetEase(ease);
        Camera.main.transform.DORotateQuaternion(dest.transform.rotation, duration).SetEase(ease).OnComplete(callback);
    }

    public void GotoScene(string sceneName, string loadingSceneName = "LoadingScene")
    {
        HideAds();
        // Ads are hidden and touch is blocked while LoadingScene handles the switch, with 0.5f
        // passed as its third argument.
        LoadingScene.GotoScene(sceneName, loadingSceneName, 0.5f);
        SetSceneTouchEnable(false);
    }

    public void SetSceneTouchEnable(bool enable)
    {
        // The flag is inverted because the mask blocks input, so enabling touch hides it. It needs
        // mEventMask, which Awake creates.
        mEventMask.gameObject.SetActive(!enable);
    }
}
