using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Holds scene objects that start hidden (GameObject.Find cannot reach them) and shows one by name.
/// </summary>
public class ActiveObject : MonoBehaviour {
	public List<GameObject> objectList = new List<GameObject>();

	public void ActiveGameObject(string name) {
		foreach (GameObject go in objectList) {
			if (go != null && go.name == name) {
				go.SetActive(true);
			}
		}
	}
}
