/*
 * A tea item that pours into a cup instead of being eaten. Eat picks cup2 for the prince and cup1
 * for other roles, and the pour runs only once that cup's DrinkTea has used all its feeds. The
 * item then moves to teaPos, tilts, adds new water under the cup and resets the cup's use count,
 * turns back upright, and returns home with physics restored. Only a drop spawns a replacement.
 */
using UnityEngine;
using DG.Tweening;

[System.Serializable]
public class CupInfo {
    public GameObject teaPos;
    public GameObject waterPos;
}
public class TeaFood : Food {
    public GameObject water;
    public CupInfo cup1;
    public CupInfo cup2;
	// Use this for initialization
    protected override void Start () {
        base.Start();
	}
    public override void Eat(RoleBase b) {
        // Clears any callback the role would run when eating ends; no eat animation is started
        // here.
        b.eatEvent = null;
        if(b is Prince) {
            DoPour(cup2,b);
        }
        else {
            DoPour(cup1,b);
        }
    }

    void DoPour(CupInfo cup,RoleBase b) {
        GameObject cupHolder = cup.waterPos.transform.parent.gameObject;
        // The cup's DrinkTea is looked up under the parent of the water position.
        DrinkTea d = cupHolder.GetComponentInChildren<DrinkTea>();
        GameObject obj = d.gameObject;
        if(obj && d.currentEatTime >= d.eatTime) {
            // Physics and the collider stay off during the pour, so the tweens alone move the
            // item.
            drag.RemoveFoucs();
            rigidbody.isKinematic = true;
            GetComponent<BoxCollider>().enabled = false;
            gameObject.transform.DOMove(cup.teaPos.transform.position,1.0f).OnComplete(delegate()
            {
                gameObject.transform.DORotateQuaternion(cup.teaPos.transform.rotation,0.5f).OnComplete(delegate() {
                    // Poured: new tea fills the cup from zero (FluidCtrl.Awake) and the cup can be drunk again.
                    NGUITools.AddChild(obj,water);
                    d.currentEatTime = 0;
                    gameObject.transform.DORotateQuaternion(Quaternion.identity,0.5f).OnComplete(delegate() {
                        gameObject.transform.DOMove(originPos,1.0f).OnComplete(delegate() {
                            GetComponent<BoxCollider>().enabled = true;
                            rigidbody.isKinematic = false;
                        });
                    });
                });
            });
        }
    }

    protected override void Gen(bool drop) {
        // Gen(false) from Move does nothing, since the same item returns to its start after
        // pouring.
        if(drop) {
            GameObject food = NGUITools.AddChild(gameObject.transform.parent.gameObject,gameObject);
            food.transform.position = originPos;
            food.transform.rotation = originRot;
            food.layer = gameObject.layer;
             food.transform.localScale = Vector3.zero;
            food.transform.DOScale(Vector3.one,0.3f);
            Rigidbody r = food.GetComponent<Rigidbody>();
            r.drag = 3.0f;
            r.angularDrag = 0.05f;
            r.useGravity = true;
            // The dropped item is replaced by a fresh copy at the start pose and is then
            // destroyed.
            Destroy(gameObject); 
        }
    }
}
