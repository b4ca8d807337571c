using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The prince's bath. Once loaded the tool tray slides in and its finger hint starts. While a tool
/// is dragged the prince's body collider is on, and the touch is cast onto him: the tool's own
/// collider ("&lt;tool name&gt;Collider" under Art) goes to that point, where the bubbles and water
/// drops meet it by their own rules, and the perfume starts its countdown there. Each bubble popped,
/// drop dried and perfume finished flies a heart to the bar; a full bar shows Next.
/// </summary>
public class P005Scene : PMiniGame
{
	// 工具投射到的部位
	protected const string TouchPart = "prince";

	protected P005Role mRole;
	protected TrayContainer mTray;
	protected GameObject mArt;
	protected Collider mToolCollider;
	protected List<P005WaterDrop> mWaterDrops;

	protected override void SuperAwake()
	{
		base.SuperAwake();

		mArt = GameObject.Find("Art");
		mRole = FindObjectOfType<P005Role>();

		mTray = FindObjectOfType<TrayContainer>();
		mTray.OnTouchBegin += OnToolTouchBegin;
		mTray.OnMoving += OnToolMoving;
		mTray.OnTouchEnd += OnToolTouchEnd;

		foreach (P005Bubble bubble in FindObjectsOfType<P005Bubble>())
		{
			bubble.OnCollision += OnItemDone;
		}
		mWaterDrops = new List<P005WaterDrop>(FindObjectsOfType<P005WaterDrop>());
		FindObjectOfType<P005Perfume>().OnPerfumeFinish += delegate { OnItemDone(); };
	}

	protected override void SuperStart()
	{
		base.SuperStart();
		AutoInitRightTopButton();
	}

	protected override void OnLoaded()
	{
		base.OnLoaded();
		mTray.MoveIn(() => mTray.SetFingerTipEnable(true));
	}

	protected override PageNumber GetPageNum()
	{
		return PageNumber.P005;
	}

	void Update()
	{
		// A drop that the dryer has touched stops colliding; then it fades away and counts.
		foreach (P005WaterDrop drop in mWaterDrops.ToArray())
		{
			if (!drop.collider.enabled)
			{
				mWaterDrops.Remove(drop);
				drop.OnWaterDropEvent = OnItemDone;
				drop.Hide(0.3f);
			}
		}
	}

	protected bool OnToolTouchBegin(DragObject sender)
	{
		mRole.EnablePartCollider(TouchPart);
		mToolCollider = WJUtils.FindComponent<Collider>(mArt, sender.name + "Collider");
		return false;
	}

	protected bool OnToolMoving(DragObject sender, Vector2 delta)
	{
		mRole.UpdatePartColliderMesh(TouchPart);
		RaycastHit hit;
		if (Physics.Raycast(Camera.main.ScreenPointToRay(UICamera.currentTouch.pos), out hit))
		{
			if (mToolCollider != null)
			{
				mToolCollider.transform.position = hit.point;
				mToolCollider.enabled = true;
			}
			P005Perfume perfume = sender.GetComponent<P005Perfume>();
			if (perfume != null)
			{
				perfume.SetPerfumeEnable(true);
			}
		}
		return false;
	}

	protected bool OnToolTouchEnd(DragObject sender)
	{
		mRole.RemovePartCollider(TouchPart);
		if (mToolCollider != null)
		{
			mToolCollider.enabled = false;
		}
		return false;
	}

	protected void OnItemDone()
	{
		FlyHeart.CreateHeart(0.1f, delegate(float barValue) {
			// The bar fills once; the next button and the reward heart come only then.
			if (barValue >= 1 && !nextButton.activeSelf)
			{
				nextButton.SetActive(true);
				Common.ShowParticles("Particles/home/fangshe", nextButton).transform.localPosition = new Vector3(0, 0, 60);
				Singleton<GameProgressData>.Instance.ChangeRewardHeart(1);
				HeartTipDialog.ShowDialog(this);
			}
		});
	}
}
