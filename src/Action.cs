using UnityEngine;

/// <summary>
/// A timed action on a GameObject (the game's own, not System.Action): while Run, step gets the
/// progress 0..1 over duration seconds each frame; at the end overCall is raised once and the
/// action removes itself.
/// </summary>
public class Action : MonoBehaviour {
	public bool Run = false;
	public float duration = 0;
	public event ED_Void_F step;
	public event ED_Void overCall;

	protected float mElapsed = 0;
	protected bool mStopped = false;

	/// <summary>
	/// Starts an action on go; step may be null (a plain timer whose end is overCall).
	/// </summary>
	public static Action runAction(GameObject go, ED_Void_F step, float duration) {
		Action action = go.AddComponent<Action>();
		action.step += step;
		action.duration = duration;
		action.Run = true;
		return action;
	}

	/// <summary>
	/// Removes go's actions without raising their overCall.
	/// </summary>
	public static void stopAllAction(GameObject go) {
		foreach (Action action in go.GetComponents<Action>()) {
			action.mStopped = true;
			action.Run = false;
			Destroy(action);
		}
	}

	public static void pauseAllAction(GameObject go) {
		foreach (Action action in go.GetComponents<Action>()) {
			action.Run = false;
		}
	}

	public static void resumeAllAction(GameObject go) {
		foreach (Action action in go.GetComponents<Action>()) {
			if (!action.mStopped) {
				action.Run = true;
			}
		}
	}

	void Update() {
		if (!Run || mStopped) {
			return;
		}
		mElapsed += Time.deltaTime;
		float progress = duration > 0 ? Mathf.Clamp01(mElapsed / duration) : 1f;
		if (step != null) {
			step(progress);
		}
		if (progress >= 1f) {
			mStopped = true;
			Destroy(this);
			if (overCall != null) {
				overCall();
			}
		}
	}
}
