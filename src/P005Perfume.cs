/*
 * Runs a 5 second perfume timer on the TimeProgress sprite. Enabling it refills the sprite, drains
 * it linearly to 0 and raises OnPerfumeFinish at the end. Disabling it refills the sprite, kills
 * the tween and hides the sprite. A call with the current state does nothing.
 */
using UnityEngine;
using DG.Tweening;

/// <summary>
/// 香水控制对象
/// </summary>
public class P005Perfume : MonoBehaviour
{
	public delegate void PerfumeFinish(P005Perfume perfume);
	// 香水完成
	public event PerfumeFinish OnPerfumeFinish;

	// 是否在运行
	private bool mIsRuning;

	// 进度条
	private GameObject mTimeProgress;

	void Awake()
	{
		mTimeProgress = WJUtils.FindGameObjectByName(this.gameObject, "TimeProgress");
	}

	// Update is called once per frame
	void Update ()
	{
	
	}

	/// <summary>
	/// 设置香水是否激活
	/// </summary>
	/// <param name="isEnable">If set to <c>true</c> is enable.</param>
	public void SetPerfumeEnable(bool isEnable)
	{
		if(mIsRuning != isEnable)
		{
			mIsRuning = isEnable;
			UISprite sprite = mTimeProgress.GetComponent<UISprite>();
			if(isEnable)
			{
				mTimeProgress.SetActive(true);
				sprite.fillAmount = 1;
				DOTween.Kill(mTimeProgress,false);
				Tween tween = DOTween.To(() => sprite.fillAmount, value => sprite.fillAmount = value, 0, 5);
				tween.SetEase(Ease.Linear);
				tween.OnComplete(delegate{
					if(OnPerfumeFinish != null)
					{
						OnPerfumeFinish(this);
					}
				});
				// The tween's id is the progress object, so DOTween.Kill(mTimeProgress) in either
				// branch stops a timer that is still running.
				tween.SetId(mTimeProgress);
			}
			else
			{
				sprite.fillAmount = 1;
				DOTween.Kill(mTimeProgress,false);
				mTimeProgress.SetActive(false);
			}
		}
	}
}
