using UnityEngine;

/// <summary>
/// Fades its particle effect out: emission ends fadeoutTime seconds after FadeOut (the particles
/// stop) and the callback is raised; RecoveryRate cancels a pending fade so the effect emits again.
/// </summary>
public class ParticleControlFade : MonoBehaviour {
	public float fadeoutTime = 1.0f;

	protected ED_Void mFadeCall;

	public void FadeOut(ED_Void call = null) {
		mFadeCall = call;
		CancelInvoke("OnFadeOver");
		Invoke("OnFadeOver", fadeoutTime);
	}

	public void RecoveryRate() {
		CancelInvoke("OnFadeOver");
		mFadeCall = null;
	}

	protected void OnFadeOver() {
		foreach (ParticleSystem ps in GetComponentsInChildren<ParticleSystem>(true)) {
			ps.Stop(false);
		}
		ED_Void call = mFadeCall;
		mFadeCall = null;
		if (call != null) {
			call();
		}
	}
}
