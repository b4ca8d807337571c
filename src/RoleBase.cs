/*
 * Base for roles that eat food and play communicate animations through CustomAnimator, using its
 * integer eat parameter. Eat closes the DampBox, blocks further eating and plays the food's
 * animation state. When that ends, the role returns to state 0, reopens the box, allows eating
 * again 0.3 s later, and runs eatEvent. Communicate plays state index + 4 with canEat off, then
 * calls aniEvent.
 */
using UnityEngine;

public class RoleBase : MonoBehaviour {

    public delegate int GetInteractState(string name);
    public ED_Void_I aniEvent;
    public ED_Void eatEvent;
    public GetInteractState interactState;
    public GameObject fork;
    public GameObject plate;
    public string nodeLeft;
    public string nodeRight;
    public CustomAnimator ani;
    public DampBox box;
    [HideInInspector]
    public GameObject ObjInHand;
    protected bool mIsPrincess = false;
    public bool canEat = true;
    protected EatScene mPbase;
	protected virtual void Start () {
        ani = GetComponent<CustomAnimator>();
        mPbase = GameObject.Find("PBase").GetComponent<EatScene>();
	}
    public virtual void Eat(Food food) {
        box.ForceClose();
        canEat = false;
        ObjInHand = food.gameObject;
        ani.PlayAnimation("eat",food.index,delegate(CustomAnimator anim) {
            if(!mIsPrincess) {
                // A non-princess role reopens the box only when interactState reports its eat
                // value as 0; without interactState the box stays closed.
                if(interactState != null && interactState("eat") == 0)
                    box.ForceOpen();
            }
            else
                box.ForceOpen();
            ani.PlayAnimation("eat",0,null);
            // canEat returns only after 0.3 s, so Food.Move skips this role until then.
            Schedule.scheduleOnce(gameObject.transform.parent.gameObject,(float dt) => {
                canEat = true;
            },0.3f);
            if(eatEvent != null)
                eatEvent();
            mPbase.SetFingerTipEnable(true);
            
        });
    }



    public virtual void Communicate(int index) {
        Debug.Log(index);
        ani.animator.SetBool("canEat",false);

        // Example: index 2 plays eat state 6.
        ani.PlayAnimation("eat",index + 4,delegate(CustomAnimator anim) {
            ani.animator.SetBool("canEat",true);
            ani.PlayAnimation("eat",0,null);
            if(aniEvent != null)
                aniEvent(index);
        });
    }

   

    public float AniTime() { 
        return ani.animator.GetNextAnimatorStateInfo(0).length;
    }
}
