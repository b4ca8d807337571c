/*
 * A scroll item whose icon switches between a normal sprite prefix+(index+1) and a pressed one
 * with "_a" appended. On a tap without movement, ChangeIcon flips the state when the scroll cannot
 * move, prefix is set and replacing is enabled. Only then does the base touch-end handling run.
 * Load sets both pressed flags, while SubLoad changes only pressedSub.
 */
using UnityEngine;
using DG.Tweening;
using AssemblyCSharp;

public class ScrollItemNormal : ScrollItemBase, ILoadIcon
{
    [HideInInspector]
    public bool pressed = false;
    public bool pressedSub = false; // 右侧按钮指示
    public string prefix = "rdance_0";

    public bool canChangeIcon = true; // 是否可以更换贴图
    private string originName = string.Empty; // 原名称

    void Start()
    {
        base.Start();
    }
    public void ChangeIcon()
    {
        if (!scroll.canMove && canChangeIcon)
        {
            Debug.Log("符合");
        }
        if (!string.IsNullOrEmpty(prefix) && !scroll.canMove && canChangeIcon)
        {
            Debug.Log("you有");
            if (!pressed)
            {
                Load(prefix, true);
            }
            else
            {
                Load(prefix, false);
            }
        }
    }
    public void Load(string fix, bool press)
    {
        if (press)
        {
            // e.g. prefix "rdance_0" and index 2 give "rdance_03_a" when pressed and "rdance_03"
            // otherwise.
            icon.spriteName = fix + (index + 1) + "_a";
        }
        else
        {
            icon.spriteName = fix + (index + 1);
        }
        pressed = press;
        pressedSub = press;

    }
    public void SubLoad(string fix,bool press)
    {
        if (press)
        {
            icon.spriteName = fix + (index + 1) + "_a";
        }
        else
        {
            icon.spriteName = fix + (index + 1);
        }
        pressedSub = press;
    }
    public void EnableReplace(bool enable)
    {
        canChangeIcon = enable;
    }
    protected override bool OnTouchEnd(DragObject drag)
    {
        // ChangeIcon runs before base.OnTouchEnd, so an OnItemTouchEnd listener already sees the
        // flipped pressed state.
        if (!hasMoved)
        {
            ChangeIcon();
        }
        return base.OnTouchEnd(drag);
    }
    
}
