/*
 * Bottom-edge tray whose ControlRoot children become draggable items. Awake adds a KeepSideWidget
 * docked to the bottom and gives each child a smooth-moving DragObject with its collider off. It
 * re-raises their touch, move and go-back events as the tray's own events, returning false when
 * nothing is subscribed. MoveIn and MoveOut slide the tray over 0.5 seconds and keep the colliders
 * on only while it is in. SetFingerTipEnable runs a looping hint that moves the BgRoot finger from
 * its origin to mTargetFingerPosObj.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;

public class TrayContainer : MonoBehaviour {
	public GameObject 	mControlRoot;
	public GameObject 	mBgRoot;
	public bool			mIsFinish;
	public GameObject   mTargetFingerPosObj;
	
	private KeepSideWidget mSideWidget;
	private List<GameObject> mControlItems;
	private GameObject       mFingerTip;
	private Vector3			 mFingerOriginPos = Vector3.zero;

	void Awake () {
		this.mControlRoot = WJUtils.FindGameObjectByName(gameObject, "ControlRoot");
		this.mBgRoot      = WJUtils.FindGameObjectByName(gameObject, "BgRoot");
		this.mIsFinish	  = false;
		
		this.mSideWidget  = gameObject.AddComponent<KeepSideWidget>();
		this.mSideWidget.PlaceToSide(UIAnchor.Side.Bottom, false);

		// 下面可控节点交给 DragObject 管理
		this.mControlItems = new List<GameObject>();
		Transform trans = this.mControlRoot.transform;
		foreach(Transform child in trans) {
			// 先退种子在拖拽管理器中标记
			this.mControlItems.Add(child.gameObject);
			
			// 再将节点交给拖拽管理器
			DragObject drag = child.gameObject.AddComponent<DragObject>();
			// Items stay untouchable until MoveIn's slide finishes and SetColliderEnable(true)
			// turns them on.
			drag.GetComponent<Collider>().enabled = false;
			drag.IsSmoothMove		= true;
			drag.NoTouchEffect		= true;
			drag.OnTouchBegin		+= OnTrayContainerTouchBegin;
			drag.OnTouchEnd			+= OnTrayContainerTouchEnd;
			drag.OnMoving			+= OnTrayContainerMoving;
			drag.OnGoBack			+= OnTrayContainerGoback;
		}
		
		// 手指提示
		this.mFingerTip = WJUtils.FindGameObjectByName(this.mBgRoot, "finger");
		this.mFingerTip.SetActive(false);
		
		// This origin is where every hint move starts, and where the finger is put back after each
		// move and on disable.
		this.mFingerOriginPos = this.mFingerTip.transform.position;
	}

	public event DragObject.EventTouchBegin OnTouchBegin;
	public event DragObject.EventTouchEnd   OnTouchEnd;
	public event DragObject.EventMoving     OnMoving;
	public event DragObject.EventGoBack     OnGoBack;
	
	protected bool OnTrayContainerTouchBegin(DragObject sender) {
		if(OnTouchBegin != null) {
			return OnTouchBegin(sender);
		}		
		return false;
	}
	
	protected bool OnTrayContainerTouchEnd(DragObject sender) {
		if(OnTouchEnd != null) {
			return OnTouchEnd(sender);
		}
		
		return false;
	}
	
	protected bool OnTrayContainerMoving(DragObject sender, Vector2 delta) {
		if(OnMoving != null) {
			return OnMoving(sender, delta);
		}
		
		return false;
	}
	
	protected bool OnTrayContainerGoback(DragObject sender) {
		if(OnGoBack != null) {
			return OnGoBack(sender);
		}
		
		return false;
	}
	
	public void SetColliderEnable(bool isEnable) {
		Transform trans = this.mControlRoot.transform;
		foreach(Transform child in trans) {
			DragObject drag = child.gameObject.GetComponent<DragObject>();
			// Children without a DragObject are left alone.
			if(drag != null) {
				drag.GetComponent<Collider>().enabled = isEnable;
			}
		}
	}
	
	public void MoveIn(ED_Void callback = null, float delay = 0) {
		this.mSideWidget.MoveIn(0.5f, Ease.InOutBack, delegate(KeepSideWidget sender) {
			this.SetColliderEnable(true);
			if(callback != null) {
				callback();
			}
		}, delay);
	}
	
	public void MoveOut(ED_Void callback = null, float delay = 0) {
		// Colliders go off before the slide starts, so no item can be grabbed while the tray is
		// leaving.
		this.SetColliderEnable(false);
		this.mSideWidget.MoveOut(0.5f, Ease.InOutBack, delegate(KeepSideWidget sender) {

			if(callback != null) {
				callback();
			}
		}, delay);
	}
	
	public void SetFingerTipEnable(bool isEnable) {
		if(isEnable) {
			this.mFingerTip.SetActive(false);
			// A loop still running is stopped and its finger put back first, so a mid-move
			// position never becomes the origin.
			if (DOTween.Kill(this.mFingerTip) > 0)
				this.mFingerTip.transform.position = this.mFingerOriginPos;
			this.mFingerOriginPos = this.mFingerTip.transform.position;
			
			// The scene camera takes the target's world position to screen space and the UI camera
			// takes it back to world space, so the finger lands over the target on the UI layer; z
			// keeps the finger's own depth.
			Vector3 destPos = Camera.main.WorldToScreenPoint(this.mTargetFingerPosObj.transform.position);
			destPos = UICamera.mainCamera.ScreenToWorldPoint(destPos);
			destPos.z = this.mFingerOriginPos.z;
			
			DOTween.Kill(this.mFingerTip);
			// One loop lasts 13.4 seconds: a 5-second wait, then three 2.5-second moves, each
			// followed by a hide, a reset to origin and a 0.3-second gap. SetLoops(-1) repeats the
			// whole loop, wait included, until the hint is disabled.
			Sequence q = DOTween.Sequence();
			q.AppendInterval(5.0f);
			q.AppendCallback(()=>{
				this.mFingerTip.SetActive(true);
			});
			q.Append(this.mFingerTip.transform.DOMove (destPos, 2.5f).SetEase (Ease.InOutSine));
			q.AppendCallback(()=>{
				this.mFingerTip.SetActive(false);
				this.mFingerTip.transform.position = this.mFingerOriginPos;
			});
			q.AppendInterval(0.3f);
			q.AppendCallback(()=>{
				this.mFingerTip.SetActive(true);
			});
			q.Append(this.mFingerTip.transform.DOMove (destPos, 2.5f).SetEase (Ease.InOutSine));
			q.AppendCallback(()=>{
				this.mFingerTip.SetActive(false);
				this.mFingerTip.transform.position = this.mFingerOriginPos;
			});
			q.AppendInterval(0.3f);
			q.AppendCallback(()=>{
				this.mFingerTip.SetActive(true);
			});
			q.Append (this.mFingerTip.transform.DOMove (destPos, 2.5f).SetEase (Ease.InOutSine));
			q.AppendCallback(()=>{
				this.mFingerTip.SetActive(false);
				this.mFingerTip.transform.position = this.mFingerOriginPos;
			});
			q.AppendInterval(0.3f);
			q.SetLoops(-1);
			// The id lets DOTween.Kill(mFingerTip) find and stop this sequence.
			q.SetId (this.mFingerTip);
		} else {
			this.mFingerTip.SetActive(false);
			// Putting the finger back after the kill leaves it at its origin for the next enable.
			DOTween.Kill(this.mFingerTip);
			this.mFingerTip.transform.position = this.mFingerOriginPos;
		}
	}
}
