/*
 * Handles the snapshot screen's buttons by name: sharing, mailing or saving the last screenshot,
 * closing, and a save confirmation.
 */
using UnityEngine;

public class Snapshot : MonoBehaviour
{
    /// <summary>
    /// Raised on the close button; the owner decides what closing does.
    /// </summary>
    public event ED_Void OnClickClose;

    public event ED_Void OnClickSave;

    private void OnSnapshotButtonClick()
    {
        string name = UIButton.current.name;
        if (name == "ButtonShare")
        {
            Common.PlaySoundEffect("Common:button");
            // SaveLastScreenshot supplies the image that is shared.
            WJUtils.SharePhoto(WJUtils.SaveLastScreenshot(false), string.Empty, "YOUR_FACEBOOK_APP_ID");
        }
        else if (name == "ButtonEmail")
        {
            Common.PlaySoundEffect("Common:button");
            WJUtils.SendEMail("|Princess Love Diary - Sweet Date Story!|Look at the best app for you!\n\nIt's the funnest Kids game.\n\nHere is a link to Princess Love Diary - Sweet Date Story in the App Store: https://play.google.com/store/apps/details?id=com.torvilor.lovediary|" + WJUtils.SaveLastScreenshot(false));
        }
        else if (name == "ButtonPhotos")
        {
            Common.PlaySoundEffect("Common:button");
            WJUtils.SaveLastScreenshotToSystemAlbum("LoveDiary");
        }
        else if (name == "ButtonClose")
        {
            Common.PlaySoundEffect("Common:close");
            if (this.OnClickClose != null)
            {
                this.OnClickClose();
            }
        }
        else if (name == "ButtonSave")
        {
            Common.PlaySoundEffect("Common:button");
            // Because this runs inside Snapshot, OnClickSave here is the current delegate value,
            // so only handlers already attached are passed to the dialog's OK event; ones added
            // later are not.
            NormalPopupBox.ShowDialog().OnClickOk += this.OnClickSave;
        }
    }
}
