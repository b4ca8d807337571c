/**
 * @brief 乐心进度条
 */
using UnityEngine;
using DG.Tweening;

/// <summary>
/// A target value is kept apart from the bar, so increases made during a running tween add to the
/// target instead of to the half-animated bar.
/// </summary>
public class HeartProgressBar : MonoBehaviour {
	
	private ParticleSystem mEffectParticle = null;
	private ParticleSystem mThumbParticle = null;
	private UIProgressBar mProgressBar = null;
    private float mWillProgressValue = 0;
    public ED_Void changeFinish;

	void Awake () {
		mEffectParticle = WJUtils.FindGameObjectByName(this.gameObject, "EffectParticle").GetComponent<ParticleSystem>();
		mThumbParticle = WJUtils.FindGameObjectByName(this.gameObject, "ThumbParticle").GetComponent<ParticleSystem>();
		mProgressBar = this.gameObject.GetComponent<UIProgressBar>();
        mProgressBar.value = 0;
        mWillProgressValue = 0;
	}
	void Start () {}
	void Update () {}

	/// <summary>
    /// 播放滑动特效
    /// </summary>
	protected void PlayEffect() {
		mEffectParticle.Play();
		mThumbParticle.Play();
	}
	/// <summary>
	/// 停止特效
	/// </summary>
	protected void StopEffect() {
		// Only the thumb particles are stopped. The effect particles keep playing.
		mThumbParticle.Stop();
	}
    /// <summary>
    /// 改变进度条值
    /// </summary>
    /// <param name="newValue"></param>
    public void ChangeValueTo(float newValue) {
		PlayEffect();

		// This tweens from the bar's current value to newValue over 0.3 s, in place of a change
		// still running. changeFinish is raised only when the tween completes.
		DOTween.Kill(this);
		Tween tween = DOTween.To(() => mProgressBar.value , 
				(float value) => { mProgressBar.value = value; }
				, newValue, 0.3f);
        tween.SetEase(Ease.OutExpo).SetId(this);
		tween.OnComplete(() => {
			StopEffect();

            if (changeFinish != null) {
                changeFinish();
            }
        });
    }
    /// <summary>
    /// 增加进度
    /// </summary>
    /// <param name="increase"></param>
    public void IncreaseValue(float increase) {
        mWillProgressValue += increase;
        // At 0.9, an increase of 0.3 clamps to 1. A second such increase leaves it at 1 and
        // returns early with no effect.
        mWillProgressValue = Mathf.Clamp(mWillProgressValue, 0, 1f);

        if (mProgressBar.value == mWillProgressValue) return;

        ChangeValueTo(mWillProgressValue);
    }
	// 当前进度值 可能在动画中
    public float GetCurProgressBarValue() {
        return mProgressBar.value;
    }

    /// <summary>
    /// 重置进度条值
    /// </summary>
    public void ResetProgressBar() {
        // The value is set directly, with no tween, no particles and no changeFinish; a change
        // still running is stopped.
        DOTween.Kill(this);
        StopEffect();
        mProgressBar.value = 0;
        mWillProgressValue = 0;
    }
}
