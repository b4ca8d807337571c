/*
 * Marks lock objects under a scroll layer as free to unlock, driven by the inspector list
 * getFreeList. Start collects the LockObject components under layer in hierarchy order. For each
 * true entry i, it sets NeedGetFree and a key of layer.prefix + (i+1), the same name an item at
 * index i gets as its sprite.
 */
using UnityEngine;
using System.Collections.Generic;

public class StoreEventScroll : StoreEventBase
{
    public ScrollBase layer;
    public Store.StoreType type = Store.StoreType.Date;
    public List<bool> getFreeList = new List<bool>();
    private LockObject[] lockObj = new LockObject[0];
    void Start()
    {
        base.Start();
        if (!layer) Debug.LogError("No Layer");
        lockObj = layer.GetComponentsInChildren<LockObject>();
        for (int i = 0; i < getFreeList.Count; i++)
        {
            if (getFreeList[i])     // 指定条件才自动解锁
            {
                lockObj[i].NeedGetFree = getFreeList[i];
                lockObj[i].GetFreeKey = layer.prefix + (i + 1);
            }
        }
    }
    protected override void OnNotifyPurchased()
    {
    }
    protected override void OnNotifyGetFreeVideoClose(string getFreeLockKey, int rewarded)
    {
    }
}
