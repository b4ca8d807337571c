/*
 * Princess role that marks itself as the princess and plays a sound for each communicate index:
 * index 1 plays P008:003, and index 6 plays P008:007_1.
 */
using UnityEngine;

public class Princess : RoleBase {
	// Use this for initialization
	protected override void Start () {
        base.Start();
        mIsPrincess = true;
	}

    public override void Communicate(int index) {
        base.Communicate(index);
        if(index != 6)
            Common.PlaySoundEffect("P008:00" + (index + 2));
        else
            Common.PlaySoundEffect("P008:007_1");
    }

    /// <summary>
    /// Reads an integer parameter, such as eat, from the role's animator.
    /// </summary>
    public int GetAnimatorState(string name) {
        return ani.animator.GetInteger(name);
    }
}
