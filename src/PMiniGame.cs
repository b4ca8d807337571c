/*
 * Mini-game layer over PBase. Each page adds the go-back/photo menu, counts entries and plays
 * page-specific music on start and an entry voice once loaded. Finishing, going back and pressing
 * next all change scene through GotoScene and then call OnExit. A snapshot can be saved once per
 * viewing into one of eight rotating persistent slots.
 */
using UnityEngine;
using DG.Tweening;

public abstract class PMiniGame : PBase {

    /// <summary>
    /// Static and never reset here, so it counts every mini-game page Awake since the app started.
    /// </summary>
    public static int sGameEnterTimes = 0;// 关卡进入次数

	protected bool mIsNeedShowGemGift = false; //该游戏是否需要显示结算画面 

    protected GameObject nextButton;
    /// <summary>
    /// Photo slot after the last save, or -1 when nothing has been saved since the snapshot view
    /// opened.
    /// </summary>
    protected int lastIndex = -1;

	protected override void SuperAwake()
    {
        base.SuperAwake();

        //  Init left bottom button
        AutoInitLeftTopButton();

        // Counted after base setup and the menu are created.
        sGameEnterTimes++;
    }

    protected override void SuperStart()
    {
        base.SuperStart();
        PlayBackgroundMusic();
		RemoveTakephoto ();
    }

    protected override void OnLoaded()
    {
        base.OnLoaded();

        PlayEnterVoice();
		// Stores the page's enum value as an int.
		GameProgressData.SceneIndex = (int)GetPageNum();
    }

    protected virtual void OnExit()
    {
        WJSound2D.StopAllEffect ();
    }

    protected override void SuperDestroy()
    {
        base.SuperDestroy();
    }

    protected void PlayBackgroundMusic()
    {
        var pageNum = GetPageNum();      
        switch (pageNum)
        {
            case PageNumber.Main:
			    WJSound2D.PlayBackgroundMusic("Audio/" + SoundTemplate.Tem("BGM:Homepage").Name, 1f);
                break;
            case PageNumber.P001:
                WJSound2D.PlayBackgroundMusic("Audio/" + SoundTemplate.Tem("BGM:001").Name, 1f);
                break;
            case PageNumber.P002:
			    WJSound2D.PlayBackgroundMusic("Audio/" + SoundTemplate.Tem("BGM:001").Name, 1f);
                break;
            case PageNumber.P003:
                WJSound2D.PlayBackgroundMusic("Audio/" + SoundTemplate.Tem("BGM:001").Name, 1f);
                break;
            case PageNumber.P004:
                WJSound2D.PlayBackgroundMusic("Audio/" + SoundTemplate.Tem("BGM:005").Name, 1f);
                break;
            case PageNumber.P005:
                WJSound2D.PlayBackgroundMusic("Audio/" + SoundTemplate.Tem("BGM:005").Name, 1f);
                break;
            case PageNumber.EatScene:
			    WJSound2D.PlayBackgroundMusic("Audio/" + SoundTemplate.Tem("BGM:004").Name, 1f);
                break;
            case PageNumber.DanceScene:
                // DanceScene starts its music only when CurrentVideoIndex is -1; otherwise, as
                // with pages not listed, the current music is left unchanged.
                if (GameProgressData.CurrentVideoIndex == -1)
                {
			        WJSound2D.PlayBackgroundMusic("Audio/" + SoundTemplate.Tem("BGM:002").Name, 1f);                 
                }            
                break;
            case PageNumber.PhotoScene:
			    WJSound2D.PlayBackgroundMusic("Audio/" + SoundTemplate.Tem("BGM:003").Name, 1f);
                break;
        }
    }

    protected void PlayEnterVoice()
    {
        var pageNum = GetPageNum();
        switch (pageNum)
        {
            case PageNumber.P001:
            case PageNumber.P002:
            case PageNumber.PhotoScene:
				case PageNumber.Main:
                // The sound key is built from the enum name, so P001 plays "Enter:P001".
                Common.PlaySoundEffect("Enter:" + pageNum.ToString());
                break;
            case PageNumber.P003:
                if (GameProgressData.CurrentVideoIndex == -1)
                {
                    Common.PlaySoundEffect("Enter:" + pageNum.ToString());
                }            
                break;
        }
    }

