using UnityEngine;
using UnityEngine.Events;
using System.Collections;
using Holoville.HOTween;


public class PhotoPrincess : PrincessRole {


	public LayerMask walkLayer;  //能够行走在哪个层面上
	protected GameObject doubleScroll;  //父层的标签
	public CustomSubScroll subScroll;  //父层的标签
	protected CustomAnimator ani; //自定义动画
	protected DragObject drag; //拖拽对象
	protected NavMeshAgent agent; //寻路组件
    protected GameObject princessArrow;//箭头

    protected string pauseAnimationName;  //当前状态
	protected int postIndex;//摆姿势的数值
	protected bool isCirculation;//是否循环
	protected bool isGoOn;//连续做动作
	protected bool isGroupPhoto;//是否在拍合影
    protected GameObject prince;//王子

	public UnityEvent dragEvent = new UnityEvent ();//事件

    protected Vector3 originalPosition = new Vector3(0.11f, -1.86f, 4.52f);//原来的位置
    protected Quaternion originalRotation = Quaternion.Euler(0, -180, 0);//原来的朝向

    protected int rePostIndex = -10;//新的动作

	void Start () {
		ani = GetComponent<CustomAnimator> ();
		//找到下层滚动所在的物体
		
		doubleScroll = GameObject.Find ("Container2");
		if (doubleScroll == null) {
			Debug.Log ("No doubleScroll");
		}

        princessArrow = GameObject.Find("Princess").transform.FindChild("arrow").gameObject;
        princessArrow.renderer.material.color = new Color(1f, 1f, 1f, 0f);

        prince =  GameObject.Find("Art/Prince/prince");

	}
	public void RegistAgent()
	{
		if (!ani) {
			ani = GetComponent<CustomAnimator> ();
		}
		ani.PlayAnimation ("eat", 100);

		agent = GetComponentInParent<NavMeshAgent> ();
		drag = GetComponent<DragObject> ();

        drag.OnMoving += OnDragMove;

        drag.OnTouchEnd += TouchEnd;

        drag.OnMoveBegin += DragBegin;
	}
    /// <summary>
    /// 当拖拽开始时,停掉随机的系统
    /// </summary>
    /// <param name="sender">拖动对象</param>
    /// <returns>True 继续拖动</returns>
    private bool DragBegin(DragObject sender)
    {
        //当拖拽开始时,停掉随机的系统
        GameObject.Find("PBase").GetComponent<RandomIdleController>().isEnable = false;
        princessArrow.SetActive(true);
        TweenParms tp = new TweenParms();

        //设置动画内容
        tp.Prop("color", new Color(1f, 1f, 1f, 1f));
        //设置来回动,循环无限
        tp.Loops(-1, LoopType.Yoyo);
        //开始执行闪烁动画
        HOTween.To(princessArrow.renderer.material, 0.5f, tp);

        // Absolute values 11-15 cover a group pose and its negated idle form; dragging out of
        // either ends the group photo for both characters.
        if (Mathf.Abs(ani.animator.GetInteger("eat")) >= 11 && Mathf.Abs(ani.animator.GetInteger("eat")) <= 15)
        {
            if (Mathf.Abs(ani.animator.GetInteger("eat")) == 14)
            {

                GroupPhototEvent.GetInstance().SetDress(true);
            }
            GroupPhototEvent.GetInstance().lastIndex = -1;

            prince.GetComponent<CustomAnimator>().PlayAnimation("eat", 100);
            // Unlike the prince, rePostIndex is not reset here; the reset is done in OnDragMove
            // instead.
            subScroll.choseContent[3] = -1;

        }

        doubleScroll.GetComponent<CustomDoubleScroll>().HideChoicedSubScroll();
        return true;
    }
	/// <summary>
	/// 方法作用：触摸结束，让动画立即执行
	/// </summary>
	/// <param name="sender"></param>
	/// <returns></returns>
	private bool TouchEnd(DragObject sender)
	{
		//重新开启随机的系统
		GameObject.Find ("PBase").GetComponent<RandomIdleController> ().isEnable = true;
		// Disabling the agent on release stops walking at once, even short of the last
		// destination.
		agent.enabled = false;
		//拖动完成,隐藏箭头
		HOTween.Kill(princessArrow.renderer.material);
		princessArrow.renderer.material.color = new Color(1f, 1f, 1f, 0F);
		isGoOn = true;
        //如果重设动作的标志不是-10的话,说明是中途重摆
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

        // Pose values: 205+index is the one-shot clip from TakePhoto, 200+index the looping hold;
        // either maps back to index 0-4, e.g. 208 and 203 both give 3.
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

        // Dragging during a group pose (11-15, positive or negated) clears any pending resume, so
        // release goes back to 100 instead of a solo pose.
        if (Mathf.Abs(ani.animator.GetInteger("eat")) >= 11 && Mathf.Abs(ani.animator.GetInteger("eat")) <= 15)

        {
            rePostIndex = -10;
        }
        // Cleared after the first move event so later frames, already on walk 101, do not
        // overwrite the recorded pose.
        isGoOn = false;
        RaycastHit hit;
        //如果射线检测到场景的某个地方,输出地面上的碰撞点
        if (Physics.Raycast(ray, out hit))
        {
            // Shifting gives a one-bit mask, e.g. layer 9 gives 512, so only colliders on
            // walkLayer can be walked to.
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
		ani.PlayAnimation ("eat", index+205);
        // Read immediately after PlayAnimation, so the length may belong to the state still
        // current on this frame.
        float time = ani.animator.GetCurrentAnimatorStateInfo(0).length;
        Debug.Log("&&&" + time);
        StartCoroutine(CirculationPost(index, time));
 
	}

    private  IEnumerator  CirculationPost( int index, float time)
    {

          // Waits one clip length, then switches to the looping hold index+200 if the one-shot
          // has not been replaced meanwhile (a drag, another pose or its cancel).
          yield return new WaitForSeconds(time);

        if (ani.animator.GetInteger("eat") == index+205)
            ani.PlayAnimation("eat", index+200);
    }
    /// <summary>
    /// 取消照片播放的方法（动画）
    /// </summary>
    /// <param name="index"></param>
	public void CancelTakePhoto(int index)
	{

		ani.PlayAnimation ("eat", index+210, CancelTakePhotoEnd);
	}

	void CancelTakePhotoEnd (CustomAnimator a)
	{
		ani.PlayAnimation ("eat", 100);
	}

	/// <summary>
	/// Negative values on "eat" mark the idle phase of action num; without isStop the action is
	/// replayed 0.5 s later if nothing has replaced the idle phase.
	/// </summary>
	protected void GoIdle(int num, bool isStop)  //进入第一个动作
	{
		isCirculation = true;

		if (isStop) {
			ani.PlayAnimation ("eat", -num);

		} else {
			
			ani.PlayAnimation ("eat", -num);
			StartCoroutine (GoOn (num));


		}
	}

	IEnumerator GoOn(int num)//idle状态下执行这个状态
	{



		yield return new WaitForSeconds(0.5f);
		if (ani.animator.GetInteger ("eat") == -num)
			ReturnAnimation (num);
	}

	protected void ReturnAnimation(int num)//有时候会覆盖
    {

        // The completion callback calls GoIdle again, so the cycle repeats until another
        // PlayAnimation replaces the state.
        ani.PlayAnimation("eat", num, delegate (CustomAnimator a)
        {
            GoIdle(num, false);
        });
	}

        /// <summary>
        /// 合影
        /// </summary>
        /// <param name="index">里面存的是在哪个位置选择的重设的动作</param>
        public virtual void GroupPhoto(int index)
    {
        isGoOn = false;
        isCirculation = false;
        // The NavMeshAgent is on the parent, so the parent is placed back at the fixed group photo
        // spot.
        transform.parent.transform.position = originalPosition;
        transform.parent.transform.rotation = originalRotation;
        ani.PlayAnimation("eat", index + 11, delegate
        {
            // Stores the negated group value, e.g. index 1 gives 12 and postIndex -12.
            postIndex = -(index + 11);
            isGroupPhoto = true;
            ani.PlayAnimation("eat", 100, delegate (CustomAnimator b)
            {
                ReturnAnimation(index + 11);
            });
        });
    }

   
	}
