using UnityEngine;

/// <summary>
/// Raises OnTrigger (a random idle animation) after a random pause of minInterval..maxInterval
/// seconds while isEnable; switching it off restarts the pause.
/// </summary>
public class RandomIdleController : MonoBehaviour {
	public bool isEnable = false;
	public float minInterval = 5f;
	public float maxInterval = 10f;

	public event ED_Void OnTrigger;

	protected float mWait = -1f;

	void Update() {
		if (!isEnable) {
			mWait = -1f;
			return;
		}
		if (mWait < 0f) {
			mWait = Random.Range(minInterval, maxInterval);
		}
		mWait -= Time.deltaTime;
		if (mWait <= 0f) {
			mWait = -1f;
			if (OnTrigger != null) {
				OnTrigger();
			}
		}
	}
}
