/*
 * Runs a progress panel where the player watches reward videos until a required count is reached,
 * then claims a free unlock. Popup builds the panel and sets its template, and Start wires the
 * buttons and refreshes every second. Each video close event may add one to a view counter kept in
 * PlayerPrefs. OnRefreshUI shows one of three buttons from that counter and video readiness.
 * Claiming spends the required views, stores an unlock flag for the template key and raises
 * OnGetFreeCallback; IsUnlock reads that flag back for other panels.
 */
using DG.Tweening;
using UnityEngine;

public class GetFreePanel : PopupBoxBase
{
    private const string _get_free_key = "_getfreepanel_";
    protected UIButton mCloseBtn;
    protected UISprite mConnectSpr;
    protected UIButton mGetBtn;
    protected UIButton mWatch;
    protected UILabel mScheduleLab;
    protected UISprite mScheduleSpr;
    public VideoGetFreeTemplate Template;

    /// <summary>
    /// Static, so subscribers stay attached across panel instances; it fires after claiming, once
    /// the panel has begun hiding.
    /// </summary>
    public static event ED_Void OnGetFreeCallback;

    /// <summary>
    /// Template is assigned here, before Start runs in a later frame, because Start and OnRefreshUI
    /// read Template.Icon and Template.GetfreeTimes.
    /// </summary>
    public static void Popup(string lockKey)
    {
        GetFreePanel component = WJUtils.InstantiatePrefab("UI/GetFree/Prefabs/GetFreePanel", UnityEngine.GameObject.Find("UI Root"), true).AddComponent<GetFreePanel>();
        component.Template = VideoGetFreeTemplate.Tem(new object[] { lockKey });
        component.Show(0f, null, PopupBoxBase.PopupMode.ScaleOutback);
    }

    private void Start()
    {
        this.mCloseBtn = WJUtils.FindComponent<UIButton>(base.gameObject, "Close");
        EventDelegate item = new EventDelegate(this, "OnClickClose");
        this.mCloseBtn.onClick.Add(item);
        this.mConnectSpr = WJUtils.FindComponent<UISprite>(base.gameObject, "connecting");
        this.mGetBtn = WJUtils.FindComponent<UIButton>(base.gameObject, "get");
        EventDelegate getDelegate = new EventDelegate(this, "OnClickGet");
        this.mGetBtn.onClick.Add(getDelegate);
        this.mWatch = WJUtils.FindComponent<UIButton>(base.gameObject, "watch");
        EventDelegate watchDelegate = new EventDelegate(this, "OnClickWatch");
        this.mWatch.onClick.Add(watchDelegate);
        WJUtils.FindComponent<UILabel>(base.gameObject, "Label01").text = StringsTemplate.Tem(new object[] { "GetFreePanel_0" }).text;
        WJUtils.FindComponent<UILabel>(base.gameObject, "Label02").text = StringsTemplate.Tem(new object[] { "GetFreePanel_1" }).text;
        this.mScheduleLab = WJUtils.FindComponent<UILabel>(base.gameObject, "Times");
        this.mScheduleSpr = WJUtils.FindComponent<UISprite>(base.gameObject, "schedule");
        WJUtils.FindComponent<UISprite>(base.gameObject, "HeadIcon").spriteName = this.Template.Icon;
        this.OnRefreshUI();
        // Polls every second so the buttons follow the video becoming ready or unavailable;
        // OnClickWatch and OnClickGet stop this timer.
        base.InvokeRepeating("OnRefreshUI", 1f, 1f);
        // Removed again in OnDestroy; delegates built on the same target and method compare equal,
        // so the -= there matches this +=.
        WJUtils.OnGetFreeRewardVideoClose += new WJUtils.RewardVideoCallbackDelegate(this.OnNotityGetFree);
    }

    private void OnDestroy()
    {
        // PopupCount is lowered only when this panel counted itself as shown.
        if (this.mIsShowed)
        {
            PopupBoxBase.PopupCount--;
        }
        WJUtils.OnGetFreeRewardVideoClose -= new WJUtils.RewardVideoCallbackDelegate(this.OnNotityGetFree);
    }

