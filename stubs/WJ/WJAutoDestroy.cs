// Stand-in for the studio framework's WJAutoDestroy: destroys its object Delay seconds after it starts.
using UnityEngine;

public class WJAutoDestroy : MonoBehaviour {
	public float Delay;
	float mTime;

	void Update() {
		mTime += Time.deltaTime;
		if (mTime < Delay) return;
		enabled = false;
		Destroy(gameObject);
	}
}
