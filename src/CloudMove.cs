/*
 * Moves an object endlessly across the screen in one direction. Awake turns the screen's left and
 * right edges into world end points, scaled by screenTimes, and derives a duration for one pass
 * from their distance and speed. Start first tweens from the current position to the far end. When
 * that finishes, it jumps back to the near end and repeats the full pass forever.
 */
using UnityEngine;

public class CloudMove : MonoBehaviour {
	public enum MoveDirection {
        LeftToRight = 1,
        RightToLeft = 2
    }
    public float startDelay;
    protected Holoville.HOTween.Tweener tweener;
    public Holoville.HOTween.EaseType easeType;
    public MoveDirection direction = MoveDirection.LeftToRight;
    /// <summary>
    /// Multiplies the world x of each screen edge to place the two end points.
    /// </summary>
    public float screenTimes = 3;
    public float speed = 0.25f;
    protected float duration = 1.0f;
    protected float lastSpeed = 1.0f;
    protected Vector3 leftPos = Vector3.zero;
    protected Vector3 rightPos = Vector3.zero;
    
    private void Awake() {
        leftPos = transform.position;
        leftPos.x = Camera.main.ScreenToWorldPoint(new Vector3(0,0,leftPos.z)).x * screenTimes;
        leftPos.z = transform.position.z;
        rightPos = transform.position;
        rightPos.x = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width,0,rightPos.z)).x * screenTimes;
        rightPos.z = transform.position.z;
        // Example: end points at x = -15 and 15 with speed 0.25 give a 120 s pass. A speed of 0
        // gives duration 0, and Start then does nothing.
        duration = speed == 0 ? 0 : Mathf.Abs((rightPos.x - leftPos.x)) / speed;
        lastSpeed = speed;
    }
    void Start () {
        if(speed == 0)
            return ;
        Holoville.HOTween.TweenParms param = new Holoville.HOTween.TweenParms();
        param.Prop("position",direction == MoveDirection.LeftToRight ? rightPos : leftPos);
        // The delay applies to the first leg only; the looping tween has none.
        param.Delay(startDelay);
        param.Ease(easeType);
        // Once the first leg ends, the object jumps to the starting edge and an endless,
        // restarting tween is created.
        param.OnComplete(delegate() {
            transform.position = direction == MoveDirection.LeftToRight ? leftPos : rightPos;
            param = new Holoville.HOTween.TweenParms();
            param.Prop("position",direction == MoveDirection.LeftToRight ? rightPos : leftPos);
            param.Ease(easeType);
            param.Loops(-1,Holoville.HOTween.LoopType.Restart);  
            tweener = Holoville.HOTween.HOTween.To(transform,duration,param);
        });
        // The first leg lasts only the distance still to cover divided by speed, so it moves at
        // the same rate as the looping passes.
        Holoville.HOTween.HOTween.To(transform,direction == MoveDirection.LeftToRight ? Mathf.Abs(rightPos.x - transform.position.x) / speed : Mathf.Abs(leftPos.x - transform.position.x) / speed,param);
    }
}
