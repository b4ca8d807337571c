using UnityEngine;

/// <summary>
/// The lock mark on a menu entry; StoreEventScroll marks the ones that a reward video can unlock
/// and gives each the get-free key of its entry.
/// </summary>
public class LockObject : MonoBehaviour
{
	public bool NeedGetFree = false;
	public string GetFreeKey = string.Empty;
}
