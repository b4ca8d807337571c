using UnityEngine;

/// <summary>
/// A timer component on a GameObject. step gets the seconds run so far (time): every frame, or
/// every interval seconds when interval is set; a scheduleOnce timer calls it once after its delay
/// and removes itself. pause holds the clock; Run = false stops and removes the timer.
/// </summary>
public class Schedule : MonoBehaviour {
	public bool Run = true;
	public bool pause = false;
	public float interval = 0;
	public float time = 0;
	public event ED_Void_F step;

	protected bool mOnce = false;
	protected float mDelay = 0;
	protected float mSinceStep = 0;

	public static Schedule schedule(GameObject go, ED_Void_F step) {
		Schedule s = go.AddComponent<Schedule>();
		s.step += step;
		return s;
	}

	public static Schedule scheduleOnce(GameObject go, ED_Void_F step, float delay) {
		Schedule s = go.AddComponent<Schedule>();
		s.step += step;
		s.mOnce = true;
		s.mDelay = delay;
		return s;
	}

	void Update() {
		if (!Run) {
			enabled = false;
			Destroy(this);
			return;
		}
		if (pause) {
			return;
		}
		time += Time.deltaTime;
		if (mOnce) {
			if (time >= mDelay) {
				Run = false;
				enabled = false;
				Destroy(this);
				if (step != null) {
					step(time);
				}
			}
			return;
		}
		mSinceStep += Time.deltaTime;
		if (interval > 0) {
			if (mSinceStep < interval) {
				return;
			}
			mSinceStep -= interval;
		}
		if (step != null) {
			step(time);
		}
	}
}
