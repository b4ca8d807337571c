/*
 * Replays a recorded dance in auto mode. startDance loads the saved step list and dress for the
 * given video index, places both dancers and plays the opening camera move, followed by the
 * prince's lead-in clip. autoDance hooks the schedule's step callback, so each saved particle
 * effect fires when the schedule time matches its recorded time. pauseDance freezes or resumes the
 * dancers, the camera animations and the particle systems together.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 主控制器：自动模式
/// </summary>
public class DirectorAuto : DirectorBase
{
    protected override void Start()
    {
        base.Start();
    }

    public override void autoDance()
    {
        base.autoDance();
        // Every step scans the whole saved list. Times are compared with GameUtils.floatEquals,
        // and setting the danced flag stops the same item from matching again on a later step.
        schedule.step += delegate(float time)
        {
            foreach (SavedType.InnerType item in roleXML.savedType.typeList)
            {
                if (GameUtils.floatEquals(item.time, time) && !item.danced)
                {
                    item.danced = true;
                    Debug.Log("auto mode" + item.location + " " + time);
                    playParticle(item.location);
                }
            }
            return;
        };
        PrefabSingleton<GameUtils>.Instance.invokEvent("ShowPause");
    }

    public override void dance(int index, bool reset = true)
    {
        Debug.Log(princessDanceIndex + " " + GetClip(index));
        // Only the princess gets the completion callback, so PrincessCompleteDance drives the
        // sequence. The prince just plays the same clip index.
        princess.characterAnimation.PlayAnimation("Dance", index, new CustomAnimator.AnimatorCallBack(PrincessCompleteDance));
        prince.characterAnimation.PlayAnimation("Dance", index);
    }

    public override void startDance(List<int> order, int video)
    {
        videoIndex = video;
        string xmlName = GameProgressData.VideoName + videoIndex;
        string dressName = GameProgressData.DressName + videoIndex;
        SavedType saved = roleXML.LoadXML(xmlName);
        // If no XML loads, the current savedType and dress stay as they are and the dance still
        // starts.
        if (saved == null)
        {
            Debug.LogError("No XML files");
        }
        else
        {
            roleXML.savedType = saved;
            princess.LoadDress(dressName);
        }

        WJSound2D.PlayBackgroundMusic("Audio/" + SoundTemplate.Tem("BGM:003").Name);

        TurnToNormal();
        princess.SetPosition(getTarget("PrincessOrigin"));
        prince.SetPosition(getTarget("PrincePos"));
        // The prince's -2 clip starts only after the DanceStart camera animation ends, and its own
        // end calls TurnToPrincess.
        followCamera.DoAnimation("DanceStart", delegate
              {
                  prince.characterAnimation.PlayAnimation("Dance", -2, new CustomAnimator.AnimatorCallBack(TurnToPrincess));
              });
    }

    public void pauseDance(bool pause)
    {

        // The schedule is null-checked because it may not exist before autoDance has run.
        if (schedule)
        {
            schedule.pause = pause;
        }

        if (pause)
        {
            princess.characterAnimation.PauseAnimation();
            prince.characterAnimation.PauseAnimation();
            Action.pauseAllAction(followCamera.gameObject);
            CustomAnimator ca = GetCameraCtrl();
            if (ca)
            {
                ca.PauseAnimation();
            }


            foreach (var item in particleList)
            {
                item.Pause();
            }

        }
        else
        {
            princess.characterAnimation.ResumeAnimation();
            prince.characterAnimation.ResumeAnimation();

            CustomAnimator ca = GetCameraCtrl();
            if (ca)
            {
                ca.ResumeAnimation();
            }
            Action.resumeAllAction(followCamera.gameObject);
            // On resume all particles are stopped first. Then only those whose CustomMark is open
            // play again, so closed effects stay off.
            StopParticle();

            foreach (var item in particleList)
            {
                CustomMark mark = item.GetComponent<CustomMark>();
                if (mark && mark.open)
                {
                    item.Play();
                }

                if (!mark)
                {
                    Debug.LogWarning("Do You Forget Add CustomMark?");
                }
            }
        }
    }
}
