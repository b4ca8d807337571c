/*
 * Drives the in-game pop-up menu. Start subscribes to store purchases and to the menu's open and
 * close events, builds a full-screen mask and removes buttons that don't apply. Opening fades the
 * mask in so a tap outside closes the menu, and closing fades it out. Button clicks, told apart by
 * name, play sounds, open other screens or raise this component's events.
 */
using Holoville.HOTween;
using UnityEngine;

public class PopupMenu : MonoBehaviour
{
    protected DragObject mMask;

    public event EventParamNull OnClickGoHome;

    public event EventParamNull OnClickTakePhoto;

    public event EventParamNull OnMenuClose;

    public event EventParamNull OnMenuOpen;

    public event EventParamNull OnPurchased;

    private void Start()
    {
        Store.OnStorePurchasedCallback += new Store.EventStore(this.OnStoreCallback);
        // Only the store subscription is removed in OnDestroy.
        LBPopupMenu.Current.OnCloseMenu += new LBPopupMenu.EventCloseMenu(this.OnClosePopupMenu);
        LBPopupMenu.Current.OnOpenMenu += new LBPopupMenu.EventOpenMenu(this.OnOpenPopupMenu);
        this.CreateMaskSprite();
        if (Common.IsInAppPurchased())
        {
            LBPopupMenu.Current.RemoveButton("but_store");
        }
        if (!WJUtils.IsMoreGameEnabled())
        {
            LBPopupMenu.Current.RemoveButton("but_mgame");
        }
    }

    private void CreateMaskSprite()
    {
        UISprite wSprite = NGUITools.AddSprite(base.gameObject, LBPopupMenu.Current.ButtonAtlas, "none");
        // Fifty below the menu buttons, so the mask catches taps under the menu but not on its
        // buttons.
        wSprite.depth = LBPopupMenu.Current.ButtonDepth - 50;
        // Starts fully transparent; the open tween raises alpha to 0.3.
        wSprite.color = new Color(0f, 0f, 0f, 0f);
        this.mMask = wSprite.gameObject.AddComponent<DragObject>();
        this.mMask.NoTouchEffect = true;
        this.mMask.CanDragMove = false;
        this.mMask.TouchIncreaseZorder = 0;
        // Scaled up so the sprite covers the whole screen.
        this.mMask.transform.localScale = new Vector3(2999f, 2999f, 1f);
        this.mMask.gameObject.SetActive(false);
        // The mask stays hidden and inactive until OnOpenPopupMenu enables it.
        this.mMask.enabled = false;
        this.mMask.OnTouchBegin += new DragObject.EventTouchBegin(this.OnTouchMaskSprite);
        this.mMask.name = "Mask";
    }

    private bool OnTouchMaskSprite(DragObject sender)
    {
        // A tap on the mask closes the menu, which calls OnClosePopupMenu through the menu's close
        // event.
        LBPopupMenu.Current.CloseMenu(true);
        this.mMask.RemoveEventFocus();
        return true;
    }

    private void OnClosePopupMenu()
    {
        UISprite component = this.mMask.GetComponent<UISprite>();
        // Stops any fade still running on the mask so the open and close fades don't overlap.
        HOTween.Kill(component);
        TweenParms parms = new TweenParms();
        parms.Prop("color", new Color(0f, 0f, 0f, 0f));
        // The mask is disabled only after the fade-out ends, so it keeps catching taps during the
        // 0.3 s fade.
        parms.OnComplete(delegate {
            this.mMask.enabled = false;
            this.mMask.gameObject.SetActive(false);
        });
        HOTween.To(component, 0.3f, parms);
        if (this.OnMenuClose != null)
        {
            this.OnMenuClose();
        }
    }

    private void OnDestroy()
    {
        Store.OnStorePurchasedCallback -= new Store.EventStore(this.OnStoreCallback);
    }

    private void OnOpenPopupMenu()
    {
        // Enabled before the fade-in so taps are caught straight away.
        this.mMask.enabled = true;
        this.mMask.gameObject.SetActive(true);
        UISprite component = this.mMask.GetComponent<UISprite>();
        HOTween.Kill(component);
        TweenParms parms = new TweenParms();
        parms.Prop("color", new Color(0f, 0f, 0f, 0.3f));
        HOTween.To(component, 0.3f, parms);
        if (this.OnMenuOpen != null)
        {
            this.OnMenuOpen();
        }
    }

    private void OnStoreCallback()
    {
        if (this.OnPurchased != null)
        {
            this.OnPurchased();
        }
        // Purchase state is checked again after each purchase, because the store button may only
        // become redundant now.
        if (Common.IsInAppPurchased())
        {
            LBPopupMenu.Current.RemoveButton("but_store");
        }
    }

    public void OnPopupMenuClick(LBPopupMenu popupMenu)
    {
        // The clicked button's GameObject name selects the branch; an unmatched name does nothing.
        string name = UIButton.current.name;
        if (name == "but_home")
        {
            Common.PlaySoundEffect("Common:button");
            if (this.OnClickGoHome != null)
            {
                this.OnClickGoHome();
            }
        }
        else if (name == "but_mic_o")
        {
            Common.PlaySoundEffect("Common:button");
        }
        else if (name == "but_info")
        {
            InfoDialog.ShowDialog();
        }
        else if (name == "but_menu_open")
        {
            Common.PlaySoundEffect("Common:button");
        }
        else if (name == "but_mgame")
        {
            Common.PlaySoundEffect("Common:button");
            WJUtils.ShowMoreGameDialog("20170518pld", "market://search?q=libiitech&c=apps");
        }
        else if (name == "but_store")
        {
            Store.ShowMainStore();
            // Closing the menu here also fades out the mask.
            LBPopupMenu.Current.CloseMenu(false);
        }
        else if (name == "but_take_photo")
        {
            if (this.OnClickTakePhoto != null)
            {
                this.OnClickTakePhoto();
            }
        }
        else if (name == "but_gamecenter")
        {
            Common.PlaySoundEffect("Common:button");
            WJUtils.GameCenterShowLeaderBoard();
        }
    }

    public delegate void EventParamNull();
}
