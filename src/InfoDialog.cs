/*
 * Shows an info dialog whose buttons, told apart by name, close it, open a web page, start a
 * gift-code redemption, send feedback mail or prompt for a rating.
 */
using UnityEngine;

public class InfoDialog : PopupBoxBase
{
    public static void ShowDialog()
    {
        GameObject original = Resources.Load("UI/Base/Prefabs/InfoDialog") as GameObject;
        // The prefab must already carry an InfoDialog component, since the result of GetComponent
        // is used without a check.
        NGUITools.AddChild(GameObject.Find("UI Root"), original).GetComponent<InfoDialog>().Show(null, PopupMode.ScaleOutbackWithAlpha);
    }

    protected override void SuperAwake()
    {
        base.SuperAwake();
    }

    public void OnButtonClick()
    {
        // UIButton.current names the button being clicked, so each button's GameObject name picks
        // its branch.
        string name = UIButton.current.name;
        if (name == "ButtonClose")
        {
            base.Hide(null, true);
        }
        else if (name == "ButtonFacebook")
        {
            WJUtils.OpenURL("http://www.facebook.com/TorvilorGame");
        }
        else if (name == "ButtonConvert")
        {
            // Set before opening the gift-code dialog so that a success grants the full pack,
            // removes ads, tells store listeners and disables this button; the handler then clears
            // itself so it runs once.
            WJUtils.OnHuaWeiGiftCodeSuccessed = delegate {
                WJUtils.SetInAppPurchased(StoreTemplate.Tem(new object[] { "GetAll" }).IapId, true);
                WJUtils.SetAdsRemoved(true);
                WJUtils.RemoveAds();
                Store.NotifyPurchasedCallback();
                WJUtils.FindComponent<UIButton>(base.gameObject, "ButtonConvert").isEnabled = false;
                WJUtils.OnHuaWeiGiftCodeSuccessed = null;
            };
            WJUtils.OpenHuaWeiGiftCode();
        }
        else if (name == "ButtonEmail")
        {
            WJUtils.SendEMail("contact@torvilor.com|Feedback about Princess Love Diary - Sweet Date Story!(Android) V" + WJUtils.GetThisAppVerName());
        }
        else if (name == "ButtonRate")
        {
            WJUtils.PromptForRating(string.Empty, "If you like this game please rate it to keep free updates coming. Thanks!", "https://play.google.com/store/apps/details?id=com.torvilor.lovediary", false);
        }
    }
}
