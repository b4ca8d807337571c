using UnityEngine;

/// <summary>
/// Second-level list of a CustomDoubleScroll: shows the sub items of the entry picked above it
/// (the parent sets prefix to prefixList[entry]) and keeps, per entry, the sub item chosen last.
/// </summary>
public class CustomSubScroll : CustomScroll
{
    [HideInInspector]
    public int[] choseContent; // 每个主菜单项上次选中的子项，-1 为未选

    protected CustomDoubleScroll doubleScroll;

    public ScrollState scrollState
    {
        get { return state; }
    }

    void Awake()
    {
        // The parent hides this list in its Start, maybe before this list's own Start has run, and
        // Show needs keep at the first click.
        keep = GetComponent<KeepSideWidget>();
        // One slot per top-level entry, in prefixList order; nothing is chosen at first.
        doubleScroll = GetComponentInParent<CustomDoubleScroll>();
        choseContent = new int[doubleScroll.prefixList.Count];
        for (int i = 0; i < choseContent.Length; i++)
        {
            choseContent[i] = -1;
        }
    }

    void Start()
    {
        base.Start();
        OnItemTouchEnd += ChoseItem;
    }

    /// <summary>
    /// The slot of the entry whose prefix, less its last character, is key; -1 if none.
    /// </summary>
    public int GainChoseContentKey(string key)
    {
        for (int i = 0; i < doubleScroll.prefixList.Count; i++)
        {
            string fix = doubleScroll.prefixList[i];
            if (fix.Substring(0, fix.Length - 1) == key)
            {
                return i;
            }
        }
        return -1;
    }

    /// <summary>
    /// Sets the state by its number in ScrollState.
    /// </summary>
    public void ChangeState(int state)
    {
        this.state = (ScrollState)state;
    }

    /// <summary>
    /// Slides the list in, or out when it is shown. With reload a shown list is put back off its
    /// side and slides in again; call (the new content) runs before the list slides in.
    /// </summary>
    public void Switch(float duration, bool reload = false, ED_Void call = null)
    {
        if (state == ScrollState.Showed)
        {
            if (!reload)
            {
                Hide(duration);
                return;
            }
            state = ScrollState.Hided;
        }
        if (call != null) call();
        Show(duration);
    }

    /// <summary>
    /// A tap has just pressed or released the item (ScrollItemNormal.ChangeIcon): a pressed item is
    /// the only one shown pressed and becomes the entry's choice; a released one clears it.
    /// </summary>
    void ChoseItem(ScrollItemBase item)
    {
        ScrollItemNormal normal = item as ScrollItemNormal;
        int key = GainChoseContentKey(prefix.Substring(0, prefix.Length - 1));
        if (normal.pressed)
        {
            Load(prefix, false);
            normal.Load(prefix, true);
            choseContent[key] = item.index;
        }
        else
        {
            choseContent[key] = -1;
        }
    }
}
