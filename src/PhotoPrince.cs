/*
 * Lets the player drag the prince around a photo scene and drives all his poses through one
 * integer animator parameter, "eat". RegistAgent must run before any drag, because it fetches the
 * NavMeshAgent and hooks DragBegin, OnDragMove and TouchEnd to the DragObject. A drag pauses the
 * random idle system, makes the arrow blink and breaks off any group pose shared with the
 * princess. It also stores an interrupted solo pose in rePostIndex, so that TouchEnd can replay it
 * once the prince stops. The pose methods chain clips through completion callbacks and coroutines,
 * and each coroutine acts only if "eat" still holds the value it expects.
 */
using UnityEngine;
using UnityEngine.Events;
using System.Collections;
using Holoville.HOTween;

public class PhotoPrince : PrinceRole
{
    public LayerMask walkLayer;  //能够行走在哪个层面上
    protected GameObject doubleScroll;  //父层的标签
    public CustomSubScroll subScroll;  //父层的标签
    protected CustomAnimator ani; //自定义动画
    protected DragObject drag; //拖拽对象
    protected NavMeshAgent agent; //寻路组件
    protected GameObject princeArrow;//箭头

    protected string animName;  //当前状态
    protected int postIndex;//摆姿势的数值
    protected bool isCirculation;//是否循环
    protected bool isGoOn;//是否连续
    protected float flag;//普通动作的间隔时间
    protected bool isGroupPhoto;//是否在拍合影
    protected GameObject princess;//公主

    public UnityEvent dragEvent = new UnityEvent();//事件

    /// <summary>
    /// Spot and facing that GroupPhoto puts back on the parent object, which the NavMeshAgent
    /// moves.
    /// </summary>
    protected Vector3 OriginalPosition = new Vector3(0.09f,-1.86f,4.52f);//原来的位置
    protected Quaternion OriginalRotation = Quaternion.Euler(0, -180, 0);//原来的朝向

    /// <summary>
    /// -10 means there is no pose to resume; captured solo poses are always 0 to 4, so they never
    /// clash with it.
    /// </summary>
    protected int rePostIndex = -10;//重写选择的动作
    void Start()
    {
        ani = GetComponent<CustomAnimator>();
        //找到下层滚动所在的物体

        doubleScroll = GameObject.Find("Container2");
        if (doubleScroll == null)
        {
            Debug.Log("No doubleScroll");
        }
        //箭头
        princeArrow = this.transform.FindChild("arrow").gameObject;
        // The arrow starts fully transparent, and DragBegin's tween fades its alpha between 0 and
        // 1.
        princeArrow.renderer.material.color = new Color(1f, 1f, 1f, 0f);

        //找到公主
        princess = GameObject.Find("Art/Princess/princess");
    }
    public void RegistAgent()
    {
        if (!ani)
        {
            ani = GetComponent<CustomAnimator>();
        }
        // Starts from the neutral value 100 before the drag handlers are attached.
        ani.PlayAnimation("eat", 100);

        agent = GetComponentInParent<NavMeshAgent>();
        drag = GetComponent<DragObject>();

        drag.OnMoving += OnDragMove;

        drag.OnTouchEnd += TouchEnd;

        drag.OnMoveBegin += DragBegin;
    }

    /// <summary>
    /// 防止拖动的时候有滑动
    /// </summary>
    /// <param name="sender">拖动对象</param>
    /// <returns>True 继续拖动</returns>
    private bool DragBegin(DragObject sender)
    {
        //当拖拽开始时,停掉随机的系统
        GameObject.Find("PBase").GetComponent<RandomIdleController>().isEnable = false;

        //拖动开始 显示箭头提示
        princeArrow.SetActive(true);
        // Loops(-1, Yoyo) repeats without end, so the blink runs until TouchEnd kills the tween on
        // the same material.
        TweenParms tp = new TweenParms();

        //设置动画内容
        tp.Prop("color", new Color(1f, 1f, 1f, 1f));
        //设置来回动,循环无限
        tp.Loops(-1, LoopType.Yoyo);
        //开始执行闪烁动画
        HOTween.To(princeArrow.renderer.material,0.5f,tp);

        // Abs covers both group pose values 11 to 15 and their negated idle phases (for example
        // -13), which GoIdle sets.
        if (Mathf.Abs(ani.animator.GetInteger("eat")) >= 11 && Mathf.Abs(ani.animator.GetInteger("eat")) <= 15)
        {
            if (Mathf.Abs(ani.animator.GetInteger("eat")) == 14)
            {

                GroupPhototEvent.GetInstance().SetDress(true);
            }
            // Breaking a group pose also resets the princess to 100 and clears slot 3 of the
            // chosen content, so both roles leave the shared pose together.
            GroupPhototEvent.GetInstance().lastIndex = -1;

            princess.GetComponent<CustomAnimator>().PlayAnimation("eat", 100);
            subScroll.choseContent[3] = -1;
            rePostIndex = -10;
        }
        
        doubleScroll.GetComponent<CustomDoubleScroll>().HideChoicedSubScroll();

        return true;
    }
    /// <summary>
    /// 方法作用：触摸结束，让动画立即执行
    /// </summary>
    /// <param name="sender"></param>
    /// <returns>是否继续往下执行</returns>
    private bool TouchEnd(DragObject sender)
    {
        //重新开启随机的系统
        GameObject.Find("PBase").GetComponent<RandomIdleController>().isEnable = true;
        // Turning the agent off stops the walk at the release point.
        agent.enabled = false;

        //拖动完成,隐藏箭头
        HOTween.Kill(princeArrow.renderer.material);
        princeArrow.renderer.material.color = new Color(1f, 1f, 1f, 0f);
        isGoOn = true;
        //重写选择的动作如果不是-10的话,说明是中途重摆姿势状态
        if (rePostIndex != -10)
        {
            TakePhoto(rePostIndex);
            rePostIndex = -10;
        }

        else
        {
            ani.PlayAnimation("eat", 100);
        }
        if (isGroupPhoto)
        {
            isGroupPhoto = false;
        }
        return true;
    }
    /// <summary>
    /// 在这个拖拽的方法中，实现角色的移动
    /// </summary>
    /// <param name="sender">拖动对象</param>
    /// <param name="delta">偏移量</param>
    /// <returns>True 继续拖动</returns>
    protected bool OnDragMove(DragObject sender, Vector2 delta)
    {
        //定义一条射线
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

        // isGoOn is set back to false at once below, so only the first move event of a drag
        // captures the pose, before "eat" is changed to 101 (walk). For example, 203 gives 3 and
        // 208 gives 3.
        if (ani.animator.GetInteger("eat") >= 200 && ani.animator.GetInteger("eat") < 210 && isGoOn)
        {
            if (ani.animator.GetInteger("eat") <= 204)
            {
                rePostIndex = ani.animator.GetInteger("eat") - 200;
            }
            else
            {

                rePostIndex = ani.animator.GetInteger("eat") - 205;
            }
        }
        isGoOn = false;
        RaycastHit hit;
        //如果射线检测到场景的某个地方,输出地面上的碰撞点
        if (Physics.Raycast(ray, out hit))
        {
            // This turns the hit layer into a bit, for example layer 8 into 256, and tests it
            // against walkLayer; hits on other layers leave the prince in place.
            int layerMask = 1 << hit.collider.gameObject.layer;
            if ((layerMask & walkLayer) != 0)
            {
                //切换成走路状态
                ani.PlayAnimation("eat", 101);
                agent.enabled = true;
                //往哪走
                agent.SetDestination(hit.point);
            }

        }

        return true;
    }

