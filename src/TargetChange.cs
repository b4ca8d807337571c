/*
 * Picks what the follow camera tracks each frame. Normally that is the selected role's CameraWatch
 * child. In midMode it is a generated point halfway between CameraWatch and the prince's
 * PrinceWatch.
 */
using UnityEngine;

public class TargetChange : RoleChange {
	public GameObject prince;

	public AnimationCamera followCamera;

	public bool midMode=false;

	GameObject middle;
	GameObject princesswatch;
	GameObject princewatch;
	// Use this for initialization
	void Start () {
		base.Start ();

		if (!followCamera)
			followCamera = GetComponentInChildren<AnimationCamera> ();

		if (midMode) {
			if (!prince)
				Debug.LogError ("No Prince");
		
			// The point is created only here, so midMode must already be set at Start before
			// Update relies on middle.
			middle = NGUITools.AddChild (gameObject);
			princewatch = WJUtils.FindGameObjectByNameInAllChildren (prince, "PrinceWatch");
		}

		princesswatch = WJUtils.FindGameObjectByNameInAllChildren (role,"CameraWatch");
	}
	
	// Update is called once per frame
	void Update () {

		if (midMode) {
			middle.transform.position = (princewatch.transform.position + princesswatch.transform.position) / 2;
			// Only yaw is kept, turned 90 degrees from the princess watch, so the point faces
			// sideways to her.
			middle.transform.rotation = Quaternion.Euler (0, princesswatch.transform.eulerAngles.y + 90, 0);
			followCamera.Target = middle;
		} else {
			followCamera.Target = princesswatch;
		}
	}
}
