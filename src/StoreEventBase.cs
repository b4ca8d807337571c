/*
 * Base component that subscribes to store purchase and reward video close notifications in Start,
 * unsubscribes in OnDestroy, and routes both to the overridable OnNotifyPurchased.
 */
using UnityEngine;

public class StoreEventBase: MonoBehaviour {
    public bool registEvent = true;

    public void Start() {
        if (registEvent)
        {
            Store.OnStorePurchasedCallback += OnNotifyPurchased;
            WJUtils.OnGetFreeRewardVideoClose += OnNotifyGetFreeVideoClose;
        }
	}

    public void OnDestroy() {
        // registEvent must hold the same value it had in Start for this removal to match the
        // subscription.
        if (registEvent) {
            Store.OnStorePurchasedCallback -= OnNotifyPurchased;
            WJUtils.OnGetFreeRewardVideoClose -= OnNotifyGetFreeVideoClose;
        }
	}

    /// <summary>
    /// By default a reward video close is handled as a purchase; override this to treat them
    /// differently.
    /// </summary>
    protected virtual void OnNotifyGetFreeVideoClose(string getFreeLockKey, int rewarded)
    {
        OnNotifyPurchased();
    }

    protected virtual void OnNotifyPurchased() {
        
    }

}
