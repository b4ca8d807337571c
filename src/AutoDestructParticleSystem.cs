using UnityEngine;

/// <summary>
/// Removes its object once its particle system has stopped playing; DestroyCall is raised just
/// before.
/// </summary>
public class AutoDestructParticleSystem : MonoBehaviour {
	public event ED_Void DestroyCall;

	protected bool mDone = false;

	void Update() {
		ParticleSystem ps = GetComponent<ParticleSystem>();
		if (mDone || ps == null || ps.isPlaying) {
			return;
		}
		mDone = true;
		if (DestroyCall != null) {
			DestroyCall();
		}
		Destroy(gameObject);
	}
}
