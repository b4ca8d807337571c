/*
 * Intro CG scene. On awake it records that the CG has been shown, hooks up a hidden Skip button,
 * sizes the TV model and leaves a touch cover inactive. Once the page's resources are loaded, the
 * movie and music start and the cover turns on. Each tap on the cover fades Skip in or out, and
 * either a Skip click or the movie's end leads to the Main page through LoadingScene.
 */
using UnityEngine;
using HOTween = Holoville.HOTween.HOTween;

public class TitleCgScene : PBase {
	// CG 
	protected MMT.MobileMovieTexture mMovie;
	// 跳过按钮
	protected DragObject mSkip;
	// 覆盖UI视频的层，点击一次出现跳过按钮
	protected DragObject mEventCover;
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
		
		// 初始化 EventCover
		this.InitEventCover();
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

		this.mEventCover.gameObject.SetActive(true);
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
		// Width is twice the screen's aspect ratio and height is a fixed 0.6 of the width, e.g.
		// 1920x1080 gives 3.56 by 2.13.
		float scaleX = (float)Screen.width / (float)Screen.height * 2;
		scaleY = 0.6f;
		
		this.mTVbox = GameObject.Find("TV");
		this.mTVbox.transform.localPosition = Vector3.zero;
		this.mTVbox.transform.localScale = new Vector3(scaleX, scaleX * scaleY, 1);
	}
	
	// 初始化EventCover
	protected void InitEventCover() {
		this.mEventCover = GameObject.Find("EventCover").GetComponent<DragObject>();
		if(PlayerPrefs.GetInt("CG_Showed", 0) == 1) {
			this.mEventCover.OnTouchBegin += delegate(DragObject sender) {
				if(this.mIsShowSkip == true) {// 若已经显示隐藏之，反之亦然
					this.HideSkip();
				} else {
					this.ShowSkip();
				}
				
				sender.RemoveEventFocus();
				return false;
			};
		}
		this.mEventCover.gameObject.SetActive(false);
	}
	
	// 显示「跳过」
	protected void ShowSkip() {
		this.mIsShowSkip = true;
		UISprite sprite = this.mSkip.GetComponent<UISprite>();
		// Killing the running fade first stops a quick second tap from leaving two alpha tweens
		// fighting over the sprite.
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
		// A null sender marks the call from OnMovieFinish, which plays no button sound.
		if(sender != null) {
			Common.PlaySoundEffect("Common:button");
		}

		HideSkip();
		// Disabling Skip is what tells OnMovieFinish that the scene change has already been asked
		// for.
		this.mSkip.enabled = false;
		
		GotoScene(PageNumber.Main.ToString(), "LoadingScene");
		
		if (mEventCover)
			Destroy(this.mEventCover.gameObject);
		this.mEventCover = null;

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
