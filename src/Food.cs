/*
 * Base behaviour for a draggable food or drink that a role consumes when it is dragged over it.
 * Start records the spawn pose and wires the LBDragRigidBody events: the EatScene finger tip is
 * hidden while dragging, and each move raycasts under the pointer. A hit on a role in hitMask that
 * can eat and whose eat animator value is 0 counts one use. While uses remain it asks Gen for a
 * replacement, and it hands the food to the role through Eat. Landing on a genMask layer calls
 * Gen(true) once and hides the item.
 */
using UnityEngine;

public class Food : MonoBehaviour {
    protected Vector3 originPos = Vector3.zero;
    protected Quaternion originRot = Quaternion.identity;
    public LayerMask hitMask;
    public LayerMask genMask;
    /// <summary>
    /// Number of feeds this item allows; currentEatTime counts the ones already made.
    /// </summary>
    public int eatTime = 1;
    [HideInInspector]
    public int currentEatTime = 0;
    public int index = 0;
    public bool drink = false;
    public float time = 0.0f;
    protected LBDragRigidBody drag;
    /// <summary>
    /// Set on the first genMask collision, so a drop spawns at most one replacement.
    /// </summary>
    protected bool gened = false;

    protected EatScene mPbase;
	protected virtual void Start () {
        originPos = transform.position;
        originRot = transform.rotation;
        mPbase = GameObject.Find("PBase").GetComponent<EatScene>();
        drag = GetComponentInChildren<LBDragRigidBody>();
        drag.OnTouchBegin += delegate(LBDragRigidBody cube) {
            mPbase.SetFingerTipEnable(false);
        };
        drag.OnMoving += delegate(LBDragRigidBody cube) {
            Move();
        };
        drag.OnTouchEnd += delegate(LBDragRigidBody cube) {
             mPbase.SetFingerTipEnable(true);
        };
         
	}

    public virtual void Eat(RoleBase b) {
        mPbase.SetFingerTipEnable(false);
        GameObject obj = null;
        // Drinks go to the child named by nodeRight, and other food goes onto the role's plate.
        if(drink)
            obj = WJUtils.FindGameObjectByNameInAllChildren(b.gameObject,b.nodeRight);
        else
            obj = b.plate.gameObject;
        if(obj) {
            obj = WJUtils.AddChild(obj,gameObject,false); 
            // The copy loses its drag and physics components so it stays fixed to its new parent.
            Destroy(obj.GetComponent<LBDragRigidBody>());
            Destroy(obj.GetComponent<Rigidbody>()); 
            b.Eat(this);
            // The copy on the plate or in the hand is what the role's animation events show and eat.
            b.ObjInHand = obj;
        }
        else {
            b.Eat(this);
            // With no target object found, the dragged original is hidden once the role starts
            // eating.
            gameObject.SetActive(false);
        }
    }

    protected virtual void Gen(bool drop) {
        
    }

  
    protected virtual void Move() {
        if(currentEatTime < eatTime) {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit[] hits = Physics.RaycastAll(ray);
            for(int i = 0 ; i < hits.Length ; ++ i) {
                // Turns the layer number into a mask bit to test against hitMask; for example,
                // layer 8 gives 256.
                int bit = 1 << hits[i].collider.gameObject.layer;
                if((bit & hitMask.value) != 0) {
                    RoleBase role = hits[i].transform.gameObject.GetComponent<RoleBase>();
                    if(role && role.canEat && role.ani.animator.GetInteger("eat") == 0) {
                        ++currentEatTime;
                        // Example with eatTime 2: the first feed raises the count to 1 and calls
                        // Gen, and the second raises it to 2 and spawns nothing.
                        if(currentEatTime < eatTime)
                            Gen(false);
                        Eat(role);
                        // One use feeds one role, even where several roles are under the pointer.
                        break;
                    } 
                }
            }
        }
    }
    void OnCollisionEnter(Collision collision) {
        int bit = 1 << collision.gameObject.layer;
        if((bit & genMask.value) != 0 && !gened) {
            Gen(true);
            gened = true;
            gameObject.SetActive(false);
        }
    }
}
