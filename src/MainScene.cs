using UnityEngine;

/// <summary>
/// The home scene: the popup menu, a button for each page that no other page leads to (P001,
/// P005, the photo and the dance scene) and the four saved dances (Video0..Video3). On loading,
/// the reward hearts earned in the mini-games are collected (at most three); the photo and dance
/// scenes cost three of them.
/// </summary>
public class MainScene : PBase
{
	// 保存的舞蹈个数(DirectorManual 的存档位)
	protected const int VideoCount = 4;

	protected override void SuperAwake()
	{
		base.SuperAwake();
		CreatePopupMenu();

		GameObject uiRoot = GameObject.Find("UI Root");
		foreach (string page in new string[] { "P001", "P005", "PhotoScene", "DanceScene" })
		{
			string sceneName = page;
			WJUtils.FindComponent<UIButton>(uiRoot, page).onClick.Add(new EventDelegate(delegate {
				// The dance button makes a new routine (manual mode).
				if (sceneName == PageNumber.DanceScene.ToString())
				{
					GameProgressData.CurrentVideoIndex = -1;
				}
				GotoScene(sceneName);
			}));
		}

		// 已保存的舞蹈: shown with its picture; a tap replays it (auto mode).
		for (int i = 0; i < VideoCount; i++)
		{
			int index = i;
			GameObject slot = WJUtils.FindGameObjectByName(uiRoot, "Video" + i);
			if (PlayerPrefs.GetInt(GameProgressData.PhotoData + i) == 1)
			{
				slot.GetComponent<UITexture>().mainTexture = GameUtils.GetTextureFrom(GameProgressData.VideoName + i);
				slot.GetComponent<UIButton>().onClick.Add(new EventDelegate(delegate {
					GameProgressData.CurrentVideoIndex = index;
					GotoScene(PageNumber.DanceScene.ToString());
				}));
			}
			else
			{
				slot.SetActive(false);
			}
		}
	}

	protected override void OnLoaded()
	{
		base.OnLoaded();

		// 收集奖励的爱心, then the next round of mini-games starts from none.
		GameProgressData data = Singleton<GameProgressData>.Instance;
		data.ChangeCollectHeart(data.GetRewardHeart());
		data.SaveRewardHeart(0);
	}

	protected override PageNumber GetPageNum()
	{
		return PageNumber.Main;
	}
}
