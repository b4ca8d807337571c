/*
 * ShowDialog loads the popup prefab from Resources, adds it under the object named "UI Root" and
 * shows it with a scale-and-alpha animation. The child button named "Ok" hides the box, and the
 * callback passed to Hide raises OnClickOk when it has subscribers.
 */
using UnityEngine;

public class NormalPopupBox : PopupBoxBase {
    protected UIButton mBtnOk;

    public event ED_Void OnClickOk;

    public static NormalPopupBox ShowDialog() {
        GameObject objUIRoot = GameObject.Find("UI Root");
        GameObject objPopupBox = NGUITools.AddChild(objUIRoot, Resources.Load("UI/Prefabs/NormalPopupBox") as GameObject);
        objPopupBox.GetComponent<NormalPopupBox>().Show(null, PopupMode.ScaleOutbackWithAlpha);
        return objPopupBox.GetComponent<NormalPopupBox>();
    }

    protected override void SuperAwake() {
        base.SuperAwake();

        mBtnOk = WJUtils.FindGameObjectByNameInAllChildren(this.gameObject, "Ok").GetComponent<UIButton>();
        mBtnOk.onClick.Add(new EventDelegate(OnClickClose));
    }

    protected void OnClickClose() {
        Hide(
            () => {
                if (OnClickOk != null) OnClickOk();
            }, true);
    }
}
