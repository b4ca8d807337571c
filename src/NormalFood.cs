/*
 * A food that is hidden once eaten and that respawns a growing copy at its starting pose.
 */
using UnityEngine;
using DG.Tweening;

public class NormalFood : Food {
    public GameObject offset;
    protected override void Start() {
        base.Start();
        
    }
    public override void Eat(RoleBase b) { 
        base.Eat(b);
        gameObject.SetActive(false);
        // Clears any callback the role would run when eating ends.
        b.eatEvent = null;
    }

    protected override void Gen(bool drop) {
        // The copy starts at the original's spawn pose and grows from zero scale over 0.3 s.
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
        Food f = food.GetComponent<Food>();
        // Carries the use count over, so the copy allows only the feeds that remain.
        f.currentEatTime = currentEatTime;
    }
}
