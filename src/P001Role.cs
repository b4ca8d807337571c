using UnityEngine;

using Holoville.HOTween;

/// <summary>
/// The princess in the make-up scene (P001Scene adds it to "princess"): the dress-up role with her
/// old animator entity, the turn-by-drag of P002Role that ResetLookAt undoes, and her eyelash
/// material.
/// </summary>
public class P001Role : PrincessRole
{
    //移动相关
    protected float mRoleAngle;
    protected float mOrginAngle;

    //动作相关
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

    //初始化触摸事件
    protected void InitTouchEvent()
    {
        BoxCollider selfCollider = gameObject.AddComponent<BoxCollider>();
        selfCollider.size = new Vector3(1,2.3f,1);
        selfCollider.center = new Vector3(0,1.2f,0);
        selfCollider.isTrigger = true;
        DragObject eventDelegate = gameObject.AddComponent<DragObject>();
        eventDelegate.NoTouchEffect = true;
        eventDelegate.CanDragMove = false;
        eventDelegate.OnMoving += OnMoveSelf;

        mRoleAngle = transform.localRotation.eulerAngles.y;
        mOrginAngle = mRoleAngle;
    }

    //移动自身时
    protected bool OnMoveSelf(DragObject sender,Vector2 delta)
    {
        delta.x = Mathf.Clamp(delta.x,-60,60);
        mRoleAngle -= delta.x/4;
        HOTween.Kill(transform);
        HOTween.To(transform,0.15f,"localRotation",Quaternion.Euler(0,mRoleAngle,0));

        return false;
    }

    //重置看向
    public void ResetLookAt()
    {
        mRoleAngle = mOrginAngle;
        HOTween.Kill(transform);
        HOTween.To(transform,0.6f,"localRotation",Quaternion.Euler(0,mRoleAngle,0));
    }

    //睫毛材质 (princess_01 slot 4, see LoadDress)
    public Material GetEyelashMaterial()
    {
        return mLocationMaterialsObject[E_DressUpType.Eyelash].renderer.materials[4];
    }
}
