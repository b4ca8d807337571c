/*
 * Sets up the dance mini-game scene. On start it schedules an opening sound, builds the snapshot
 * panel and turns on either the auto or the manual mode object, based on
 * GameProgressData.CurrentVideoIndex. On load it charges hearts or clears them, depending on
 * whether the date is purchased. Leaving the page resets the index to -1. DoSnapshot and
 * OnNotifySnapshotClose pair up around the snapshot panel: time is frozen while it shows and
 * restored when it closes.
 */
using UnityEngine;

public class DanceScene : PMiniGame
{
    public SceneAuto autoMode;
    public SceneManual manualMode;
    public bool debugMode = false;

    protected override void SuperStart()
    {
        Invoke("BeginSound", 3.0f);
        base.SuperStart();

        AutoInitSnapShot();

        GameUtils.ASSERT(autoMode != null, "autoMode null");
        GameUtils.ASSERT(manualMode != null, "manualMode null");


        // Debug mode reverses the normal rule. A set index opens manual mode, and -1 is changed to
        // 0 before auto mode starts.
        if(debugMode)
        {
            if(GameProgressData.CurrentVideoIndex != -1)
            {
                manualMode.gameObject.SetActive(true);
            }
            else
            {
                GameProgressData.CurrentVideoIndex = 0;
                autoMode.gameObject.SetActive(true);
            }
        }
        else
        {
            // In a normal run, -1 opens manual mode and any other index opens auto mode.
            if (GameProgressData.CurrentVideoIndex == -1)
            {
                manualMode.gameObject.SetActive(true);
            }
            else
            {
                autoMode.gameObject.SetActive(true);
            }
        }
    }

    protected void BeginSound()
    {
        Common.PlaySoundEffect("P006:001");
    }

    protected override void OnLoaded()
    {
        base.OnLoaded();

        // Unpurchased players pay 3 collected hearts each time. With fewer, for example 2, nothing
        // is taken and the heart info dialog is shown instead.
        if (!Common.IsDatePurchased())
        {
            if (Singleton<GameProgressData>.Instance.GetCollectHeart() >= 3)
            {
                Singleton<GameProgressData>.Instance.ChangeCollectHeart(-3);
            }
            else
            {
                HeartInfoDialog.ShowDialog(this);
            }
            
        }
        else //购买了
        {
            // Once purchased, both the reward and collect heart counts are set to zero.
            Singleton<GameProgressData>.Instance.SaveRewardHeart(0);
            Singleton<GameProgressData>.Instance.SaveCollectHeart(0);
        }
    }

    protected override PageNumber GetPageNum()
    {
        return PageNumber.DanceScene;
    }

    protected override void OnClickGoback()
    {
        base.OnClickGoback();
        // Setting -1 after leaving means the next normal start opens manual mode.
        GameProgressData.CurrentVideoIndex = -1;
    }

    protected virtual void DoSnapshot()
    {
        OnNotifySnapshotBefore();
        WJSound2D.PlayEffectOneShot("Audio/camera", 1);
        captureTex = WJUtils.CaptureScreenWithWaterMark3D("[Multi-Language Textures]/appIcon", false);
        LBSnapshot.Current.ShowSnapshot(captureTex);
        OnNotifySnapshotAfter();
        WJUtils.UmengEvent("useCamera");
        // Time is frozen one second after the capture while the panel is shown; OnNotifySnapshotClose
        // cancels a freeze still pending and restores timeScale to 1.
        Invoke("TimeDel",1.0f);
    }
    public void TimeDel()
    {
        Time.timeScale = 0;
    }

    protected virtual void OnNotifySnapshotClose()
    {
        CancelInvoke("TimeDel");
        Time.timeScale = 1;
        WJUtils.ReleaseLastScreenshot();
        // Ads at the last position are skipped only for P003 and P005. Here GetPageNum returns
        // DanceScene, so ads are shown.
        if(GetPageNum()!=PageNumber.P003 && GetPageNum()!=PageNumber.P005)
            Common.ShowAdsLastPos();
        Common.ShowChartBoost(true,false);
    }

    protected virtual void AutoInitSnapShot()
    {
        // Any earlier panel is destroyed first, so only one Snapshot child exists under UI Root.
        if (mSnapshot != null)
        {
            Destroy(mSnapshot.gameObject);
        }

        GameObject go = NGUITools.AddChild(GameObject.Find("UI Root"), Resources.Load("UI/Prefabs/Base/Snapshot") as GameObject);
        go.name = "Snapshot";
        mSnapshot = go.GetComponent<Snapshot>();

        mSnapshot.OnClickClose += OnNotifySnapshotClose;
    }
}
