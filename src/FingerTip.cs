/*
 * Shows a looping hint finger on this object's SkeletonAnimation while EnableTip is on. Update
 * counts time up, and the finger stays hidden, then is shown, then is hidden again as the count
 * restarts. Setting EnableTip restarts the count, and turning it off hides the finger at once.
 */
using UnityEngine;

public class FingerTip : MonoBehaviour
{
	private bool tipRun = false;
    private SkeletonAnimation mTipFinger;

    private float currentTime;
    public float intervalTime = 6;						//手指出现的时间间隔
	public float durationTime = 6;

	public bool EnableTip
	{
		get
		{
			return tipRun;
		}
		
		set
		{
			currentTime = 0;
			tipRun = value;
            if (!value)
            {
                mTipFinger.AnimationName = string.Empty;
                mTipFinger.skeleton.a = 0;
            }
		}
	}

	// Use this for initialization
	void Start () {
        mTipFinger = gameObject.GetComponent<SkeletonAnimation>();
        mTipFinger.AnimationName = string.Empty;
        mTipFinger.skeleton.a = 0;
	}
	
	// Update is called once per frame
	void Update () {
        if (tipRun)
        {
            // With the defaults of 6 and 6, the finger stays hidden for the first 6 seconds and
            // plays at full alpha from 6 to 12. It then hides as the count drops back to 0.
            if (currentTime >= intervalTime)
            {
                if (currentTime >= intervalTime + durationTime)
                {
                    currentTime = 0;
                    mTipFinger.AnimationName = string.Empty;
                    mTipFinger.skeleton.a = 0;
                }
                else
                {
                    mTipFinger.AnimationName = "animation";
                    mTipFinger.skeleton.a = 1;
                }
            }
            currentTime += Time.deltaTime;
        }
	}
}
