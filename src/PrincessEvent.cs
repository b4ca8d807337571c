/*
 * Turns numbered orders into photo poses for the photo princess, the same way the prince's event
 * does for him. Its eat animator value decides whether a repeated index toggles the pose or a new
 * index takes it. From states 11 to 15, of either sign, it takes the pose, sets the prince to
 * state 100, and resets the group photo event's last index.
 */
using UnityEngine;

public class PrincessEvent : EventBase {
    public PhotoPrincess princess;
    protected Animator mAnimator;
    protected int count = 0;
    protected CustomAnimator aniPrince;
    public int lastIndex = -1;
    protected override void Start () {
        base.Start();
        princess.RegistAgent();
        aniPrince = GameObject.Find("Art/Prince/prince").GetComponent<CustomAnimator>();
        if(aniPrince == null)
            Debug.LogError("No aniPrince");
        mAnimator = princess.GetComponent<Animator>();
    }

    public override void ExeOrder(int index) {
        if(WJUtils.RandomInt(5) == 0) {
            if(!Common.IsPlaySoundEffect("P009:003"))
                Common.PlaySoundEffect("P009:003");
        }
        int state = mAnimator.GetInteger("eat");
        // Example: the same index three times in a photo state takes, cancels, then retakes the
        // pose as count goes 0, 1, 2.
        if((state >= 200 && state <= 250) || state == 100) {
            if(lastIndex == index) {
                count ++ ;
                if(count % 2 == 1) {
                    princess.CancelTakePhoto(index);
                }
                else {
                    princess.TakePhoto(index);
                }
            }
            else {
                count = 0;
                princess.TakePhoto(index);
            }
        }
        else if(Mathf.Abs(state) >= 11 && Mathf.Abs(state) <= 15) {
            princess.TakePhoto(index);
            aniPrince.PlayAnimation("eat",100,null);
            // Clears the group event's last index so its next order re-poses both roles.
            GroupPhototEvent.GetInstance().lastIndex = -1;
            if(Mathf.Abs(state) == 14)
            {
                GroupPhototEvent.GetInstance().SetDress(true);
            }
        }
        lastIndex = index;
    }
}
