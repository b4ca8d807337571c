using UnityEngine;

/// <summary>
/// One row of the photo scene's menu (PhotoScene.eventList): the sub item picked under the row
/// runs ExeOrder with that item's index.
/// </summary>
public class EventBase : MonoBehaviour {

	protected virtual void Start () {
	}

	public virtual void ExeOrder(int index) {
	}
}
