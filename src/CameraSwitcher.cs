using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Switches the scene's view from one camera object to another of its list (which may start
/// hidden): the current one is hidden, the named one shown, and the caller's camera reference
/// moves to the shown one's component.
/// </summary>
public class CameraSwitcher : MonoBehaviour {
	public List<GameObject> cameraList = new List<GameObject>();

	public void Switch<T>(GameObject current, string name, ref T cam) where T : Component {
		GameObject next = cameraList.Find(c => c != null && c.name == name);
		if (next == null) {
			Debug.LogError("CameraSwitcher: no camera named " + name);
			return;
		}
		if (current != null && current != next) {
			current.SetActive(false);
		}
		next.SetActive(true);
		cam = next.GetComponentInChildren<T>();
	}
}
