/*
 * Base for a scroll list entry that forwards drag events from a DragObject on its icon to the
 * owning ScrollBase's callbacks and lets the icon be pulled out of the list. Start subscribes the
 * handlers. OnTouchBegin clears the moved and collided flags. OnMoving sets hasMoved, calls
 * OpenMove to release the icon past the scroll's threshold and stores OnItemMoving's collision
 * result. OnTouchEnd raises OnItemTouchEnd only for a tap without movement and, after a collision,
 * settles the dragged icon and hands the item over to a new clone. OnMoveEnd turns scrolling back
 * on.
 */
using UnityEngine;
using DG.Tweening;
using Holoville.HOTween;

public abstract class ScrollItemBase : MonoBehaviour
{
    public UISprite icon; // 拖动的icon；详情见该
    public ScrollBase scroll;
    public UIDragScrollView drag;
    public UIRect rootWidget; // 作为拖动的按钮的父级
    public int index;
    protected bool collided = false; // 是否发生碰撞
    protected bool hasMoved = false; // if no move will add touch event(没动过没发生拖动?)
    /// <summary>
    /// Each read looks up the DragObject on the current icon and adds one if none is there.
    /// </summary>
    public DragObject dragObj
    {
        get { DragObject d = icon.GetComponent<DragObject>(); return d != null ? d : icon.gameObject.AddComponent<DragObject>(); }   // 如果存在直接赋值，否则直接添加组件
    }

    /// <summary>
    /// Only the UIDragScrollView is switched; the DragObject on the icon is left as it is.
    /// </summary>
    public bool Enabled
    {
        get { return drag.enabled; }
        set { drag.enabled = value; }
    }

    public void Start()
    {
        if (!icon) Debug.LogError("No Icon");
        if (!drag) Debug.LogError("No Drag");
        if (!scroll) Debug.LogError("No Scroll");
        if (!rootWidget) Debug.LogError("No Widget");
        InitEvent(dragObj);
    }

    /*
     * 克隆Icon
     */
    public UISprite CloneIcon(bool createEvent = false)
    {
        // Without createEvent only the sprite copy is returned and the item keeps its old icon.
        UISprite clone = GameUtils.CloneSprite(icon, gameObject, true,true);// （贴图）克隆窗口组件脚本以及不依赖父窗口的预设）
        if (createEvent)
        {
            // drag脚本拖动克隆窗口
            UIDragScrollView dragScroll = clone.gameObject.AddComponent<UIDragScrollView>();
            dragScroll.scrollView = drag.scrollView;
            // The old drag component is destroyed here; drag is pointed at the clone's at the end,
            // so Enabled then switches the new one.
            Destroy(drag);
            // 事件脚本拖动克隆窗口
            DragObject dragObj = clone.gameObject.AddComponent<DragObject>();
            dragObj.IsSmoothMove = this.dragObj.IsSmoothMove;//平滑移动
            dragObj.CanDragMove = this.dragObj.CanDragMove;//是否可以拖动
            dragObj.TouchIncreaseZorder = this.dragObj.TouchIncreaseZorder;//拖动中是否提高窗口层级
            // The clone's DragObject copies the old settings and gets the same handlers, so the
            // item keeps receiving events through it.
            InitEvent(dragObj);

            GameUtils.ChangeWidget(gameObject, clone);
      
            // The clone grows from zero to full size over 0.3 s.
            clone.transform.localScale = new Vector3(0, 0, 1);
            clone.transform.DOScale(new Vector3(1, 1, 1), 0.3f);
            // From here icon and dragObj refer to the clone.
            icon = clone;
            drag = dragScroll;
        }
        return clone;
    }
    protected void InitEvent(DragObject drag)
    {
        drag.OnClick += OnClickItem;
        drag.OnTouchBegin += OnTouchBegin;
        drag.OnTouchEnd += OnTouchEnd;
        drag.OnMoveBegin += OnMoveBegin;
        drag.OnMoving += OnMoving;
        drag.OnMoveEnd += OnMoveEnd;
    }
    /*
     * 触发可移动
     */
    protected void OpenMove(DragObject sender, Vector2 delta)
    {
        // The offset is negative for Right and Bottom, e.g. dragOffset 5 with dir Right releases
        // the icon once delta.x < -5 while vertical drift stays within 10.
        float offset = scroll.GetDragOffset();
        if ((scroll.dir & ScrollBase.Direction.LeftRignt) != 0)
        {
            if (delta.x < offset && Mathf.Abs(delta.y) <= 10)
            {
                // Moves the icon under rootWidget, stops scrolling and lets the DragObject move
                // it; OnMoveEnd turns scrolling back on.
                GameUtils.ChangeWidget(rootWidget.gameObject, icon);// 按钮返回
                scroll.Enabled = false; // 滚动关闭
                sender.CanDragMove = true; // 开启拖动
            }
        }
        else if ((scroll.dir & ScrollBase.Direction.Bottom) != 0)
        {
            if (delta.y < offset && Mathf.Abs(delta.x) <= 10)
            {
                GameUtils.ChangeWidget(rootWidget.gameObject, icon);
                scroll.Enabled = false;
                sender.CanDragMove = true;
            }
        }
        else
        {
        }
    }
    protected virtual bool OnClickItem(DragObject drag)
    {
        if (scroll.OnItemClick != null) scroll.OnItemClick(this);
        return false;
    }

    protected virtual bool OnTouchBegin(DragObject drag)
    {
        hasMoved = false;
        collided = false;
        if (scroll.OnItemTouchBegin != null) scroll.OnItemTouchBegin(this);
        return false;
    }
    protected virtual bool OnTouchEnd(DragObject drag)
    {
        // hasMoved tells a tap from a drag; only taps raise OnItemTouchEnd.
        if (!hasMoved && scroll.OnItemTouchEnd != null) scroll.OnItemTouchEnd(this);
        if (collided)
        {
            if (!drag.IsSmoothMove) HOTween.Complete(drag.transform);
            HOTween.Kill(drag.transform);
            if (!drag.NoTouchEffect)// 按钮放大点击缩小效果
            {
                drag.transform.DOScale(drag.StartScale, drag.EffectDuration);
                drag.transform.DORotateQuaternion(drag.StartRotation, drag.EffectDuration);
            }
            CloneIcon(true); // 克隆对象重置（或者当前拖拽对象重置）
        }
        return collided;
    }
    protected virtual bool OnMoveBegin(DragObject drag)
    {
        // Each drag starts locked; OpenMove unlocks it once the threshold is passed.
        drag.CanDragMove = false;
        if (scroll.OnItemMoveBegin != null) scroll.OnItemMoveBegin(this);
        return false;
    }
    protected virtual bool OnMoving(DragObject sender, Vector2 delta)
    {
        hasMoved = true;
        // OpenMove is retried on each move event until the icon is released, and only on scrolls
        // with canMove.
        if (scroll.canMove && !sender.CanDragMove)
        {
            OpenMove(sender, delta);
        }
        // collided keeps the latest result, which OnTouchEnd reads.
        if (scroll.OnItemMoving != null) collided = scroll.OnItemMoving(this); // 判断和窗口是否发生碰撞
        return false;
    }

    protected virtual bool OnMoveEnd(DragObject drag)
    {
        scroll.Enabled = true;
        if (scroll.OnItemMoveEnd != null) scroll.OnItemMoveEnd(this);
        return false;
    }

    protected virtual bool OnGoBack(DragObject drag)// 返回按钮
    {
        GameUtils.ChangeWidget(gameObject, icon);
        return false;
    }
}
