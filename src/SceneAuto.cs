using UnityEngine;
using System.Collections;

/// <summary>
/// 自动模式：回放
/// The auto mode of the dance scene: replays the chosen saved routine
/// (GameProgressData.CurrentVideoIndex) and offers pause and resume while it plays.
/// </summary>
public class SceneAuto : MonoBehaviour {
	public DirectorAuto director;
	/// <summary>
	/// The mode's own UI (under UI Root), shown when the mode starts.
	/// </summary>
	public GameObject panel;
	public UIButton pauseButton;
	public UIButton resumeButton;

	IEnumerator Start() {
		panel.SetActive(true);
		pauseButton.onClick.Add(new EventDelegate(OnClickPause));
		resumeButton.onClick.Add(new EventDelegate(OnClickResume));
		pauseButton.gameObject.SetActive(false);
		resumeButton.gameObject.SetActive(false);

		GameUtils events = PrefabSingleton<GameUtils>.Instance;
		events.addEvent("ShowPause", delegate { pauseButton.gameObject.SetActive(true); });
		events.addEvent("DanceOver", delegate {
			pauseButton.gameObject.SetActive(false);
			resumeButton.gameObject.SetActive(false);
		});

		// The dancers and the director set themselves up in their own Start first.
		yield return null;
		director.startDance(null, GameProgressData.CurrentVideoIndex);
	}

	protected void OnClickPause() {
		director.pauseDance(true);
		pauseButton.gameObject.SetActive(false);
		resumeButton.gameObject.SetActive(true);
	}

	protected void OnClickResume() {
		director.pauseDance(false);
		resumeButton.gameObject.SetActive(false);
		pauseButton.gameObject.SetActive(true);
	}
}