    /// <summary>
    /// 摆pose的方法
    /// </summary>
    /// <param name="index">摆pose根据第几个picture</param>
    public virtual void TakePhoto(int index)
    {

        isGoOn = true;
        // index+205 is the one-shot part of pose index, index+200 is its looping hold and
        // index+210 is its cancel clip.
        ani.PlayAnimation("eat", index + 205);
        // The clip length on layer 0 sets how long CirculationPost waits before it switches to the
        // hold.
        float time = ani.animator.GetCurrentAnimationClipState(0).Length;
        StartCoroutine(CirculationPost(index, time));

    }

    private IEnumerator CirculationPost(int index, float time)
    {

        // After the one-shot clip's length, the looping hold value index+200 is set, unless a drag,
        // another pose or its cancel has replaced the one-shot meanwhile.
        yield return new WaitForSeconds(time);

        if (ani.animator.GetInteger("eat") == index + 205)
            ani.PlayAnimation("eat", index + 200);
    }

    /// <summary>
    /// 取消照片播放的方法（关于动画）
    /// </summary>
    /// <param name="index"></param>
    public void CancelTakePhoto(int index)
    {

        // Plays the cancel clip for the pose, and its completion callback returns "eat" to 100.
        ani.PlayAnimation("eat", index + 210, CancelTakePhotoEnd);
    }

    void CancelTakePhotoEnd(CustomAnimator a)
    {
        ani.PlayAnimation("eat", 100);
    }

    /// <summary>
    /// Negative values on "eat" mark the idle phase of action num; with isStop it stays there,
    /// otherwise the action is replayed after 0.5 s if nothing has replaced the idle phase.
    /// </summary>
    protected void GoIdle(int num, bool isStop)  //进入第一个动作
    {
        isCirculation = true;

        if (isStop)
        {
            ani.PlayAnimation("eat",-num);


        }
        else
        {
            ani.PlayAnimation("eat", -num);
            // Without isStop, GoOn and ReturnAnimation keep going back and forth between num and
            // -num until another value replaces "eat".
            StartCoroutine(GoOn(num));
        }
    }

    IEnumerator GoOn(int num)//idle状态下执行这个状态
    {



            yield return new WaitForSeconds(0.5f);

        if (ani.animator.GetInteger("eat") == -num)
            ReturnAnimation(num);
    }

    protected void ReturnAnimation(int num)//有时候会覆盖
    {

        // Each time clip num finishes, GoIdle(num, false) runs, which keeps the action cycle
        // going.
        ani.PlayAnimation("eat", num, delegate (CustomAnimator a)
        {
            GoIdle(num, false);
        });
    }

    /// <summary>
    /// 合影
    /// </summary>
    /// <param name="index">里面存的是在哪个位置选择太阳镜之类的这种</param>
    public virtual void GroupPhoto(int index)
    {
        isGoOn = false;
        isCirculation = false;
        // Snaps the parent back to the original spot and facing so that both roles pose side by
        // side.
        transform.parent.transform.position = OriginalPosition;
        transform.parent.transform.rotation = OriginalRotation;
        // For example, index 2 plays 13, then 100, then ReturnAnimation(13), which cycles 13 and
        // -13 until a drag breaks the pose.
        ani.PlayAnimation("eat", index+11, delegate
        {
        // postIndex records the negated group value, here -13.
        postIndex = -(index + 11);
                isGroupPhoto = true;
        ani.PlayAnimation("eat", 100, delegate (CustomAnimator b)
        {
            ReturnAnimation(index + 11);
        });
    });
    }

  
    }
