/*
 * Adds sliding show and hide, plus icon-state forwarding, to ScrollBase. Show and Hide move the
 * panel through Init/Hided, Showing, Showed, Hiding, Hided, tweening it with a KeepSideWidget on
 * the same object and keeping scrolling and item dragging off until the tween ends. Load and
 * EnableReplace pass a prefix and pressed flag, or the replace flag, to each item component that
 * implements ILoadIcon.
 */
using UnityEngine;

public class CustomScroll : ScrollBase, ILoadIcon, IMove
{
    /// <summary>
    /// Looked up in Start when not assigned in the inspector; Show and Hide both return false while
    /// it is missing.
    /// </summary>
    protected KeepSideWidget keep;

    public void Start()
    {
        base.Start();
        if (!keep) keep = GetComponent<KeepSideWidget>();
    }

    public bool Show(float duration = 0.5f, bool animation = true, ED_Void call = null)
    {
        // Shows from Init (the first show) or Hided, and only with keep, which slides it in; like
        // Hide, without keep it does nothing and returns false.
        if (keep && (state == ScrollState.Hided || state == ScrollState.Init))
        {
            state = ScrollState.Showing;
            gameObject.SetActive(true);
            // Scrolling and item dragging are turned back on in the MoveIn callback once the slide
            // ends.
            this.Enabled = false;
            // Unless the widget places itself, it is snapped to its side first so MoveIn starts
            // from there.
            if (!keep.autoPlaceMove) keep.PlaceToSide(keep.side, false);
            keep.MoveIn(duration, DG.Tweening.Ease.InOutBack, delegate(KeepSideWidget a)
            {
                state = ScrollState.Showed;
                this.Enabled = true;
                WJNGUITools.ScrollViewAutoScroll(scrollView, 3f, 0);
                if (call != null) call();
            }, 0);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Acts only from Showed; when the slide ends, call runs first, then the object is destroyed or
    /// deactivated.
    /// </summary>
    public bool Hide(float duration = 0.5f, bool destroy = false, ED_Void call = null)
    {
        if (keep && state == ScrollState.Showed)
        {
            state = ScrollState.Hiding;
            this.Enabled = false;
            keep.MoveOut(duration, DG.Tweening.Ease.InOutBack, delegate(KeepSideWidget a)
            {
                state = ScrollState.Hided;
                if (call != null) call();
                if (destroy) Destroy(gameObject);
                else gameObject.SetActive(false);

            }, 0);
            return true;
        }
        return false;
    }
    public void Load(string fix, bool press)
    {
        ILoadIcon load = null;
        GameObject item = null;
        for (int i = 0; i < itemList.Count; i++)
        {
            item = itemList[i];
            // Items whose component does not implement ILoadIcon are skipped.
            load = item.GetComponent<ScrollItemBase>() as ILoadIcon;
            if (load != null) load.Load(fix,press);
        }
    }

    public void EnableReplace(bool enable)
    {
        ILoadIcon load = null;
        GameObject item = null;
        for (int i = 0; i < itemList.Count; i++)
        {
            item = itemList[i];
            load = item.GetComponent<ScrollItemBase>() as ILoadIcon;
            if (load != null) load.EnableReplace(enable);
        }
    }
}
