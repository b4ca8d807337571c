using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 手动模式：编舞
/// The manual mode of the dance scene: a tap on a dance move previews it and puts it in the next
/// free slot of the bar (barItemList: BarItem with the move's index, and a RadioSlider timed to the
/// move's length); Start dances the slots' moves in order; while they dance, the effect buttons play
/// (and record) their effects. When the routine is over it is saved and the fireworks follow; then
/// the next button shows, which goes home.
/// </summary>
public class SceneManual : MonoBehaviour {
	public DirectorManual director;
	/// <summary>
	/// The mode's own UI (under UI Root), shown when the mode starts.
	/// </summary>
	public GameObject panel;

	/// <summary>
	/// The routine's slots, in order.
	/// </summary>
	public List<GameObject> barItemList = new List<GameObject>();
	/// <summary>
	/// The dance move buttons; each one's BarItem.index is its dance index.
	/// </summary>
	public List<BarItem> moveList = new List<BarItem>();
	/// <summary>
	/// The effect buttons, named after the effect they play.
	/// </summary>
	public List<UIButton> effectList = new List<UIButton>();
	public UIButton startButton;
	public UIButton nextButton;
	public GameObject moveBar;
	public GameObject effectBar;

	protected bool mDancing = false;

	void Start() {
		panel.SetActive(true);
		foreach (BarItem move in moveList) {
			BarItem item = move;
			item.GetComponent<UIButton>().onClick.Add(new EventDelegate(() => OnClickMove(item)));
		}
		foreach (UIButton effect in effectList) {
			string effectName = effect.name;
			effect.onClick.Add(new EventDelegate(() => OnClickEffect(effectName)));
		}
		startButton.onClick.Add(new EventDelegate(OnClickStart));
		nextButton.onClick.Add(new EventDelegate(OnClickNext));

		effectBar.SetActive(false);
		nextButton.gameObject.SetActive(false);

		GameUtils events = PrefabSingleton<GameUtils>.Instance;
		// The effects are recorded against the routine's clock, which runs once the intro is over.
		events.addEvent("DanceBegin", delegate { effectBar.SetActive(true); });
		events.addEvent("DanceOver", OnDanceOver);
		events.addEvent("showNextButton", delegate { nextButton.gameObject.SetActive(true); });
	}

	protected void OnClickMove(BarItem move) {
		if (mDancing) {
			return;
		}
		int index = move.index;
		director.dance(index, true);

		foreach (GameObject slot in barItemList) {
			BarItem bar = slot.GetComponent<BarItem>();
			if (bar.index == -1) {
				bar.index = index;
				bar.userData = slot.GetComponentInChildren<RadioSlider>(true);
				bar.userData.duration = director.getAnimationDuration(index);
				UISprite icon = bar.node.GetComponent<UISprite>();
				icon.spriteName = move.GetComponent<UISprite>().spriteName;
				bar.node.SetActive(true);
				break;
			}
		}
	}

	/// <summary>
	/// The routine is the filled slots from the first on.
	/// </summary>
	protected void OnClickStart() {
		if (mDancing) {
			return;
		}
		List<int> order = new List<int>();
		foreach (GameObject slot in barItemList) {
			BarItem bar = slot.GetComponent<BarItem>();
			if (bar.index == -1) {
				break;
			}
			order.Add(bar.index);
		}
		if (order.Count == 0) {
			return;
		}
		mDancing = true;
		moveBar.SetActive(false);
		startButton.gameObject.SetActive(false);
		director.startDance(order, -1);
	}

	protected void OnClickEffect(string effectName) {
		if (mDancing) {
			director.playParticle(effectName);
		}
	}

	protected void OnDanceOver() {
		mDancing = false;
		effectBar.SetActive(false);
		director.saveData();
		director.DoFirework();
	}

	protected void OnClickNext() {
		PBase.Instance.GotoScene(PageNumber.Main.ToString());
	}
}
