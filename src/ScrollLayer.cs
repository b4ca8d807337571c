/*
 * Builds and manages a list of NGUI scroll items of one template type. InitItems creates one item
 * per matching template under the "ItemsList" child and forwards each item's touch, click, drag
 * and move events to the layer's public delegates. ResetItemState then gives every item a display
 * state (selected, level-limited, get-free, locked, new or normal). That state depends on the
 * selected key, the current level, purchases, get-free unlocks and "new" flags stored in
 * PlayerPrefs. States are recomputed every second, after handled clicks and drag-outs, and when a
 * purchase or reward video close is notified.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class ScrollLayer : MonoBehaviour 
{
   
    /// <summary>
    /// Asked for the key of the currently selected item of a template type; the item with that key
    /// becomes Selected.
    /// </summary>
    public delegate string QueryScrollItemKeyByType(string typeKey);
    public event QueryScrollItemKeyByType  OnQueryItem;
	public event QueryCurLevel OnQueryLevel;

    /// <summary>
    /// Supplies the current level that each item's LevelCondition is compared against.
    /// </summary>
    public delegate int QueryCurLevel();

	#region Scroll Layers Config Variable
    [Tooltip("Min move distance")]
	public float moveMinDistance = 10.0f;
	public float ItemSpace = 0.0f;
	public string ScrollItemPrefabPath = string.Empty;
	public string ScrollItemType = string.Empty;
	public Vector3 ItemOffset = Vector3.zero;
	public Vector2 ItemDragValue = Vector2.zero;
	
	#endregion
	
	#region Scroll Layers Evevt
	public ScrollItem.EventNormal OnItemTouchBegin;
	public ScrollItem.EventNormal OnItemTouchEnd;
	public ScrollItem.EventNormal OnItemClick;
	public ScrollItem.EventNormal OnItemDragOut;
	public ScrollItem.EventMoving OnItemDraMove;
	public ScrollItem.EventCollision OnItemMoveEnd;
	public ScrollItem.EventNormal OnItemBack;

	protected bool enable = true;
	/// <summary>
	/// Setting this toggles each item icon's BoxCollider and the "ItemsList" scroll view; the view
	/// is looked up inside the loop, so with no items it is left unchanged.
	/// </summary>
	public bool Enabled
	{
		get { return enable; }
		set
		{
			enable = value;
			foreach (var item in mScrollItems)
			{
				item.mIcon.GetComponent<BoxCollider>().enabled = enable;
			
				UIScrollView scrollView = WJUtils.FindComponent<UIScrollView>(gameObject, "ItemsList");
				if(scrollView)
				{
					scrollView.enabled = enable;
				}
				else
				{
					Debug.LogError("No Drag Component");
				}
			}
		}
	}
	#endregion
	
	#region  Scroll Layers Init
	
	protected List<ScrollItem> mScrollItems = null;
	protected int mNewItemIndex = 0;	
	void Awake()
	{
		InitItems();

		// States are polled every second, starting after one second, so changes made elsewhere
		// appear without an event.
		InvokeRepeating("RefreshCurScrollList", 1.0F, 1.0F);

		WJUtils.OnGetFreeRewardVideoClose += OnNotityGetFree;
		Store.OnStorePurchasedCallback += OnNotityPurchased;
		Store.OnHide += OnNotityStoreClose;
	}
	
	/// <summary>
	/// Removes the same static handlers Awake added, so a destroyed layer is no longer called back.
	/// </summary>
	void OnDestroy()
	{
		Store.OnStorePurchasedCallback -= OnNotityPurchased;
		WJUtils.OnGetFreeRewardVideoClose -= OnNotityGetFree;

		Store.OnHide -= OnNotityStoreClose;
	}
	
	public List<ScrollItem> GetScrollItems
	{
		get
		{
			return mScrollItems;
		}
	}
	
	protected void InitItems()
	{		
		Dictionary<string, ScrollItemTemplate> oAllTemplateDic = ScrollItemTemplate.Dic();
		GameObject gridParent = WJUtils.FindGameObjectByNameInAllChildren(gameObject, "ItemsList");
		Vector3 shiftValue = Vector3.zero;
		UIScrollView scrollView = gridParent.GetComponent<UIScrollView>();
		// Horizontal lists step items to the right and all others step down, since y points up in
		// Unity space.
		if(scrollView.movement == UIScrollView.Movement.Horizontal)
		{
			shiftValue = Vector3.right;
		}
		else
		{
			shiftValue = Vector3.down;
		}

		mScrollItems = new List<ScrollItem>();
		
		int itemIndex = 0;		
		foreach (var item in oAllTemplateDic)
		{
			if(item.Value.Type == ScrollItemType)
			{
				// itemIndex counts only matching templates, so skipped types leave no gaps. For
				// example, in a vertical list with ItemSpace 100, the third match (itemIndex 2)
				// sits at ItemOffset + (0, -200, 0).
				var scrollItem = ScrollItem.Generate(ScrollItemPrefabPath, item.Key, gridParent.transform, ItemOffset + itemIndex * shiftValue * ItemSpace, ItemDragValue);
				scrollItem.OnTouchBegin += delegate(ScrollItem _item) {
					if(OnItemTouchBegin != null) OnItemTouchBegin(_item);
				};
				
				scrollItem.OnTouchEnd += delegate(ScrollItem _item) {
					if(OnItemTouchEnd != null) OnItemTouchEnd(_item);
				};	
				
				// Clicks and drag-outs refresh item states only when a handler is attached.
				scrollItem.OnClick += delegate(ScrollItem _item) {
					if(OnItemClick != null)
					{
						OnItemClick(_item);
						RefreshCurScrollList();
					}
				};	
				
				scrollItem.OnDragOut += delegate(ScrollItem _item) {
					if(OnItemDragOut != null)
					{
						OnItemDragOut(_item);
                        RefreshCurScrollList();
					}
				};	
				
				scrollItem.OnMoving += delegate(ScrollItem _item, Vector3 _collisionPos) {
					if(OnItemDraMove != null) OnItemDraMove(_item, _collisionPos);
				};
				
				scrollItem.OnMoveEnd += delegate(ScrollItem _item, Vector3 _collisionPos) {
					// Passes back the handler's answer, or false when no handler is set.
					if(OnItemMoveEnd != null) return OnItemMoveEnd(_item, _collisionPos);
					return false;
				};
				
				scrollItem.OnReturnBack += delegate(ScrollItem _item) {
					if(OnItemBack != null) OnItemBack(_item);
				};
				
				scrollItem.index = itemIndex;
				scrollItem.moveMinDistance = moveMinDistance;
				mScrollItems.Add(scrollItem);		
				itemIndex ++;
			}
		}
		
		// ResetItemState must run after the list is filled, because it reads each item's Template.
		ResetItemState();
		mNewItemIndex = 0;
		// The loop stops at the first New item, so mNewItemIndex ends as 1 if any item is New and
		// 0 otherwise.
		for (int i = 0;i < mScrollItems.Count;i ++)
		{
			if (mScrollItems[i].CurState == ScrollItem.State.New) {
				mNewItemIndex ++;
				break;
			}
		}
	}
	
	protected void ResetItemState()
	{
		// Stays empty when no query handler is attached, so only an item whose key is empty would
		// match.
		string selectedKey = string.Empty;
		if (OnQueryItem != null) {
			selectedKey = OnQueryItem(ScrollItemType);	
		}
		
		for (int i = 0; i < mScrollItems.Count; i++) 
		{
			// A missing template ends the whole pass, leaving this item and all later ones in
			// their previous state.
			if (mScrollItems [i].Template == null) 
			{
				Debug.LogWarning ("Templete null plz fix it");
				return;
			}
			
			string id = StoreTemplate.Tem(mScrollItems[i].Template.LockType).IapId;
			// An item counts as bought when either its own lock product or the "GetAll" product
			// has been purchased.
			string IapIdUnlockAll = StoreTemplate.Tem("GetAll").IapId;
			bool bouaTodo = WJUtils.IsInAppPurchased(id,IapIdUnlockAll);

			// The selected item's new flag is cleared so it won't show as New later.
			if (mScrollItems [i].Template.key == selectedKey) { // is Selected state?
				mScrollItems [i].CurState = ScrollItem.State.Selected;
				SetIsNewSign (mScrollItems [i].Template.key, false);
			} else {
				if (mScrollItems[i].Template.LevelCondition != string.Empty && OnQueryLevel != null) 
				{	
					string condition = mScrollItems[i].Template.LevelCondition;
					int todo = OnQueryLevel();
					// LevelCondition must be an integer string, since int.Parse throws otherwise.
					// Example: condition "5" at level 3 gives LevelLimit and skips the lock
					// checks.
					int iconLevel = int.Parse(condition);

					if (todo < iconLevel) {
						mScrollItems [i].CurState = ScrollItem.State.LevelLimit;
						continue;
					}
				}
				
				// locked Skins.
				if (mScrollItems[i].Template.IsLocked && !bouaTodo) 
				{

					// Only a get-free item already unlocked through get-free falls through. Other
					// locked items become GetFree when a reward video is ready, and Locked
					// otherwise.
					if (! (mScrollItems[i].Template.CanGetFree 
						&& WJUtils.IsGetFreeUnlocked(mScrollItems [i].GetFreeKey) 
						)) {
						if (mScrollItems[i].Template.CanGetFree 
							&& WJUtils.IsGetFreeRewardVideoReady(true)) { // can GetFree state? 
							mScrollItems [i].CurState = ScrollItem.State.GetFree;
							SetIsNewSign (mScrollItems [i].Template.key, true);
							continue;
						} else {
							mScrollItems [i].CurState = ScrollItem.State.Locked;
							// The new flag is set while the item is locked, so it shows as New
							// once unlocked.
							SetIsNewSign (mScrollItems [i].Template.key, true);
							continue;
						}
					}

				} // endif reset "Lock State"
				
				//Unlocked
				if (mScrollItems[i].Template.LevelCondition != string.Empty 
					|| mScrollItems[i].Template.IsLocked)
				{
					ScrollItem.State prevST = mScrollItems[i].CurState;
					if (IsNewSign(mScrollItems[i].Template.key)) { // additionally transition to is new state
						if(bouaTodo) {
							mScrollItems[i].isLockState = false;
						}
						mScrollItems [i].CurState = ScrollItem.State.New;
						
						// Coming from GetFree means this pass is the unlock. Effects play only for
						// the item whose key matches the last reward video closed, and that key is
						// then cleared so they play once.
						if(prevST == ScrollItem.State.GetFree)
						{
							if(mScrollItems [i].GetFreeKey != mPlayGetFreeKey){
								continue;
							}else{
								mPlayGetFreeKey = string.Empty;
							}
							
							mScrollItems[i].isLockState = false;
							mScrollItems [i].CurState = ScrollItem.State.New;
							// Avoids restarting the unlock sound when it is already playing, for
							// example when several items unlock in one pass.
							if(!Common.IsPlaySoundEffect("Common:002"))
							{
								Common.PlaySoundEffect("Common:002");								
							}
							Common.ShowParticles("Particles/home/unlock",mScrollItems[i].mIcon.gameObject, 2.0f, false);
							
						}	                        
					}
					else
					{
						mScrollItems[i].CurState = ScrollItem.State.Normal;
					}
				}
				else
				{
					mScrollItems [i].CurState = ScrollItem.State.Normal;
				}
			}
		}
	}

	
	public bool IsNewSign(string key)
	{
        // Keys never saved default to 1, so every item counts as new until a 0 is stored for it.
        return PlayerPrefs.GetInt("IsNewSign_" + key, 1) != 0;
	}
	
	public void SetIsNewSign(string key, bool isNew)
	{
        PlayerPrefs.SetInt("IsNewSign_" + key, isNew ? 1 : 0);
        PlayerPrefs.Save();
	}
	
	protected void OnNotityPurchased()
	{
		RefreshCurScrollList();
	}
	
	protected void OnNotityStoreClose()
	{
		
	}

	protected string mPlayGetFreeKey = string.Empty;
	/// <summary>
	/// Stores the key so the next ResetItemState plays unlock effects for that item; the unlock
	/// itself is recorded here only when the language setting is Chinese.
	/// </summary>
	protected void OnNotityGetFree(string getFreeLockKey, int rewarded)
	{
		mPlayGetFreeKey = getFreeLockKey;

        string lang = TORVILOR.IScriptableObjectReader<TORVILOR.SettingReader, TORVILOR.SettingAsset>.ScriptableObject.Language.ToString().ToLower();
        if (lang == "chinese")
            WJUtils.SetGetFreeUnlocked(getFreeLockKey, true);

        RefreshCurScrollList();
	}
	
	public void RefreshCurScrollList()
	{
		ResetItemState();
	}

	public void MoveComplete()
	{
		UIScrollView scrollView = WJUtils.FindComponent<UIScrollView>(gameObject, "ItemsList");
		WJNGUITools.ScrollViewAutoScroll(scrollView, 3f, 0f);
	}
}
#endregion
