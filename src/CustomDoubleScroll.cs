/*
 * Drives a two-level menu where each item of this scroll picks a category and a child
 * CustomSubScroll shows that category's items, using a sprite prefix taken by index from
 * prefixList. Start builds the top-level items, finds the child scroll, hides it, locks item
 * dragging on this scroll and hooks ClickScroll to OnItemTouchEnd. A tap runs ClickScroll, which
 * is gated by a 0.5 s click interval and the sub scroll's state. It then calls ChangeState, which
 * toggles or switches the sub menu, and LoadAtlas, which swaps the sub prefix and rebuilds its
 * items. lastIndex lets a repeated tap toggle while a tap on a new item switches.
 */
using UnityEngine;
using System.Collections.Generic;


public class CustomDoubleScroll : CustomScroll
{
    public GameObject subNormal;  // 次级单选预设
    public GameObject subItems;  // prefab
    [HideInInspector]
    public CustomSubScroll subScroll;

    protected GameObject doubleScrollItems;

    [Header("DoubleScroll")]
    public List<string> prefixList = new List<string>();

    /// <summary>
    /// Index of the previously tapped item; item indexes start at 0, so the first tap always takes
    /// the switch branch of ChangeState.
    /// </summary>
    private int lastIndex = -1;  // 初始化为-1
    void Start()
    {
        // This Start hides CustomScroll.Start, so the base one is called explicitly to look up the
        // KeepSideWidget that Show and Hide need.
        base.Start();
        GenerateItems();
        subScroll = GetComponentInChildren<CustomSubScroll>();
        if(!subScroll) Debug.LogError("No SubScroll");
        doubleScrollItems = GameObject.Find("DoubleItems");
        if(doubleScrollItems == null){
            Debug.Log("No doubleScrollItems");
        }

        // Deactivation comes after the GetComponentInChildren lookup, which by default skips
        // inactive children and would not find the sub scroll once it is off.
        subScroll.gameObject.SetActive(false);
        canMove = false; // 次级分类菜单设置为不能移动
        subScroll.dir = this.dir;// 子菜单方向设置

        OnItemTouchEnd += ClickScroll;

    }
    void ClickScroll(ScrollItemBase item){
        if (WJUtils.CanClick(0.5f))
        {
            // Taps are ignored while the sub scroll is Showing or Hiding, so a second tap cannot
            // start a competing tween mid-animation.
            if (subScroll.scrollState == ScrollState.Hided || subScroll.scrollState == ScrollState.Showed || subScroll.scrollState == ScrollState.Init)
            {
                ScrollItemNormal CurItem = item as ScrollItemNormal;
                subScroll.GenerateItems();   //先生成子菜单item；避免Sub item按键响应错误
                ChangeState(CurItem);
                // Updated only after ChangeState, which compares the tapped index with the
                // previous value.
                lastIndex = item.index;
            }
        }
        
        GameObject.Find("PBase").GetComponent<RandomIdleController>().isEnable = true;

    }
    bool ChangeState(ScrollItemNormal normalItem)
    {

        // Same item tapped again: if it is pressed, unpress it and hide the sub menu; otherwise
        // reopen the sub menu with this item's category and mark it pressed.
        if (lastIndex == normalItem.index)// 点击相同的Item
        {
            if (normalItem.pressed)// 选中的按下的
            {
                normalItem.Load(this.prefix, false); // 改变为未选中状态
                subScroll.GenerateItems();                //加载item
                // Returns Hide's result, which is false when the sub scroll was not in the Showed
                // state.
                return subScroll.Hide(0.5f); // 隐藏子菜单
            }
            subScroll.Switch(0.5f);
            LoadAtlas(normalItem.index);
            normalItem.Load(normalItem.prefix, true); // 改变为选中状态
        }
        else
        {
            this.Load(this.prefix, false); // 改变父类菜单为 未按下状态
            normalItem.Load(normalItem.prefix, true);  // 改变自己为 按下状态
            // The prefix swap and the reselection run in the delegate passed to Switch rather than
            // straight away.
            subScroll.Switch(0.5f, true, delegate {
                LoadAtlas(normalItem.index);
                subScroll.Load(subScroll.prefix, false);
                // The key is the sub prefix minus its last character, e.g. "rdance_0" gives
                // "rdance_"; choseContent at that key holds the last chosen child index, or -1
                // when nothing was chosen.
                int index = subScroll.GainChoseContentKey(subScroll.prefix.Substring(0, subScroll.prefix.Length - 1));
                if (subScroll.choseContent[index] != -1)
                    subItems.transform.GetChild(subScroll.choseContent[index] + 1).GetComponent<ScrollItemNormal>().Load(subScroll.prefix, true);// 选中上次选的选项
            } );
        }
        return true;
    }
    public void LoadAtlas(int index)// loading spritesheet
    {
        if (index >= prefixList.Count)
        {
            // An index past the end of prefixList logs an error and leaves the sub scroll
            // unchanged.
            Debug.LogError("Out Index");
            return;
        }
        // Items are rebuilt only on a prefix change; ClearItems must come first because
        // GenerateItems does nothing while itemList is non-empty.
        if (subScroll.prefix != prefixList[index])// 与原Prefix不一样则重新加载
        {
            subScroll.prefix = prefixList[index];// SubScroll  的prefix
            subNormal.GetComponent<ScrollItemNormal>().prefix = subScroll.prefix;// Sub的选中图的prefix
            subScroll.ClearItems();// clear 原有的Items
           subScroll.GenerateItems();// 生成新的Items
        }
    }

    /// <summary>
    /// Closes the sub menu if it is active, then unpresses the pressed top-level item, found by
    /// scanning DoubleItems children whose names start with "photo"; if several are pressed, only
    /// the last one found is reset.
    /// </summary>
    public void HideChoicedSubScroll(){
        if(subScroll.gameObject.activeSelf){
            subScroll.GetComponent<CustomSubScroll>().Hide();// hide 子panel
            subScroll.GetComponent<CustomSubScroll>().ChangeState((int)ScrollState.Hided);// 子panel状态设置
        }
        ScrollItemNormal parent = null;
        foreach (Transform child in doubleScrollItems.transform)
        {
            if (child.gameObject.name.StartsWith("photo") && child.GetComponent<ScrollItemNormal>().pressed == true)
            {
                parent = child.GetComponent<ScrollItemNormal>();
            }
        }
        if (parent != null)
        {
            parent.Load(this.prefix,false); // 子panel的父 选中按钮贴图为 未选中
        }
    }
}