    private void OnNotityGetFree(string getFreeLockKey, int rewarded)
    {
        // A view is counted only for this exact key and only when the helper reports it unlocked;
        // the rewarded argument is not read.
        if ("_getfreepanel_" == getFreeLockKey && WJUtils.IsGetFreeUnlocked(getFreeLockKey))
        {
            this.AddVideoTimes();
        }
        this.OnRefreshUI();
        // Restarts the polling that OnClickWatch stopped before the video played.
        base.CancelInvoke("OnRefreshUI");
        base.InvokeRepeating("OnRefreshUI", 1f, 1f);
    }

    private void OnRefreshUI()
    {
        // With 2 views of 3 needed, progress is 0.667 and the bar tweens there over 0.3 s; with a
        // GetfreeTimes of 0 the float division gives infinity or NaN rather than throwing.
        int times = this.GetVideoTimes();
        int getfreeTimes = this.Template.GetfreeTimes;
        float progress = ((float) times) / ((float) getfreeTimes);
        // Tweens are tagged with the sprite as id, so this kills the previous fill tween before
        // starting the next.
        DG.Tweening.DOTween.Kill(this.mScheduleSpr, false);
        DG.Tweening.DOTween.To(() => this.mScheduleSpr.fillAmount, delegate (float f) {
            this.mScheduleSpr.fillAmount = f;
        }, progress, 0.3f).SetId<DG.Tweening.Core.TweenerCore<float, float, DG.Tweening.Plugins.Options.FloatOptions>>(this.mScheduleSpr).SetEase<DG.Tweening.Core.TweenerCore<float, float, DG.Tweening.Plugins.Options.FloatOptions>>(DG.Tweening.Ease.Linear);
        // Only the label is clamped: 5 views of 3 show "3/3", while the fill target stays 1.67.
        times = Mathf.Min(times, getfreeTimes);
        this.mScheduleLab.text = times.ToString() + "/" + getfreeTimes.ToString();
        // Order of checks: enough views shows the claim button, else a ready video shows the watch
        // button, else the connecting sprite.
        if (times >= getfreeTimes)
        {
            this.SetActive(this.mConnectSpr.gameObject, false);
            this.SetActive(this.mWatch.gameObject, false);
            this.SetActive(this.mGetBtn.gameObject, true);
        }
        else if (WJUtils.IsGetFreeRewardVideoReady(false))
        {
            this.SetActive(this.mConnectSpr.gameObject, false);
            this.SetActive(this.mGetBtn.gameObject, false);
            this.SetActive(this.mWatch.gameObject, true);
        }
        else
        {
            this.SetActive(this.mWatch.gameObject, false);
            this.SetActive(this.mGetBtn.gameObject, false);
            this.SetActive(this.mConnectSpr.gameObject, true);
        }
    }

    private void SetActive(GameObject go, bool enable)
    {
        if (go.activeSelf != enable)
        {
            go.SetActive(enable);
        }
    }

    private void OnClickClose()
    {
        base.Hide(null, true);
    }

    private void OnClickWatch()
    {
        base.CancelInvoke("OnRefreshUI");
        WJUtils.PlayGetFreeRewardVideo("_getfreepanel_", true);
    }

    private void OnClickGet()
    {
        this.GetUnlock();
        base.CancelInvoke("OnRefreshUI");
        this.OnClickClose();
        if (OnGetFreeCallback != null)
        {
            OnGetFreeCallback();
        }
    }

    /// <summary>
    /// One counter shared by every lock key, so views carry over between panels.
    /// </summary>
    private int GetVideoTimes()
    {
        return PlayerPrefs.GetInt("GETFREE_VIDEO_TIMES", 0);
    }

    private void AddVideoTimes()
    {
        PlayerPrefs.SetInt("GETFREE_VIDEO_TIMES", this.GetVideoTimes() + 1);
        PlayerPrefs.Save();
    }

    private void GetUnlock()
    {
        // Spends only the required views: 5 stored with 3 needed leaves 2; Mathf.Max keeps the
        // result at 0 or above.
        PlayerPrefs.SetInt("GETFREE_VIDEO_TIMES", Mathf.Max(0, this.GetVideoTimes() - this.Template.GetfreeTimes));
        PlayerPrefs.SetInt("VIDEO_" + this.Template.key + "_GetFree", 1);
        PlayerPrefs.Save();
    }

    public static bool IsUnlock(string key)
    {
        // Both must hold, so a stored flag reads as locked while the video feature is disabled.
        return (Common.IsEnableVideoGetFree() && (PlayerPrefs.GetInt("VIDEO_" + key + "_GetFree", 0) == 1));
    }
}
