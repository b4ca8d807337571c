/*
 * Shows one store product whose key is its GameObject name. Start finds the parent Store,
 * registers with it and wires the buy click. OnClickBuy starts the purchase and forwards the
 * result to the store. OnDoRefresh sets the icon and switches between the price and a purchased
 * mark.
 */
using Holoville.HOTween;
using UnityEngine;

public class StoreItem : DirtyObject
{
    protected UISprite mBackground = null;
    protected UILabel mPrice = null;
    protected UISprite mPurchased = null;
    protected UIButton mButton = null;
    public Store TargetStore = null;

    private void Start()
    {
        // The item must sit under a Store, since TargetStore is used without a null check.
        this.TargetStore = NGUITools.FindInParents<Store>(base.gameObject);
        this.mBackground = base.GetComponent<UISprite>();
        this.mPrice = WJUtils.FindGameObjectByNameInAllChildren(base.gameObject, "Price").GetComponent<UILabel>();
        this.mPurchased = WJUtils.FindGameObjectByNameInAllChildren(base.gameObject, "Purchased").GetComponent<UISprite>();
        this.mButton = base.GetComponent<UIButton>();
        this.mButton.onClick.Add(new EventDelegate(this, "OnClickBuy"));
        // Registering lets Store.OnNotifyIapCallback mark this item dirty after a purchase or
        // restore.
        this.TargetStore.StoreItems.Add(this);
    }

    protected void OnClickBuy()
    {
        // The GameObject name is the template key, such as "GetAll" or "Spa"; the mini store
        // renames its item to set it.
        StoreTemplate storeTemplate = StoreTemplate.Tem(new object[] { base.gameObject.name });

        // The callback plays sounds for every result; the store decides from the tag and value
        // whether anything changed.
        WJUtils.InAppPurchase(Store.PURCHASED_TAG, storeTemplate.IapId, delegate (int callbackTag, string callbackValue) {

            Common.PlaySoundEffect("Common:013");
            string name = base.gameObject.name;
            if (name != "GetAll")
            {
                if (name == "NoAds")
                {
                    Common.PlaySoundEffect("Common:014");

                }

                else if (name == "Spa")
                {
                    Common.PlaySoundEffect("Common:014");
                }
                else if (name == "Date")
                {
                    Common.PlaySoundEffect("Common:014");
                }
                else if (name == "W_Dress")
                {
                    Common.PlaySoundEffect("Common:014");
                }
                else if (name == "W_MakeUp")
                {
                    Common.PlaySoundEffect("Common:014");
                }
                else if (name == "M_Dress")
                {
                    Common.PlaySoundEffect("Common:014");
                }
            }
            else
            {
                // "GetAll" plays its own sound; the other listed keys share one, and unknown names
                // play only the first sound.
                Common.PlaySoundEffect("Common:015");
            }
            this.TargetStore.OnNotifyIapCallback(callbackTag, callbackValue);
        });
    }

    protected override void OnDoRefresh()
    {
        base.OnDoRefresh();
        StoreTemplate storeTemplate = StoreTemplate.Tem(new object[] { base.gameObject.name });
        this.mBackground.spriteName = storeTemplate.Icon;
        this.mBackground.MakePixelPerfect();
        // One icon is used for every button state, so the look doesn't change on hover or press.
        this.mButton.disabledSprite = storeTemplate.Icon;
        this.mButton.normalSprite = storeTemplate.Icon;
        this.mButton.hoverSprite = storeTemplate.Icon;
        this.mButton.pressedSprite = storeTemplate.Icon;
        bool flag = false;
        // Picks the purchase check for this key; an unknown key logs an error and shows as not
        // purchased.
        if (storeTemplate.key == "GetAll")
        {
            flag = Common.IsInAppPurchased();
        }
        else if (storeTemplate.key == "NoAds")
        {
            flag = WJUtils.IsAdsRemoved();
        }
        else if (storeTemplate.key == "Spa")
        {
            flag = Common.IsSpaPurchased();
        }
        else if (storeTemplate.key == "Date")
        {
            flag = Common.IsDatePurchased();
        }
        else if (storeTemplate.key == "W_Dress")
        {
            flag = Common.IsW_DressPurchased();
        }
        else if (storeTemplate.key == "W_MakeUp")
        {
            flag = Common.IsW_MakeUpPurchased();
        }
        else if (storeTemplate.key == "M_Dress")
        {
            flag = Common.IsM_DressPurchased();
        }
        else
        {
            Debug.LogError("商店项名字错误，不是一个商店项！！！");
        }
        if (flag)
        {
            // Turning off the collider stops an owned item from being bought again.
            base.collider.enabled = false;
            this.mPurchased.gameObject.SetActive(true);
            this.mPrice.gameObject.SetActive(false);
        }
        else
        {
            base.collider.enabled = true;
            this.mPurchased.gameObject.SetActive(false);
            this.mPrice.gameObject.SetActive(true);
            // The price text comes from Common.GetProductPriceByIapId and is set only while the
            // item is not owned.
            this.mPrice.text = Common.GetProductPriceByIapId(storeTemplate.IapId);
        }
    }
}
