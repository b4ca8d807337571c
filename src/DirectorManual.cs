/*
 * Records a dance while the player performs it, in manual mode. startDance stores the chosen move
 * order, then uses two timed steps to place the dancers, replace materials, start the music and
 * play the camera move. Each playParticle call appends the effect name and the current schedule
 * time to the saved list. A screenshot is taken partway through. saveData then writes the XML, the
 * dress, a photo flag and the screenshot for the current video slot, and advances the slot.
 * DoFirework moves both dancers to the watch point and switches to the firework camera.
 */
using UnityEngine;

/// <summary>
/// 主控制器：手动模式
/// </summary>
public class DirectorManual : DirectorBase
{
    /// <summary>
    /// 玩法2:所有舞者一直被镜头跟拍
    /// 手动为角色执行动作
    /// 需求:替换色阶,拍照
    /// </summary>
    public ShaderEffect replace;
    /// <summary>
    /// Set by PrincessCompleteDance at the middle of the order list. saveData writes it out, so it
    /// stays unset if saving happens before that point.
    /// </summary>
    Texture2D captureTex;

    protected SceneManual sceneManual;

    protected override void Start()
    {
        base.Start();

        GameUtils.ASSERT(replace != null, "replace null", true);
        sceneManual = GameObject.Find("PBase/SceneManual").GetComponent<SceneManual>();
    }

    public override void dance(int index, bool reset = true)
    {
        AnimationClip clip = GetClip(index);
        if (!clip) return;

        // With reset, both dancers preview the move with rim lighting on. DesignCall then turns
        // the rim off and plays clip -4. Without reset, the recorded sequence goes on through
        // PrincessCompleteDance.
        if (reset)
        {
            replace.RegulateRim(true);
            princess.characterAnimation.PlayAnimation("Dance", index, new CustomAnimator.AnimatorCallBack(DesignCall));
            prince.characterAnimation.PlayAnimation("Dance", index, new CustomAnimator.AnimatorCallBack(DesignCall));
        }
        else
        {
            Debug.Log(princessDanceIndex + " " + clip);
            princess.characterAnimation.PlayAnimation("Dance", index, new CustomAnimator.AnimatorCallBack(PrincessCompleteDance));
            prince.characterAnimation.PlayAnimation("Dance", index);
            // princessDanceIndex also picks which bar item's slider lights up, so it must be
            // within barItemList.
            sceneManual.barItemList[princessDanceIndex].GetComponentInChildren<RadioSlider>().doAnimation(); //通知遥感按钮开始高亮
        }
    }

    public override void startDance(System.Collections.Generic.List<int> order, int video)
    {
        //保存测试
        roleXML.savedType.orderList = order;

        followCamera.DoAnimationTarget("TurnToPrince");

        //进入C--->先播完动画才能播放音乐
        TurnToNormal();

        Common.StopSoundEffect("BGM:002");

        // The two delays set the order of setup. At 0.5 s the dancers are placed and materials
        // replaced, and at 1.0 s the music and the DanceStart camera move begin.
        Schedule.scheduleOnce(this.gameObject, delegate(float time)
        {
            princess.SetPosition(getTarget("PrincessOrigin"));
            prince.SetPosition(getTarget("PrincePos"));

            replace.ReplaceAllMaterial();

            replace.timeEffect = false;
            return;
        },
        0.5f);

        Schedule.scheduleOnce(this.gameObject, delegate(float time)
        {
            WJSound2D.PlayBackgroundMusic("Audio/" + SoundTemplate.Tem("BGM:003").Name);

            followCamera.DoAnimation("DanceStart", delegate
            {
                prince.characterAnimation.PlayAnimation("Dance", -2, new CustomAnimator.AnimatorCallBack(TurnToPrincess));
            });
            return;
        }
        , 1.0f);
    }

    public override void playParticle(string name)
    {
        // The time stored with each effect is schedule.time at the moment it plays. DirectorAuto
        // later matches against this time to replay the effect.
        base.playParticle(name);
        //保存测试
        roleXML.savedType.typeList.Add(new SavedType.InnerType(schedule.time, name));
    }
    //保存文件
    public void saveData()
    {
        //保存舞蹈动作
        int index = GameProgressData.VideoIndex;
        string xmlName = GameProgressData.VideoName + index;
        string dressName = GameProgressData.DressName + index;

        roleXML.SaveXML(xmlName);
        princess.SaveDress(dressName);

        //留下显示的印记
        PlayerPrefs.SetInt(GameProgressData.PhotoData + index, 1);
      
        //保存截图
        index++;//下一个幸运儿
        // Slots cycle from 0 to 3. After saving slot 3, index becomes 4 and wraps to 0.
        index %= 4;

        GameProgressData.VideoIndex = index;

        // The screenshot is saved under xmlName, which still names the slot just written, not the
        // advanced index.
        if (GameUtils.SaveTextureToPersistent(captureTex, xmlName))
        {
            Debug.Log("Saved Successfully:" + Application.persistentDataPath);
        }

        Debug.Log("currentStored index : " + (index - 1) + "next will be" + index);
    }

    /// <summary>
    /// Returns 0 when the index has no clip.
    /// </summary>
    public float getAnimationDuration(int index)
    {
        AnimationClip clip = GetClip(index);
        if (clip) return clip.length;

        return 0;
    }

    public void DoFirework()
    {
        princess.target = getTarget("PrincessWatch");
        prince.target = getTarget("PrincessWatch");
        PlayCameraAni("Black");

        // At 1.2 s the dancers are moved to the watch point and play clip 10. At 1.5 s the camera
        // switches to FireworkCamera and the next button appears.
        Schedule.scheduleOnce(this.gameObject, delegate(float time)
        {
            
            princess.SetPosition(getTarget("PrincessWatch"));
            prince.SetPosition(getTarget("PrincessWatch"));


            prince.characterAnimation.PlayAnimation("Dance", 10);
            princess.characterAnimation.PlayAnimation("Dance", 10);
            return;
        }
       , 1.2f);

        Schedule.scheduleOnce(this.gameObject, delegate(float time)
        {
            // followCamera is passed by ref, so Switch can point it at the firework camera for
            // later calls.
            switchCamera.Switch<AnimationCamera>(followCamera.gameObject, "FireworkCamera", ref followCamera);

            PlayCameraAni("Light");
            PrefabSingleton<GameUtils>.Instance.invokEvent("showNextButton");
            return;
        }
       , 1.5f);
    }

    protected override void PrincessCompleteDance(CustomAnimator ani)
    {
        if (videoIndex == -1)
        {
            // The capture happens only while recording, that is when videoIndex is -1. With
            // integer division, an order of 9 moves gives 4, so the screen is captured when the
            // princess finishes move index 4.
            if (princessDanceIndex == (roleXML.savedType.orderList.Count / 2))
            {
                //拍摄截屏
                captureTex = WJUtils.CaptureScreen(Camera.main);
            }
        }

        base.PrincessCompleteDance(ani);
    }

    void DesignCall(CustomAnimator ani)
    {
        replace.RegulateRim(false);
        ani.PlayAnimation("Dance", -4);
    }
}
