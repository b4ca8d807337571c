/*
 * A princess role that the player can spin by dragging, which also forwards animation events.
 * Awake adds the AnimatorEntity exposed as OldAnimatorEntity. Start adds a trigger BoxCollider and
 * a non-moving DragObject whose horizontal drags rotate the model around Y, and ResetLookAt turns
 * it back to the yaw captured at Start.
 */
using UnityEngine;

using BubbleSpace;
using FingerGestures;
using Holoville.HOTween;

public class P002Role : PrincessRole
{
    public static P002Role Replace(GameObject go)
    {
        return Replace<P002Role>("1001",go);
    }

    //移动相关
    protected bool mIsMoved;
    /// <summary>
    /// mRoleAngle is the target yaw built up by drags; mOrginAngle is the yaw captured at Start
    /// that ResetLookAt returns to.
    /// </summary>
    protected float mRoleAngle;
    protected float mOrginAngle;

    //动作相关
    public event ED_Void OnPoseEnding;
    public event ED_Void OnAniFinish;
    protected AnimatorEntity mAnimatorEntity;
    public AnimatorEntity OldAnimatorEntity
    {
        get {return mAnimatorEntity;}
    }

    protected override void SuperAwake()
    {
        base.SuperAwake();
        mAnimatorEntity = gameObject.AddComponent<AnimatorEntity>();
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

    //初始化触摸事件
    protected void InitTouchEvent()
    {
        BoxCollider selfCollider = gameObject.AddComponent<BoxCollider>();
        selfCollider.size = new Vector3(1,2.3f,1);
        selfCollider.center = new Vector3(0,1.2f,0);
        selfCollider.isTrigger = true;
        DragObject drag = gameObject.AddComponent<DragObject>();
        drag.NoTouchEffect = true;
        drag.CanDragMove = false;
        drag.OnTouchBegin += OnTouchSelfBegin;
        drag.OnTouchEnd += OnTouchSelfEnd;
        drag.OnMoving += OnMoveSelf;
        
        mRoleAngle = transform.localRotation.eulerAngles.y;
        mOrginAngle = mRoleAngle;
    }

    //开始触摸自身时
    protected bool OnTouchSelfBegin(DragObject sender)
    {
        mIsMoved = false;
        
        return false;
    }

    //移动自身时
    protected bool OnMoveSelf(DragObject sender,Vector2 delta)
    {
        mIsMoved = true;
        // Each move's x delta is clamped to ±60 and divided by 4, so one move turns at most 15
        // degrees; a delta of 100 clamps to 60 and lowers the yaw by 15.
        delta.x = Mathf.Clamp(delta.x,-60,60);
        mRoleAngle -= delta.x/4;
        // Killing the running tween first makes the new 0.15 s tween start from the current
        // rotation.
        HOTween.Kill(transform);
        HOTween.To(transform,0.15f,"localRotation",Quaternion.Euler(0,mRoleAngle,0));

        return false;
    }

    //结束触摸自身时
    protected bool OnTouchSelfEnd(DragObject sender)
    {
        return true;
    }

    //重置看向
    public void ResetLookAt()
    {
        mRoleAngle = mOrginAngle;
        // The return to the start yaw takes 0.6 s, replacing any drag tween in progress.
        HOTween.Kill(transform);
        HOTween.To(transform,0.6f,"localRotation",Quaternion.Euler(0,mRoleAngle,0));
    }

    //动画事件回调
    public void PoseEnding(string arg1)
    {
        // Called by animation events; the string argument is ignored and the event is raised only
        // when it has subscribers.
        if (OnPoseEnding != null)
            OnPoseEnding();
    }
    public void AniFinish(string arg1)
    {
        if (OnAniFinish != null)
            OnAniFinish();
    }
}
