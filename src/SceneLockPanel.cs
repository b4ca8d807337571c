/*
 * Shows a lock panel over a locked scene. The lock button becomes clickable and the mini store
 * opens after one second, and the get-free button appears after 1.5 seconds if reward videos are
 * enabled. A one-second poll hides and destroys the panel once the spa pack is bought or
 * GetFreePanel reports LockKey unlocked.
 */
using System;
using UnityEngine;

public class SceneLockPanel : PopupBoxBase
{
    protected UIButton mLockBtn;
    protected UIButton mGetFreeBtn;
    public string LockKey;

    public static void Popup(string lockKey)
    {
        SceneLockPanel component = WJUtils.InstantiatePrefab("UI/GetFree/Prefabs/SceneLockPanel", UnityEngine.GameObject.Find("UI Root"), true).AddComponent<SceneLockPanel>();
        // Set before Start runs, since OnRefreshUI passes LockKey to GetFreePanel.IsUnlock.
        component.LockKey = lockKey;
        component.Show(0.3f, null, PopupBoxBase.PopupMode.ScaleOutback);
    }

    private void Start()
    {
        this.mLockBtn = WJUtils.FindComponent<UIButton>(base.gameObject, "lock");
        EventDelegate item = new EventDelegate(this, "OnClickLock");
        this.mLockBtn.onClick.Add(item);
        // The collider stays off until OnShowMiniStore, so the lock button can't be tapped during
        // the first second.
        this.mLockBtn.GetComponent<BoxCollider>().enabled = false;
        this.mGetFreeBtn = WJUtils.FindComponent<UIButton>(base.gameObject, "getfree");
        EventDelegate getFreeDelegate = new EventDelegate(this, "OnClickGetFree");
        this.mGetFreeBtn.onClick.Add(getFreeDelegate);
        // Hidden until OnShowGetFree decides whether to show it.
        this.mGetFreeBtn.gameObject.SetActive(false);
        // Checked immediately, then every second, so an unlock made elsewhere closes the panel.
        this.OnRefreshUI();
        base.InvokeRepeating("OnRefreshUI", 1f, 1f);
        base.Invoke("OnShowMiniStore", 1f);
        base.Invoke("OnShowGetFree", 1.5f);
    }

    private void OnShowMiniStore()
    {
        this.mLockBtn.GetComponent<BoxCollider>().enabled = true;
        Store.ShowMiniStore(Store.StoreType.Spa);
    }

    private void OnShowGetFree()
    {
        if (Common.IsEnableVideoGetFree())
        {
            this.mGetFreeBtn.gameObject.SetActive(true);
        }
    }

    private void OnClickClose()
    {
        base.Hide(null, true);
    }

    private void OnClickLock()
    {
        Store.ShowMiniStore(Store.StoreType.Spa);
    }

    private void OnClickGetFree()
    {
        GetFreePanel.Popup(this.LockKey);
    }

    private void OnRefreshUI()
    {
        if (Common.IsSpaPurchased() || GetFreePanel.IsUnlock(this.LockKey))
        {
            // The poll is cancelled first so Hide is not started again while the panel is closing.
            base.CancelInvoke("OnRefreshUI");
            base.Hide(delegate {
                UnityEngine.Object.Destroy(base.gameObject);
            }, false);
        }
    }
}
