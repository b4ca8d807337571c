using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The item picker: one ScrollLayer per item type, shown one at a time, and one tab button per
/// layer (same index). It passes the layers' item events and selected-key queries on to the
/// scene, and raises OnTypeChange when a tab shows another type.
/// </summary>
public class ScrollContainer : MonoBehaviour
{
	public List<ScrollLayer> Layers = new List<ScrollLayer>();
	public List<UIButton> TypeButtons = new List<UIButton>();

	public ScrollItem.EventNormal OnItemTouchBegin;
	public ScrollItem.EventNormal OnItemTouchEnd;
	public ScrollItem.EventNormal OnItemClick;
	public ScrollItem.EventNormal OnItemDragOut;
	public ScrollItem.EventMoving OnItemDraMove;
	public ScrollItem.EventCollision OnItemMoveEnd;
	public ScrollItem.EventNormal OnItemBack;

	public event ScrollLayer.QueryScrollItemKeyByType OnQueryItem;
	public event ED_Void_S OnTypeChange;

	public string CurItemType = string.Empty;
	protected ScrollLayer mCurLayer;

	void Awake()
	{
		for (int i = 0; i < Layers.Count; i++)
		{
			ScrollLayer layer = Layers[i];
			layer.OnItemTouchBegin += delegate(ScrollItem item) {
				if (OnItemTouchBegin != null) OnItemTouchBegin(item);
			};
			layer.OnItemTouchEnd += delegate(ScrollItem item) {
				if (OnItemTouchEnd != null) OnItemTouchEnd(item);
			};
			layer.OnItemClick += delegate(ScrollItem item) {
				if (OnItemClick != null) OnItemClick(item);
			};
			layer.OnItemDragOut += delegate(ScrollItem item) {
				if (OnItemDragOut != null) OnItemDragOut(item);
			};
			layer.OnItemDraMove += delegate(ScrollItem item, Vector3 collisionPos) {
				if (OnItemDraMove != null) OnItemDraMove(item, collisionPos);
			};
			layer.OnItemMoveEnd += delegate(ScrollItem item, Vector3 collisionPos) {
				return OnItemMoveEnd != null && OnItemMoveEnd(item, collisionPos);
			};
			layer.OnItemBack += delegate(ScrollItem item) {
				if (OnItemBack != null) OnItemBack(item);
			};
			layer.OnQueryItem += delegate(string typeKey) {
				return OnQueryItem != null ? OnQueryItem(typeKey) : string.Empty;
			};
			TypeButtons[i].onClick.Add(new EventDelegate(delegate { OnClickType(layer); }));
		}
		// The first layer is shown at the start; the scenes run their own type change for it.
		ShowLayer(Layers[0]);
	}

	protected void OnClickType(ScrollLayer layer)
	{
		if (layer == mCurLayer) return;
		ShowLayer(layer);
		if (OnTypeChange != null) OnTypeChange(CurItemType);
	}

	protected void ShowLayer(ScrollLayer layer)
	{
		mCurLayer = layer;
		CurItemType = layer.ScrollItemType;
		foreach (ScrollLayer l in Layers)
		{
			l.gameObject.SetActive(l == layer);
		}
		// A layer shown again picks up selections made while it was hidden.
		if (layer.GetScrollItems != null) layer.RefreshCurScrollList();
	}

	public void MoveComplete()
	{
		mCurLayer.MoveComplete();
	}

	public void RefreshCurScrollList()
	{
		mCurLayer.RefreshCurScrollList();
	}
}
