using System.Collections.Generic;

/// <summary>
/// One role per row: "1001" the princess, "1002" the prince. PrefabPathName is the Resources path
/// of the role's prefab (PrincessRole.Create instantiates it).
/// </summary>
public class RoleTemplate {
	public string key;
	public string PrefabPathName;

	protected static Dictionary<string, RoleTemplate> msData = new Dictionary<string, RoleTemplate>();
	protected static bool msIsInit = false;

	/// <summary>
	/// Fills the table on the first call and returns the shared dictionary itself.
	/// </summary>
	public static Dictionary<string, RoleTemplate> Dic() {
		if (!msIsInit) {
			msIsInit = true;
			{
				RoleTemplate template = new RoleTemplate();
				template.key = "1001";
				template.PrefabPathName = "Entities/Character/Prefab/Princess";
				msData.Add(template.key, template);
			}
			{
				RoleTemplate template = new RoleTemplate();
				template.key = "1002";
				template.PrefabPathName = "Entities/Character/Prefab/Prince";
				msData.Add(template.key, template);
			}
		}
		return msData;
	}

	/// <summary>
	/// Looks up one row by its key parts joined with ':'; null when there is no such row.
	/// </summary>
	public static RoleTemplate Tem(params object[] keys) {
		Dic();
		System.Text.StringBuilder key = new System.Text.StringBuilder(keys[0].ToString());
		for (int i = 1; i < keys.Length; i++) {
			key.Append(":").Append(keys[i].ToString());
		}
		RoleTemplate template;
		if (msData.TryGetValue(key.ToString(), out template)) {
			return template;
		}
		return null;
	}
}
