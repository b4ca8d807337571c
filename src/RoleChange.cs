/*
 * On Start, shows only the rolePairs entry named after the selected role key, stores it as role,
 * and hides the rest.
 */
using UnityEngine;

public class RoleChange : MonoBehaviour {

	public GameObject role;

	public GameObject[] rolePairs = new GameObject[0];

	// Use this for initialization
	public void Start() {
		foreach (var r in rolePairs) {
			if (r.name != Singleton<GameProgressData>.Instance.SelectRoleKey) {
				r.SetActive (false);
			} else {
				r.SetActive (true);
				role = r;
			}
		}
	}
	
}
