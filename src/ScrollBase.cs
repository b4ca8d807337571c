/*
 * Base for scroll menus whose items are cloned from one prefab, one clone per atlas sprite whose
 * name starts with prefix. GenerateItems builds itemList once, then InitEvent lays the items out
 * in a column or row by dir and gives each its sprite and index. Items report touches and drags
 * back through the public callback fields, which other components fill in. Enabled switches the
 * scroll view and each item's drag together, and GetDragOffset gives the signed threshold items
 * use to pull an icon out of the list.
 */
using UnityEngine;
using System.Collections.Generic;

public abstract class ScrollBase : MonoBehaviour 
{
    [Header("Ref")]
    public GameObject itemPrefab;
    public UIAtlas atlas;
    public UIScrollView scrollView;
    public string prefix;
    protected List<UISpriteData> sprList;
    protected ScrollState state;

    [Header("Param")]
    public Direction dir = Direction.Right;
    public float offset = 30;
    public float dragOffset = 5;
    public bool canMove = true;

    [HideInInspector]
    public List<GameObject> itemList = new List<GameObject>();

    public bool Enabled
    {
        get { return enable; }
        set {
            enable = value;
            scrollView.enabled = value; // scroll
            ScrollItemBase itemBase = null;
            for (int i = 0; i < itemList.Count; i++)
            {
                itemBase = itemList[i].GetComponent<ScrollItemBase>();
                itemBase.Enabled = value; // item中的拖动事件
            }
        }
    }

    protected bool enable = true; // 内部控制字段
    public void Start()
    {
        if (!itemPrefab) Debug.LogError("No Item");
        if (!atlas) Debug.Log("No Atlas");
        if (!scrollView) Debug.LogError("No ScrollView");
    }
    public void GenerateItems()
    {
        sprList = atlas.spriteList;
        // Items are built only from an empty list; call ClearItems first to rebuild with a new
        // prefix.
        if (itemList.Count <= 0)
        {
            itemPrefab.SetActive(true);
            GameObject item = null;
            int index = 0;
            for (int i = 0; i < sprList.Count; i++)
            {
                // Names ending in "a" (the pressed "_a" variants) or "0" are skipped, e.g. with
                // prefix "x" the sprites x1, x1_a, x2 and x2_a yield two items.
                if (sprList[i].name.StartsWith(prefix)  // 获取以给定prefix定义的spriteList
                    && sprList[i].name.Substring(sprList[i].name.Length - 1) != "a"
                    && sprList[i].name.Substring(sprList[i].name.Length - 1) != "0")
                {
                    index++;
                    // Clones become siblings of the prefab under its parent.
                    item = NGUITools.AddChild(itemPrefab.transform.parent.gameObject, itemPrefab);  // 克隆itemPrefab的item
                    item.name = prefix + index + "(clone)";
                    itemList.Add(item);
                }
            }
            InitEvent();
        }
        // The prefab itself is turned off whether or not any items were built.
        itemPrefab.SetActive(false);
    }
 
    public void ClearItems()
    {
        if (itemList.Count > 0)
        {
            for (int i = 0; i < itemList.Count; i++)
            {
                DestroyImmediate(itemList[i]);
            }
            itemList.Clear();
        }
    }
    /// <summary>
    /// LeftRignt is Left|Right and TopBottom equals Bottom, so a Bottom test also matches
    /// TopBottom; Top is zero and matches no flag test.
    /// </summary>
    [System.Flags]
    public enum Direction
    {
        Top = 0,
        Bottom = 1,
        Left = 2,
        Right = 4,
        LeftRignt = 6,
        TopBottom = Bottom,
    }

    public float GetDragOffset()
    {
        // Returns the magnitude of dragOffset, negated for Right and Bottom, and stores it back in
        // the field; e.g. 5 gives -5 for Right and 5 for Left.
        dragOffset = Mathf.Abs(dragOffset);
        switch (dir)
        {
            case Direction.Right:
            case Direction.Bottom:
                dragOffset *= -1;
                break;
        }
        return dragOffset;
    }

    /*
     * 指定Item事件
     */
    public ScrollItemBase GetItemByIndex(int index)
    {
        // Out-of-range indexes return null, as do destroyed entries after an error is logged.
        if (index >= 0 && index < itemList.Count)
        {
            GameObject item = itemList[index];
            if (item) return item.GetComponent<ScrollItemBase>();
            Debug.LogError("NO Item");
        }
        return null;
    }

    protected void GenerateItemEvent(ScrollItemBase itemBase,int index)
    {
        if (itemBase)
        {
            itemBase.icon.atlas = this.atlas; // 为Item赋值指定图集
            // Item i shows sprite prefix+(i+1), matching the 1-based names kept by GenerateItems.
            itemBase.icon.spriteName = prefix + (index + 1);// 依次加载图集中的头像
            itemBase.index = index; //顺序次序
        }
    }
    protected void InitEvent()
    {
        ScrollItemBase itemBase = null;
        GameObject item = null;
        Vector2 size = new Vector2(sprList[0].width,sprList[0].height); // 下标[sprList[0]是因为所有的windows独立分层，不向left,right,botton一样矩形封闭，因此统一用第一个的]
        Vector3 pos = itemPrefab.transform.localPosition; // 原来prefab的position
        for (int i = 0; i < itemList.Count; i++)
        {
            item = itemList[i];
            // Left or Right stacks items downward at pos.y - i*(height+offset), e.g. height 100
            // and offset 30 put item 2 260 units below the prefab; Bottom lays them rightward by
            // width the same way; Top leaves positions unchanged.
            if ((dir & Direction.LeftRignt) != 0)
            {
                item.transform.localPosition = new Vector2(pos.x, pos.y - size.y * i - offset * i);
            }
            else if ((dir & Direction.Bottom) != 0)
            {
                item.transform.localPosition = new Vector2(pos.x + size.x * i + offset * i, pos.y);
            }
            else
            {
            }
            itemBase = item.GetComponent<ScrollItemBase>();
            GenerateItemEvent(itemBase,i);
        }
    }
    public delegate void ScrollCallBack(ScrollItemBase item);
    public delegate bool ScrollBoolCallBack(ScrollItemBase item);

    public ScrollCallBack OnItemTouchBegin;
    public ScrollCallBack OnItemTouchEnd;
    public ScrollCallBack OnItemClick;
    public ScrollCallBack OnItemMoveBegin;
    public ScrollBoolCallBack OnItemMoving;
    public ScrollCallBack OnItemMoveEnd;
}
