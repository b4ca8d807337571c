/*
 * Character role that the player can turn about its vertical axis by dragging, and that passes
 * animation callbacks on as events. Awake takes the Animator, adds a state-entry hook and starts
 * with random idle off; Start adds a trigger collider and a DragObject whose horizontal drag sets
 * a target yaw that HOTween eases toward.
 */
using DG.Tweening;
using Holoville.HOTween;
using UnityEngine;

public class P004Role : PrinceRole
{
    /// <summary>
    /// Raised by PoseEnding and AniFinish; their string argument is ignored.
    /// </summary>
    public event ED_Void OnPoseEnding;
    public event ED_Void OnAniFinish;

    protected bool mIsMoved = false;
    /// <summary>
    /// mRoleAngle is the target yaw in degrees; mOrginAngle keeps the starting yaw for ResetLookAt.
    /// </summary>
    protected float mRoleAngle = 0;
    protected float mOrginAngle = 0;

    protected Animator mAnimator;
    protected StateMachineBehaviour4DotX mAnimatorStateMachine;
    protected RandomIdleController randomIdleController;

    private string[] idleAnimationArr = new string[] { "aniQueer", "aniHope", "aniYield", "aniWow", "aniAkimbo", "aniThinking" };

    public static P004Role Replace(GameObject go)
    {
        return Replace<P004Role>("1002", go);
    }

    #region override
    protected override void SuperAwake()
    {
        base.SuperAwake();
        mAnimator = this.gameObject.GetComponent<Animator>();
        mAnimatorStateMachine = this.gameObject.AddComponent<StateMachineBehaviour4DotX>();
        mAnimatorStateMachine.onStateEnter += OnAnimatorStateEnter;
        randomIdleController = gameObject.GetComponent<RandomIdleController>();
        randomIdleController.OnTrigger += RandomAnimation;
        // Random idle is subscribed but starts disabled.
        randomIdleController.isEnable = false;
    }

    protected override void SuperStart()
    {
        base.SuperStart();
        InitTouchEvent();
    }

    protected override void SuperDestroy()
    {
        base.SuperDestroy();
    }
    #endregion

    #region 交互触摸
    protected void InitTouchEvent()
    {
        // The trigger box, 1 by 2.3 by 1 and centred 1.2 up, gives touches a target over the body
        // without physical contact.
        BoxCollider col = gameObject.AddComponent<BoxCollider>();
        col.size = new Vector3(1f, 2.3f, 1f);
        col.center = new Vector3(0, 1.2f, 0);
        col.isTrigger = true;

        DragObject drag = gameObject.AddComponent<DragObject>();
        drag.NoTouchEffect = true;
        // Drags do not move the object; their deltas only rotate it.
        drag.CanDragMove = false;
        drag.OnTouchBegin += OnTouchSelfBegin;
        drag.OnTouchEnd += OnTouchSelfEnd;
        drag.OnMoving += OnMoveSelf;

        mRoleAngle = transform.localRotation.eulerAngles.y;
        mOrginAngle = mRoleAngle;
    }

    //按住角色开始槽
    protected bool OnTouchSelfBegin(DragObject sender)
    {
        mIsMoved = false;
        return false;
    }

    //移动角色槽
    protected bool OnMoveSelf(DragObject sender, Vector2 delta)
    {
        mIsMoved = true;
        // A drag of 100 pixels is clamped to 60 and turns the role 15 degrees, to a smaller yaw
        // for rightward drags.
        delta.x = Mathf.Clamp(delta.x, -60, 60);        
        mRoleAngle -=delta.x / 4;
        // The previous tween is killed so the role eases toward the newest target over 0.15 s.
        HOTween.Kill(transform);
        HOTween.To(transform, .15f, "localRotation", Quaternion.Euler(0, mRoleAngle, 0));
        return false;
    }

    protected bool OnTouchSelfEnd(DragObject sender)
    {
        return true;
    }    

    public void ResetLookAt()
    {
        // Eases back to the starting yaw over 0.6 s.
        mRoleAngle = mOrginAngle;
        HOTween.Kill(transform);
        HOTween.To(transform, .6f, "localRotation", Quaternion.Euler(0, mRoleAngle, 0));
    }
    #endregion

    #region 动作类
    public void PoseEnding(string _arg1)
    {
        if(OnPoseEnding!=null)
        {
            OnPoseEnding();
        }
    }

    public void AniFinish(string _arg1)
    {
        if(OnAniFinish!=null)
        {
            OnAniFinish();
        }
    }

    public bool IsPlaying(string name, int layerIndex = 0)
    {
        bool flag = false;
        if (mAnimator != null)
        {
            if (mAnimator.IsInTransition(layerIndex))
            {
                AnimatorStateInfo nstateInfo = mAnimator.GetNextAnimatorStateInfo(layerIndex);
                AnimatorStateInfo cstateInfo = mAnimator.GetCurrentAnimatorStateInfo(layerIndex);
                if (cstateInfo.IsName(name) || nstateInfo.IsName(name))
                {
                    flag = true;
                }
            }
            else
            {
                AnimatorStateInfo cstateInfo = mAnimator.GetCurrentAnimatorStateInfo(layerIndex);
                if (cstateInfo.IsName(name))
                {
                    flag = true;
                }
            }
        }
        return flag;
    }

    public bool SetAnimatorByParam(string name,int value,bool canOverplay = true)
    {
        if (mAnimator != null)
        {
            // With canOverplay false, the call is refused while a state whose name equals the
            // parameter name is playing; it returns true only when the value is set.
            if (!canOverplay && IsPlaying(name))
            {
                return false;
            }
            mAnimator.SetInteger(name,value);
            return true;
        }
        return false;
    }

    #endregion

    #region 回调
    protected void OnAnimatorStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        // Entering aniIdle sets DressType back to 0.
        if (stateInfo.IsName("aniIdle"))
        {
            mAnimator.SetInteger("DressType", 0);
        }
    }

    protected void RandomAnimation()
    {
    }
    #endregion
}
