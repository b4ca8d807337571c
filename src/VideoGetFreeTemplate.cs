using System.Collections.Generic;

/// <summary>
/// One row per lock key passed to GetFreePanel.Popup: how many reward videos unlock it
/// (GetfreeTimes) and the sprite shown in the panel (Icon). SceneLockPanel.Popup("P003") is the one
/// caller that passes a key.
/// </summary>
public class VideoGetFreeTemplate {
	public string key;
	public int GetfreeTimes;
	public string Icon;

	protected static Dictionary<string, VideoGetFreeTemplate> msData = new Dictionary<string, VideoGetFreeTemplate>();
	protected static bool msIsInit = false;

	/// <summary>
	/// Fills the table on the first call and returns the shared dictionary itself.
	/// </summary>
	public static Dictionary<string, VideoGetFreeTemplate> Dic() {
		if (!msIsInit) {
			msIsInit = true;
			{
				VideoGetFreeTemplate template = new VideoGetFreeTemplate();
				template.key = "P003";
				template.GetfreeTimes = 3;
				template.Icon = "P003";
				msData.Add(template.key, template);
			}
		}
		return msData;
	}

	/// <summary>
	/// Looks up one row by its key parts joined with ':'; null when there is no such row.
	/// </summary>
	public static VideoGetFreeTemplate Tem(params object[] keys) {
		Dic();
		System.Text.StringBuilder key = new System.Text.StringBuilder(keys[0].ToString());
		for (int i = 1; i < keys.Length; i++) {
			key.Append(":").Append(keys[i].ToString());
		}
		VideoGetFreeTemplate template;
		if (msData.TryGetValue(key.ToString(), out template)) {
			return template;
		}
		return null;
	}
}
