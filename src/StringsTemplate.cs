using System.Collections.Generic;

/// <summary>
/// Display strings by key (the labels GetFreePanel shows).
/// </summary>
public class StringsTemplate {
	public string key;
	public string text;

	protected static Dictionary<string, StringsTemplate> msData = new Dictionary<string, StringsTemplate>();
	protected static bool msIsInit = false;

	/// <summary>
	/// Fills the table on the first call and returns the shared dictionary itself.
	/// </summary>
	public static Dictionary<string, StringsTemplate> Dic() {
		if (!msIsInit) {
			msIsInit = true;
			{
				StringsTemplate template = new StringsTemplate();
				template.key = "GetFreePanel_0";
				template.text = "Watch videos to unlock for free!";
				msData.Add(template.key, template);
			}
			{
				StringsTemplate template = new StringsTemplate();
				template.key = "GetFreePanel_1";
				template.text = "Videos watched:";
				msData.Add(template.key, template);
			}
		}
		return msData;
	}

	/// <summary>
	/// Looks up one row by its key parts joined with ':'; null when there is no such row.
	/// </summary>
	public static StringsTemplate Tem(params object[] keys) {
		Dic();
		System.Text.StringBuilder key = new System.Text.StringBuilder(keys[0].ToString());
		for (int i = 1; i < keys.Length; i++) {
			key.Append(":").Append(keys[i].ToString());
		}
		StringsTemplate template;
		if (msData.TryGetValue(key.ToString(), out template)) {
			return template;
		}
		return null;
	}
}
