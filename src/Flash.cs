/*
 * Runs a timed effect on a target object. Update counts time, and once flashTime passes it either
 * shows a Spine skeleton and plays its animation (Visible) or fades a UISprite in and out once
 * (Flash). Infinite mode instead starts an endless sprite fade loop in Start. After each show the
 * timer is frozen and then counts again from zero. Start also subscribes to "Reset"+name and
 * "Stop"+name events, which restart the timer or halt it and fade the target's children out.
 */
using UnityEngine;
using System.Linq;
using System;
using Spine.Unity;
using DG.Tweening;
public class Flash : MonoBehaviour {
    
	public GameObject target;

    public FlashMode mode = FlashMode.Visible;
	public float showTime = 2;
	public float flashTime = 6.0f;
	
    [Space(5)]
    public float currentTime;
    private float subTime;

    [Space(5)]
    public string playName = "animation";
	SkeletonAnimation entity;

    
    [Space(5)]
    public float fadeTime = 1f;
    public float fadeDelay = 0.5f;
    UISprite spr;

	/// <summary>
	/// Cleared by the Stop event and never set again here, so Update stops doing anything after
	/// that.
	/// </summary>
	bool tipRun = true;
    /// <summary>
    /// False while a show is in progress, so the timer holds still until the show's action callback
    /// sets it back.
    /// </summary>
    bool keepRun = true;

    protected virtual void Start()
    {
		if (!target) {
			Debug.LogError("No Target");
		}

		entity = target.GetComponent<SkeletonAnimation> ();
		spr = target.GetComponent<UISprite>();
		switch(mode)
		{
		case FlashMode.Visible:
			if (entity) {
				entity.skeleton.a = 0;
			}else{
				Debug.LogWarning("NO Entity");
			}
			break;

        case FlashMode.Infinite:
            if (spr) {
                spr.alpha = 0f;
            }
            // With repeat set, each fade-out calls Light(true) again, so the sprite keeps pulsing
            // with no end set here.
            Light(true, fadeTime, fadeDelay, true);
            break;
        case FlashMode.Flash:
            if (spr) {
                spr.alpha = 0f;
            }
            break;
		}

        // subscribe event
        GameUtils.Instance.addEvent("Reset" + target.name, () =>
        {
            currentTime = 0;
        });

        // subscribe event
        GameUtils.Instance.addEvent("Stop" + target.name, () =>
        {
            tipRun = false;

            WJNGUITools.FadeOutChildren(target, fadeTime, true, true);
        });

    }
	protected virtual  void Update() {
		if(tipRun)
		{
			// Infinite mode has no case here, so in that mode the timer only counts.
			if(currentTime >= flashTime)
			{		
				switch(mode)
				{
				case FlashMode.Visible:
					VisibleCase();
					break;

				case FlashMode.Flash:
                        // LightCase resets currentTime (held for showTime), so one fade starts each
                        // time the timer passes flashTime.
                        LightCase(false);
                        break;
				}
			}

            if (keepRun)
            {
			    currentTime += Time.deltaTime; 
            }
		}
	}

    private void LightCase(bool infinite) {


        Light(true, fadeTime, fadeDelay);

        keepRun = false; //  time freeze
        // Example with the defaults (flashTime 6, fadeTime 1, fadeDelay 0.5): fade in, hold, fade
        // out and hold take 1 + 0.5 + 1 + 0.5 = 3 s in all. Meanwhile the timer restarts from 0
        // and must reach 6 again before the next fade.
        currentTime = 0;

        Action call = Action.runAction(gameObject, null, showTime);
        call.overCall += () =>
        {
            keepRun = true;
        };


	}

	private void VisibleCase() {
		
		if (entity) {
			// Alpha 1 reveals the skeleton that Start hid with alpha 0; the animation loops on
			// track 0 until overCall hides it again.
			entity.skeleton.a = 1;
			entity.state.SetAnimation(0, playName, true);
		}

		keepRun = false; //  time freeze
		currentTime = 0;
		
		Action call = Action.runAction (gameObject, null, showTime);
		call.overCall += () =>
		{
			keepRun = true;
			if (entity) {
				entity.skeleton.a = 0;
			}
		};
	}

    /// <summary>
    /// Builds one DOTween sequence per half cycle: spr.alpha is tweened linearly to 1 (show) or 0
    /// (hide) over time seconds, then the sequence waits delay and runs a callback. A show always
    /// chains a hide, and a hide chains a new show only when repeat is set. call is not passed on
    /// to the chained step, so it fires once, after the half it was given. The method does nothing
    /// when the target has no UISprite.
    /// </summary>
    void Light(bool show, float time = 0.5f, float delay = 0.0f, bool repeat = false, Holoville.HOTween.Core.TweenDelegate.TweenCallback call = null) {

		
        if (spr)
        {
            Sequence seq = DOTween.Sequence();
            Tween t = null;
            if (show)
            {
                t = DOTween.To(() => spr.alpha, (alpha) =>
                {
                    spr.alpha = alpha;
                }, 1.0f, time).SetEase(Ease.Linear);
                seq.Append(t).AppendInterval(delay).AppendCallback(() =>
                {
                    Light(false, time, delay, repeat);

                    if (call != null)
                        call();
                });
            }
            else
            {
                t = DOTween.To(() => spr.alpha, (alpha) =>
                {
                    spr.alpha = alpha;
                }, 0.0f, time).SetEase(Ease.Linear);
                seq.Append(t).AppendInterval(delay).AppendCallback( () => {
                    if (repeat)
                        Light(true, time, delay, repeat);

                    if (call != null)
                        call();
                });
            }
        }
	}
	
	public enum FlashMode
	{
		Flash,
		Visible,
		Infinite,
	}
}
