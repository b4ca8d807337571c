using UnityEngine;

/// <summary>
/// The eat and tea scene, on the "PBase" object: the princess and the prince at the table. Food, drinks and the
/// teapot are dragged onto them (Food); a tap on an idle role plays one of its gestures (RoleBase.Communicate).
/// </summary>
public class EatScene : PMiniGame {
	protected FingerTip mFingerTip;
	// Gesture indices per role; the third one's voice clips were deleted from the sound table ("P008:005_Delete").
	protected int[] mPrincessGestures = { 1, 2, 4, 5, 6 };
	protected int[] mPrinceGestures = { 1, 2, 4, 5 };
	protected RoleBase mPressedRole;

	protected override PageNumber GetPageNum() {
		return PageNumber.EatScene;
	}

	protected override void SuperAwake() {
		base.SuperAwake();
		mFingerTip = GameObject.Find("UI Root/finger").GetComponent<FingerTip>();
		// The two share the box: after the prince eats it opens only while the princess is not eating.
		Princess princess = GameObject.Find("Art/Princess/princess").GetComponent<Princess>();
		GameObject.Find("Art/Prince/prince").GetComponent<Prince>().interactState = princess.GetAnimatorState;
	}

	protected override void OnLoaded() {
		base.OnLoaded();
		SetFingerTipEnable(true);
	}

	public void SetFingerTipEnable(bool enable) {
		mFingerTip.EnableTip = enable;
	}

	void Update() {
		if(Input.GetMouseButtonDown(0)) {
			mPressedRole = RoleUnderTouch();
		}
		else if(Input.GetMouseButtonUp(0)) {
			RoleBase role = RoleUnderTouch();
			// A tap is a press and release on the same role; it is handed on only while the role is idle.
			if(role && role == mPressedRole && role.canEat && role.ani.animator.GetInteger("eat") == 0) {
				int[] gestures = role is Prince ? mPrinceGestures : mPrincessGestures;
				role.Communicate(gestures[Random.Range(0,gestures.Length)]);
			}
			mPressedRole = null;
		}
	}

	protected RoleBase RoleUnderTouch() {
		RaycastHit hit;
		if(!Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition),out hit))
			return null;
		return hit.collider.GetComponent<RoleBase>();
	}
}
