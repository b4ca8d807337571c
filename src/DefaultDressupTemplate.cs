using System.Collections.Generic;

/// <summary>
/// The outfit a role wears for a dress type that has nothing chosen, keyed "role:type" (e.g.
/// "1001:Hair"; the type is the role's E_DressUpType name). DressKey is a DressupTemplate key and
/// ResName/LocationAdjust are copied from that DressupTemplate row. Types without a row (make-up,
/// face paint, earrings, crown, necklace, bracelets; the prince's coat and shade) have no default
/// and are simply left off.
/// </summary>
public class DefaultDressupTemplate {
	public string key;
	public string DressKey;
	public string ResName;
	public string LocationAdjust;

	protected static Dictionary<string, DefaultDressupTemplate> msData = new Dictionary<string, DefaultDressupTemplate>();
	protected static bool msIsInit = false;

	/// <summary>
	/// Fills the table on the first call and returns the shared dictionary itself.
	/// </summary>
	public static Dictionary<string, DefaultDressupTemplate> Dic() {
		if (!msIsInit) {
			msIsInit = true;
			// Princess (1001). Hair has a default so a crown always finds the hair's crown point.
			{
				DefaultDressupTemplate template = new DefaultDressupTemplate();
				template.key = "1001:Skin";
				template.DressKey = "Skin_01";
				template.ResName = "Entities/Character/Texture/princess_01_body_d,Entities/Character/Texture/princess_01_head_d";
				template.LocationAdjust = string.Empty;
				msData.Add(template.key, template);
			}
			{
				DefaultDressupTemplate template = new DefaultDressupTemplate();
				template.key = "1001:Brow";
				template.DressKey = "Brow_01";
				template.ResName = "Entities/Character/Materials/brow_01";
				template.LocationAdjust = string.Empty;
				msData.Add(template.key, template);
			}
			{
				DefaultDressupTemplate template = new DefaultDressupTemplate();
				template.key = "1001:Eyes";
				template.DressKey = "Eyes_01";
				template.ResName = "Entities/Character/Materials/eyes_01";
				template.LocationAdjust = string.Empty;
				msData.Add(template.key, template);
			}
			{
				DefaultDressupTemplate template = new DefaultDressupTemplate();
				template.key = "1001:Eyelash";
				template.DressKey = "Eyelash_01";
				template.ResName = "Entities/Character/Materials/eyelash_01";
				template.LocationAdjust = string.Empty;
				msData.Add(template.key, template);
			}
			{
				DefaultDressupTemplate template = new DefaultDressupTemplate();
				template.key = "1001:Hair";
				template.DressKey = "Hair_01";
				template.ResName = "Entities/DressUp/Prefab/hair_01";
				template.LocationAdjust = string.Empty;
				msData.Add(template.key, template);
			}
			{
				DefaultDressupTemplate template = new DefaultDressupTemplate();
				template.key = "1001:Dress";
				template.DressKey = "Dress_01";
				template.ResName = "dress_01";
				template.LocationAdjust = "(1.3, 1.3, 1.3)";
				msData.Add(template.key, template);
			}
			{
				DefaultDressupTemplate template = new DefaultDressupTemplate();
				template.key = "1001:Glove";
				template.DressKey = "Glove_01";
				template.ResName = "Entities/Character/Materials/glove_01";
				template.LocationAdjust = string.Empty;
				msData.Add(template.key, template);
			}
			{
				DefaultDressupTemplate template = new DefaultDressupTemplate();
				template.key = "1001:Shoes";
				template.DressKey = "Shoes_01";
				template.ResName = "Entities/Character/Materials/shoes_01";
				template.LocationAdjust = string.Empty;
				msData.Add(template.key, template);
			}
			// Prince (1002).
			{
				DefaultDressupTemplate template = new DefaultDressupTemplate();
				template.key = "1002:Hair_M";
				template.DressKey = "Hair_M01";
				template.ResName = "hair_01";
				template.LocationAdjust = string.Empty;
				msData.Add(template.key, template);
			}
			{
				DefaultDressupTemplate template = new DefaultDressupTemplate();
				template.key = "1002:Skin_M";
				template.DressKey = "Skin_M01";
				template.ResName = "Entities/Character/Texture/prince_01_d_01";
				template.LocationAdjust = string.Empty;
				msData.Add(template.key, template);
			}
			{
				DefaultDressupTemplate template = new DefaultDressupTemplate();
				template.key = "1002:Shirt";
				template.DressKey = "Shirt01";
				template.ResName = "Entities/Character/Materials/shirt_01";
				template.LocationAdjust = string.Empty;
				msData.Add(template.key, template);
			}
			{
				DefaultDressupTemplate template = new DefaultDressupTemplate();
				template.key = "1002:Chest";
				template.DressKey = "Chest01";
				template.ResName = "Entities/Character/Materials/pants_01";
				template.LocationAdjust = string.Empty;
				msData.Add(template.key, template);
			}
			{
				DefaultDressupTemplate template = new DefaultDressupTemplate();
				template.key = "1002:Trousers";
				template.DressKey = "Trousers01";
				template.ResName = "pants_01";
				template.LocationAdjust = string.Empty;
				msData.Add(template.key, template);
			}
			{
				DefaultDressupTemplate template = new DefaultDressupTemplate();
				template.key = "1002:Shoes_M";
				template.DressKey = "Shoes_M01";
				template.ResName = "shoes_01";
				template.LocationAdjust = string.Empty;
				msData.Add(template.key, template);
			}
		}
		return msData;
	}

	/// <summary>
	/// Looks up one row by its key parts joined with ':'; null when there is no such row.
	/// </summary>
	public static DefaultDressupTemplate Tem(params object[] keys) {
		Dic();
		System.Text.StringBuilder key = new System.Text.StringBuilder(keys[0].ToString());
		for (int i = 1; i < keys.Length; i++) {
			key.Append(":").Append(keys[i].ToString());
		}
		DefaultDressupTemplate template;
		if (msData.TryGetValue(key.ToString(), out template)) {
			return template;
		}
		return null;
	}
}
