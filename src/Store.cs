/*
 * Runs the purchase screens. ShowMainStore and ShowMiniStore instantiate a store prefab whose
 * SuperAwake wires the buttons and shows it. StoreItems register themselves and send purchase
 * results to OnNotifyIapCallback, which marks every item dirty and raises
 * OnStorePurchasedCallback. Ads are hidden while a store is shown and shown again after it hides.
 */
using System.Collections.Generic;
using UnityEngine;

public class Store : PopupBoxBase
{
    /// <summary>
    /// Tags passed with restore and purchase requests; OnNotifyIapCallback compares against these
    /// values.
    /// </summary>
    public const int RESTORE_TAG = 0x2329;
    public const int PURCHASED_TAG = 0x232a;
    /// <summary>
    /// Captured before Show so the value is in place when OnBeginShow reads it.
    /// </summary>
    protected bool mIsAdsVisible = false;
    protected UIButton mBtnRestore = null;
    protected UIButton mBtnBuyAll = null;
    protected UIButton mBtnClose = null;
    [HideInInspector]
    public List<StoreItem> StoreItems = new List<StoreItem>();

    public static event EventStore OnHide;

    public static event EventStore OnStorePurchasedCallback;

    public static void NotifyPurchasedCallback()
    {
        if (Store.OnStorePurchasedCallback != null)
        {
            Store.OnStorePurchasedCallback();
        }
    }

    public static void ShowMainStore()
    {
        Create("UI/Prefabs/Base/Store");
    }

    public static void ShowMiniStore(StoreType type)
    {
        Store store = Create("UI/Prefabs/Base/MiniStore");
        // The mini store has one item; renaming it to the enum name, such as "Spa", sets the key
        // StoreItem uses to look up its template, before its Start runs.
        WJUtils.FindGameObjectByNameInAllChildren(store.gameObject, "StoreItem").name = type.ToString();
    }

    protected static Store Create(string prefabName)
    {
        GameObject parent = GameObject.Find("UI Root/Screen_Center");
        GameObject diaBoxObj = WJUtils.InstantiatePrefab(prefabName, parent, true);
        return diaBoxObj.GetComponent<Store>();
    }

    protected override void SuperAwake()
    {
        base.SuperAwake();
        this.Init();
        this.mIsAdsVisible = WJUtils.IsAdsVisible();
        base.Show(null, PopupMode.ScaleOutbackWithAlpha);
    }

    protected override void SuperStart()
    {
        base.SuperStart();
        // Moved forward to z -500 after showing.
        base.transform.localPosition = new Vector3(0f, 0f, -500f);
    }

    protected override void OnBeginShow()
    {
        base.OnBeginShow();
        if (this.mIsAdsVisible)
        {
            WJUtils.HideAds();
        }
    }

    protected override void OnHidedOver()
    {
        base.OnHidedOver();
        if (this.mIsAdsVisible)
        {
            Common.ShowAdsLastPos();
        }
    }

    protected void OnClickRestore()
    {
        WJUtils.InAppRestore(Store.RESTORE_TAG, delegate (int callbackTag, string callbackValue) {
            this.OnNotifyIapCallback(callbackTag, callbackValue);
        });
    }

    protected void OnClickClose()
    {
        // Clears the delayed close that OnNotifyIapCallback may have scheduled, so the store
        // doesn't hide twice.
        base.CancelInvoke("OnClickClose");
        base.Hide(delegate {
            if (Store.OnHide != null)
            {
                Store.OnHide();
            }
        }, true);
    }

    protected void OnClickBuyAll()
    {
        // The mini store finishes hiding before the main store opens.
        base.Hide(delegate {
            ShowMainStore();
        }, true);
    }

    public void OnNotifyIapCallback(int callbackTag, string callbackValue)
    {
        // Purchases always count; restores count only when the value is "R".
        if ((callbackTag == 0x232a) || ((callbackTag == 0x2329) && (callbackValue == "R")))
        {
            for (int i = 0; i < this.StoreItems.Count; i++)
            {
                // Calls Dirty on every item registered by StoreItem.Start.
                this.StoreItems[i].Dirty();
            }
            if (Store.OnStorePurchasedCallback != null)
            {
                Store.OnStorePurchasedCallback();
            }
            if (Common.IsInAppPurchased())
            {
                // Once all purchases are made, the store closes itself one second later;
                // cancelling first keeps only one close pending.
                base.CancelInvoke("OnClickClose");
                base.Invoke("OnClickClose", 1f);
            }
        }
    }

    protected void Init()
    {
        // "Close" is required; "Restore" and "BuyAll" are optional and checked for null.
        this.mBtnClose = WJUtils.FindGameObjectByNameInAllChildren(base.gameObject, "Close").GetComponent<UIButton>();
        EventDelegate item = new EventDelegate(() => this.OnClickClose());
        this.mBtnClose.onClick.Add(item);
        GameObject buttonObj = WJUtils.FindGameObjectByNameInAllChildren(base.gameObject, "Restore");
        if (buttonObj != null)
        {
            this.mBtnRestore = buttonObj.GetComponent<UIButton>();
            EventDelegate restoreDelegate = new EventDelegate(() => this.OnClickRestore());
            this.mBtnRestore.onClick.Add(restoreDelegate);
        }
        buttonObj = WJUtils.FindGameObjectByNameInAllChildren(base.gameObject, "BuyAll");
        if (buttonObj != null)
        {
            this.mBtnBuyAll = buttonObj.GetComponent<UIButton>();
            EventDelegate buyAllDelegate = new EventDelegate(() => this.OnClickBuyAll());
            this.mBtnBuyAll.onClick.Add(buyAllDelegate);
        }
        if (this.mBtnRestore != null)
        {
            // The restore button is hidden after wiring, so OnClickRestore is not reachable from
            // it.
            this.mBtnRestore.gameObject.SetActive(false);
        }
    }

    public delegate void EventStore();

    public enum StoreType
    {
        GetAll,
        NoAds,
        Spa,
        Date,
        W_Dress,
        W_MakeUp,
        M_Dress
    }
}
