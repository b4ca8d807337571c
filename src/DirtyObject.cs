using UnityEngine;

/// <summary>
/// A component whose view is refreshed on the frame after it is marked dirty, however often it is marked.
/// </summary>
public class DirtyObject : MonoBehaviour {

	protected bool mIsDirty = true;

	public void Dirty() {
		mIsDirty = true;
	}

	protected virtual void LateUpdate() {
		if (mIsDirty) {
			mIsDirty = false;
			OnDoRefresh();
		}
	}

	protected virtual void OnDoRefresh() {
	}
}
