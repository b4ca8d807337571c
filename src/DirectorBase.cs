using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 主控制器：舞蹈场景的导演
/// What both dance directors share: the two dancers (the scene's UserControlAI roles), the follow
/// camera, the routine (roleXML.savedType: the order of dance moves and the timed effects), the
/// effect particles and the named places. A routine runs as: the prince's intro ends
/// (TurnToPrincess), the camera turns to the princess and autoDance starts the schedule (the
/// routine's clock, raising "DanceBegin") and the first move; each time the princess ends a move
/// (PrincessCompleteDance) the next one starts, and after the last the "DanceOver" event is raised.
/// </summary>
public class DirectorBase : MonoBehaviour {
	public AnimationCamera followCamera;
	public CameraSwitcher switchCamera;
	public TargetChange targetChange;
	public UserControlAI princess;
	public UserControlAI prince;
	public RoleXML roleXML;
	public GameObject targetRoot;

	/// <summary>
	/// The dance moves' clips by dance index (the animators' "Dance" value: 0 is idle, -2 the
	/// prince's intro, -4 standing, 10 watching); a clip's length is its move's length.
	/// </summary>
	public List<AnimationClip> danceClips = new List<AnimationClip>();
	public List<ParticleSystem> particleList = new List<ParticleSystem>();

	protected Schedule schedule;
	protected int princessDanceIndex = 0;
	protected int videoIndex = -1;

	protected virtual void Start() {
		GameUtils.ASSERT(followCamera != null, "followCamera null");
		GameUtils.ASSERT(princess != null && prince != null, "dancer null");
		if (roleXML == null) {
			roleXML = GetComponent<RoleXML>();
		}
		GameUtils.ASSERT(roleXML != null, "roleXML null");
	}

	public virtual void dance(int index, bool reset = true) {
	}

	public virtual void startDance(List<int> order, int video) {
	}

	/// <summary>
	/// Starts the routine's clock and its first move; a routine without moves is over at once.
	/// </summary>
	public virtual void autoDance() {
		princessDanceIndex = 0;
		if (schedule) {
			schedule.Run = false;
		}
		schedule = Schedule.schedule(gameObject, null);
		PrefabSingleton<GameUtils>.Instance.invokEvent("DanceBegin");

		List<int> order = roleXML.savedType.orderList;
		if (order.Count > 0) {
			dance(order[0], false);
		} else {
			DanceOver();
		}
	}

	protected virtual void PrincessCompleteDance(CustomAnimator ani) {
		princessDanceIndex++;
		List<int> order = roleXML.savedType.orderList;
		if (princessDanceIndex < order.Count) {
			dance(order[princessDanceIndex], false);
		} else {
			DanceOver();
		}
	}

	/// <summary>
	/// The routine is over: both dancers stand (-4), and the mode is told.
	/// </summary>
	protected void DanceOver() {
		princess.characterAnimation.PlayAnimation("Dance", -4);
		prince.characterAnimation.PlayAnimation("Dance", -4);
		PrefabSingleton<GameUtils>.Instance.invokEvent("DanceOver");
	}

	/// <summary>
	/// Plays the effect particles of that name.
	/// </summary>
	public virtual void playParticle(string name) {
		foreach (ParticleSystem item in particleList) {
			if (item != null && item.name == name) {
				item.gameObject.SetActive(true);
				item.Play();
			}
		}
	}

	public void StopParticle() {
		foreach (ParticleSystem item in particleList) {
			if (item != null) {
				item.Stop();
			}
		}
	}

	/// <summary>
	/// Back to the start of a routine, with the camera on both dancers.
	/// </summary>
	protected void TurnToNormal() {
		princessDanceIndex = 0;
		if (targetChange) {
			targetChange.midMode = true;
		}
	}

	/// <summary>
	/// The prince's intro is over: the camera follows the princess and the routine starts.
	/// </summary>
	protected void TurnToPrincess(CustomAnimator ani) {
		if (targetChange) {
			targetChange.midMode = false;
		}
		autoDance();
	}

	public AnimationClip GetClip(int index) {
		if (index < 0 || index >= danceClips.Count) {
			return null;
		}
		return danceClips[index];
	}

	public Transform getTarget(string name) {
		GameObject go = WJUtils.FindGameObjectByNameInAllChildren(targetRoot, name);
		GameUtils.ASSERT(go != null, "No target " + name);
		return go != null ? go.transform : null;
	}

	/// <summary>
	/// The camera's animation controller (it may have none).
	/// </summary>
	protected CustomAnimator GetCameraCtrl() {
		return followCamera != null ? followCamera.GetComponentInParent<CustomAnimator>() : null;
	}

	/// <summary>
	/// A move of the current camera's rig ("Black" darkens the view, "Light" brings it back).
	/// </summary>
	protected void PlayCameraAni(string name) {
		followCamera.DoAnimationTarget(name);
	}
}
