using System.Collections.Generic;

/// <summary>
/// One store product per row, keyed by its Store.StoreType name (the name of the StoreItem object
/// that shows it). IapId is the product id given to the billing calls, which a store item, a scroll item's lock
/// and Common's purchase queries all ask about. Icon is the sprite name of the store item.
/// </summary>
public class StoreTemplate {
	public string key;
	public string IapId;
	public string Icon;

	protected static Dictionary<string, StoreTemplate> msData = new Dictionary<string, StoreTemplate>();
	protected static bool msIsInit = false;

	/// <summary>
	/// Fills the table on the first call and returns the shared dictionary itself.
	/// </summary>
	public static Dictionary<string, StoreTemplate> Dic() {
		if (!msIsInit) {
			msIsInit = true;
			{
				StoreTemplate template = new StoreTemplate();
				template.key = "GetAll";
				template.IapId = "iap.getall";
				template.Icon = "GetAll";
				msData.Add(template.key, template);
			}
			{
				StoreTemplate template = new StoreTemplate();
				template.key = "NoAds";
				template.IapId = "iap.noads";
				template.Icon = "NoAds";
				msData.Add(template.key, template);
			}
			{
				StoreTemplate template = new StoreTemplate();
				template.key = "Spa";
				template.IapId = "iap.spa";
				template.Icon = "Spa";
				msData.Add(template.key, template);
			}
			{
				StoreTemplate template = new StoreTemplate();
				template.key = "Date";
				template.IapId = "iap.date";
				template.Icon = "Date";
				msData.Add(template.key, template);
			}
			{
				StoreTemplate template = new StoreTemplate();
				template.key = "W_Dress";
				template.IapId = "iap.w_dress";
				template.Icon = "W_Dress";
				msData.Add(template.key, template);
			}
			{
				StoreTemplate template = new StoreTemplate();
				template.key = "W_MakeUp";
				template.IapId = "iap.w_makeup";
				template.Icon = "W_MakeUp";
				msData.Add(template.key, template);
			}
			{
				StoreTemplate template = new StoreTemplate();
				template.key = "M_Dress";
				template.IapId = "iap.m_dress";
				template.Icon = "M_Dress";
				msData.Add(template.key, template);
			}
		}
		return msData;
	}

	/// <summary>
	/// Looks up one row by its key parts joined with ':'; null when there is no such row.
	/// </summary>
	public static StoreTemplate Tem(params object[] keys) {
		Dic();
		System.Text.StringBuilder key = new System.Text.StringBuilder(keys[0].ToString());
		for (int i = 1; i < keys.Length; i++) {
			key.Append(":").Append(keys[i].ToString());
		}
		StoreTemplate template;
		if (msData.TryGetValue(key.ToString(), out template)) {
			return template;
		}
		return null;
	}
}