    /// <summary>
    /// 完成该关卡(根据需求,可以缓冲一定的时间,也可以立即调用,建议立即调用;但缓冲一定时间,弹出提示的方式比较温柔.建议时间在1.0f左右)
    /// </summary>
    /// <param name="delay">Delay.</param>
    /// <param name="expRewards">Exp rewards.</param>
    /// <param name="gemRewards">Gem rewards.</param>
    public virtual void CompleteGame(float delay = 0, int expRewards = 0, int gemRewards = 0,bool needShowGift = false)
    {
        mIsNeedShowGemGift = needShowGift;

        // Delays under 0.001 run immediately. A longer delay uses a named Invoke, so a second call
        // before it fires schedules another run.
        if (delay >= 0.001f)
        {
            Invoke("OnExcCompleteGame", delay);
        }
        else
        {
            OnExcCompleteGame();
        }
    }

    protected virtual void OnExcCompleteGame()
    {
		if (mIsNeedShowGemGift == true)
		{
		}
		else
		{
			// The scene change is requested before OnExit stops the sound effects.
			GotoScene(PageNumber.P001.ToString());
			OnExit();
		}
    }

    protected virtual void AutoInitLeftTopButton()
    {       
        CreateGameMenu("UI/Base/Prefabs/MiniGameGoback");
    }

    protected void AutoInitRightTopButton()
    {        
        var obj = GameObject.Find("UI Root");
        // UI Root must contain NextSceneBtn with a UIButton, a KeepSideWidget and a BoxCollider,
        // which ShowNextButton and HideNextButton also use.
        nextButton = WJUtils.FindGameObjectByNameInAllChildren(obj, "NextSceneBtn"); 
        nextButton.GetComponent<UIButton>().onClick.Add(new EventDelegate(this, "OnClickNextBtn"));
    }

    protected override void AutoInitSnapShot()
    {
        base.AutoInitSnapShot();
        // Adds a save handler next to the close handler set by the base.
        mSnapshot.OnClickSave += OnSnapshotClickSave;
    }

    /// <summary>
    /// Raises the button next event.
    /// </summary>
    protected virtual void OnClickNextBtn()
    {
		if (Singleton<GameProgressData>.Instance.GetRewardHeart() >= 3)
		{
			GotoScene(PageNumber.Main.ToString());
		}
		else
		{
		    // Moves to the page whose enum value is one above the current one, so the PageNumber
		    // order defines the sequence.
		    PageNumber nextPage = (PageNumber)((int)GetPageNum() + 1);
            GotoScene(nextPage.ToString());
		}

        OnExit();
    }

    public void ShowNextButton(KeepSideWidget.EventKeepSideWidget call = null, float delay = 0)
    {
        var comp = nextButton.GetComponent<KeepSideWidget>();
        // The collider is resized to the widget before sliding in; HideNextButton zeroes it so the
        // button can't be tapped while it slides out.
        NGUITools.UpdateWidgetCollider(nextButton.GetComponent<BoxCollider>(), true);
        comp.MoveIn(0.3f, Ease.InOutSine, call, delay);
    }

    public void HideNextButton(KeepSideWidget.EventKeepSideWidget call = null, float delay = 0)
    {
        var comp = nextButton.GetComponent<KeepSideWidget>();
        nextButton.GetComponent<BoxCollider>().size = Vector3.zero;
        comp.MoveOut(0.3f, Ease.InOutSine, call, delay);
    }


	protected void OnSnapshotClickSave()
	{
		int curIndex = GameProgressData.PhotoIndex;

		// Allows one save per viewing. Example: PhotoIndex 7 saves slot 7, then becomes 0 with
		// lastIndex 0, so a second tap sees 0 == 0 and skips.
		if(lastIndex != curIndex)
		{
			string sName = Singleton<GameProgressData>.Instance.PhotoName + curIndex;
			
			if (GameUtils.SaveTextureToPersistent(captureTex, sName))
			{
				Debug.Log("Saved Successfully:" + Application.persistentDataPath);
			}

            curIndex++;
            // Wraps at 8, so new photos overwrite the oldest of eight files.
            curIndex %= 8;
            GameProgressData.PhotoIndex = curIndex;
            
			lastIndex = curIndex;
		}
	}

	protected override void OnNotifySnapshotClose ()
	{
		base.OnNotifySnapshotClose ();
		// Resetting to -1 lets the next snapshot be saved.
		lastIndex = -1;
	}

	//  返回
	protected virtual void OnClickGoback()
	{
		GotoScene(PageNumber.Main.ToString());
		OnExit();
	}

    protected void RemoveTakephoto()
    {
    }
}
