/*
 * Turns numbered orders into photo poses for the photo prince, based on the integer eat parameter
 * of its animator. In a photo state (100, or 200 to 250), a repeated index alternately cancels and
 * retakes the pose, and a new index takes it. In states 11 to 15, of either sign, it takes the
 * pose, sets the princess to state 100, and marks the group photo event so its next order counts
 * as new.
 */
using UnityEngine;

public class PrinceEvent : EventBase {
    public PhotoPrince prince;
    protected Animator mAnimator;
    protected int count = 0;
    protected CustomAnimator aniPrincess;
    public int lastIndex = -1;
    protected override void Start () {
        base.Start();
        prince.RegistAgent();
        aniPrincess = GameObject.Find("Art/Princess/princess").GetComponent<CustomAnimator>();
        if(aniPrincess == null)
            Debug.LogError("No aniPrincess");
        mAnimator = prince.GetComponent<Animator>();
    }

    public override void ExeOrder(int index) {
        if(WJUtils.RandomInt(5) == 0) {
            if(!Common.IsPlaySoundEffect("P010:004"))
                Common.PlaySoundEffect("P010:004");
        }
        int state = mAnimator.GetInteger("eat");
        // Example: the same index three times in a photo state takes, cancels, then retakes the
        // pose as count goes 0, 1, 2.
        if((state >= 200 && state <= 250) || state == 100) {
            if(lastIndex == index) {
                count ++ ;
                if(count % 2 == 1) {
                    prince.CancelTakePhoto(index);
                }
                else {
                    prince.TakePhoto(index);
                }
            }
            else {
                count = 0;
                prince.TakePhoto(index);
            }
        }
        else if(Mathf.Abs(state) >= 11 && Mathf.Abs(state) <= 15) {
            prince.TakePhoto(index);
            aniPrincess.PlayAnimation("eat",100,null);
            GroupPhototEvent.GetInstance().lastIndex = -1;
            // At state 14 the dress spring skeleton is turned back on.
            if(Mathf.Abs(state) == 14)
            {
                GroupPhototEvent.GetInstance().SetDress(true);
            }
        }
        lastIndex = index;
        
    }
}
