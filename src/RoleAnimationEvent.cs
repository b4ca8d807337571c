/*
 * Receives animation events for a role, where 1 starts a stage and any other value ends it, and
 * shows or hides the fork, plate and held item to match. Eating shrinks the held item to nothing
 * over 3.5 s and destroys it when the stage ends, while drinks are only shown and hidden.
 */
using UnityEngine;
using DG.Tweening;
public class RoleAnimationEvent : MonoBehaviour {
    public RoleBase mRole;
	protected void Start () {
	
	}
    protected void Eat(int _state) {
        if(_state == 1) {
            mRole.fork.SetActive(true);
            mRole.plate.SetActive(true);
            // ObjInHand must already be set, by Food.Eat or RoleBase.Eat, before this event fires.
            mRole.ObjInHand.SetActive(true);
            mRole.ObjInHand.transform.DOScale(Vector3.zero,3.5f);
            Common.PlaySoundEffect("P008:009");
        }
        else {
            mRole.fork.SetActive(false); 
            mRole.plate.SetActive(false); 
            Destroy(mRole.ObjInHand.gameObject);
            // Clears the reference so no later event reaches the destroyed object.
            mRole.ObjInHand = null;
        }
    }
    protected void DrinkJuice(int _state) {
        if(_state == 1) {
            mRole.ObjInHand.SetActive(true);
            Common.PlaySoundEffect("P008:010");
        }
        else {
            mRole.ObjInHand.SetActive(false);
        }
    }
    protected void DrinkTea(int _state) {
        if(_state == 1) {
            mRole.ObjInHand.SetActive(true);
        }
        else {
            mRole.ObjInHand.SetActive(false);
        }
    }

    protected void MagicBird(int _state) {
        Common.PlaySoundEffect("P008:011");
    }
}
