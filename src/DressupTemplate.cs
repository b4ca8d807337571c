/*
 * Holds a fixed catalog of dress-up rows in one static dictionary keyed by strings. The dictionary
 * is filled in code the first time Dic runs and is kept for the rest of the process. Lis and Tem
 * both call Dic before they read msData, so callers never have to set anything up first. Tem joins
 * its arguments with colons and looks up that exact key. Lis puts a colon after every argument and
 * returns each row whose key, plus a colon, starts with that text. The msIsInit flag makes the
 * fill happen once, and the rows handed out are shared instances, so changing a field on a
 * returned row changes it for every later caller.
 */
using System.Collections.Generic;


/// <summary>
/// Each instance is one catalog row made of six public, writable strings; in the code here,
/// instances are created only inside Dic. The static members make the class its own registry:
/// msData maps each key to its row, and msIsInit records whether Dic has filled it. Each row object
/// is stored once and handed out by reference. So the same instance comes back from Lis, from Tem
/// and from the dictionary that Dic returns, and assigning to one of its fields is visible to every
/// other reader for the rest of the run.
/// </summary>
public class DressupTemplate
{
	/// <summary>
	/// The text under which Dic stores the row, and the exact text Tem must rebuild from its
	/// arguments. The dictionary uses the default string comparer, which is ordinal and
	/// case-sensitive, so the key styles in the table matter. The earlier categories use an
	/// underscore before the number, as in "Skin_01" or "Brow_20". Later categories drop it, as in
	/// "shape01", "polish21", "Hair_M01" or "Shirt01", and some start in lower case. A caller that
	/// asks Tem for "Shape01" or "Shirt_01" gets null.
	/// </summary>
	public string key;
	/// <summary>
	/// Category text shared by all rows of one group, such as "Brow", "Dress" or "Hair_M". Nothing
	/// in this class reads it: Lis filters on key, not on Type, so collecting every row of a
	/// category means scanning Dic() and comparing this field. The category text does not always
	/// match the key prefix in case. Rows keyed "shape01", "shade01", "polish01", "chartlet01" and
	/// "ring01" carry Type "Shape", "Shade", "Polish", "Chartlet" and "Ring".
	/// </summary>
	public string Type;
	/// <summary>
	/// Free-form text that takes three shapes in the table. Most rows hold string.Empty. Every
	/// Dress row holds a parenthesized triple of equal numbers such as "(1.3, 1.3, 1.3)". Every
	/// Crown row holds an underscore suffix such as "_07" that repeats the number in its key. This
	/// class never parses the value, so whatever reads it has to accept all three forms. A new
	/// Dress or Crown row should follow its group's form, or it will be the only row of that group
	/// that differs.
	/// </summary>
	public string LocationAdjust;
	/// <summary>
	/// Path or name of the resource the row refers to. Most rows hold one folder path. Necklace,
	/// Dress, Shape, Hair_M, Coat, Trousers and Shoes_M rows hold a bare name with no folder. Skin
	/// and Bracelets rows pack two paths into one comma-separated string. In several groups the
	/// number in the resource name does not follow the number in the key, so a row's resource has
	/// to be read from this field after finding the row by key. It cannot be worked out from the
	/// key text.
	/// </summary>
	public string ResName;
	/// <summary>
	/// Name of the point where the row's effect is placed. Glove and Bracelets rows hold a
	/// comma-separated pair, "Epos5_L,Epos5_R". The names used are Epos1 through Epos4, Epos5_L,
	/// Epos5_R and Epos6, plus "Bone035", "A1" and "A2" on the later groups. The field is
	/// string.Empty on rows with no effect. It is also empty on the last row of Eyeline, Eyeshadow,
	/// Blusher, Lipstick, Lipgloss, Shade, Polish, Chartlet and Ring. Those nine rows are the only
	/// ones that carry an EffectName with no EffectPoint.
	/// </summary>
	public string EffectPoint;
	/// <summary>
	/// Particle resource path tied to the row, or two comma-separated paths on Glove and Bracelets
	/// rows, so that both effect fields list two items there. The field is empty on rows that have
	/// no effect. Folder names appear both as "Particles/p001" and "Particles/p002" and, on the
	/// Hair_M, Shirt, Chest, Coat, Trousers and Shoes_M rows, as "Particles/P004" with a capital P.
	/// The strings are stored exactly as written and are never normalized in this class.
	/// </summary>
	public string EffectName;

	/// <summary>
	/// The single store behind Lis, Tem and Dic; it is created empty when the class is first used
	/// and filled by Dic. Dic returns this same object, not a copy. A caller that adds or removes
	/// entries through the returned dictionary therefore changes what Lis and Tem see afterward.
	/// Every row goes in through Dictionary.Add, which throws ArgumentException when the key is
	/// already present, so each key written in Dic must differ from every other key in the table.
	/// </summary>
	protected static Dictionary< string , DressupTemplate > msData = new Dictionary< string , DressupTemplate >();
	/// <summary>
	/// Guard for the one-time fill in Dic. It starts false, becomes true as the first Dic call
	/// begins and is never reset anywhere in this class. So the filling body runs at most once per
	/// process, and entries a caller later adds to or removes from msData are never undone by a
	/// second fill.
	/// </summary>
	protected static bool msIsInit = false;


	/// <summary>
	/// Returns the rows whose key matches a colon-separated prefix built from the arguments. A
	/// colon follows each argument's ToString(), and each stored key is tested with a colon added,
	/// so a match can only end at a colon. Lis("Brow_1") builds "Brow_1:" and does not match
	/// "Brow_10", because "Brow_10:" does not start with it. Lis("Brow_10") matches exactly that
	/// row. No key in the table contains a colon, so one argument yields at most one row and two or
	/// more arguments yield none.
	/// </summary>
	public static List< DressupTemplate > Lis(params object[] keys)
	{
		// Fills the table if this is the first use, so Lis works even when nobody has called Dic
		// yet. Its return value is ignored because the loop below reads msData directly, and that
		// is the same object Dic would return.
		Dic();
		// The prefix starts empty and grows by one argument and one colon on each loop pass. With
		// no arguments it stays string.Empty. StartsWith with an empty argument returns true for
		// any string, so Lis() with no arguments returns every row in the table.
		string key  = string.Empty;
		// Arguments are used in the order given, so Lis("a", "b") and Lis("b", "a") build "a:b:"
		// and "b:a:", which are different prefixes. Calling Lis(null) binds null to the params
		// array itself, and this foreach then throws NullReferenceException. A null element inside
		// the array throws at its ToString call below.
		foreach(object obj in keys)
		{
			// The colon goes after the last argument as well, and the match test depends on that.
			// Example: Lis("Hair_0") builds "Hair_0:". The key "Hair_03" is tested as "Hair_03:",
			// which does not start with "Hair_0:", so it is left out. Without the colons,
			// "Hair_03" would start with "Hair_0" and would be returned. Any object works as an
			// argument: Lis(7) builds "7:", which matches no key in the table.
			key += obj.ToString() + ":";
		}

		// A new list on every call, so the caller may sort, filter or clear it without touching
		// msData. The rows in it are the shared instances from the dictionary, not copies. When
		// nothing matches, the list comes back empty, never null.
		List< DressupTemplate > data = new List<DressupTemplate> ();
		
		// Every row is visited on every call, so the cost grows with the size of the whole table,
		// not with the number of matches. Results come out in the dictionary's enumeration order.
		// Dictionary<TKey,TValue> does not promise that this is insertion order, so a caller that
		// needs a stable order has to sort the returned list.
		foreach(KeyValuePair< string , DressupTemplate > it in msData)
		{
			// Adding ":" to the stored key is what lets an exact one-argument request match. For
			// the key "Eyes_05" the test is "Eyes_05:".StartsWith("Eyes_05:"), which is true.
			// StartsWith(string) compares using the current culture's rules rather than ordinally,
			// unlike the hashed lookup Tem uses, so the two methods do not compare text in quite
			// the same way.
			if(( it.Key +":").StartsWith(key))
			{
				// Stores the same reference the dictionary holds. A field change made through this
				// list later shows up in Tem results and in the dictionary returned by Dic.
				data.Add(it.Value);
			}
		}
		
		return data;
	}

	/// <summary>
	/// Builds the table once and returns the live dictionary. On the first call, each row is
	/// created, its six fields are set one by one, and it is added under its key; later calls skip
	/// straight to the return. Lis and Tem call this before touching msData, and any new code that
	/// reads msData should do the same. Rows are added in one fixed sequence grouped by category,
	/// and within each category the blocks appear in key order.
	/// </summary>
	public static Dictionary< string , DressupTemplate > Dic()
	{
		// Only a call that finds the flag still false runs the long body below. Every later call
		// returns the dictionary as it stands at that moment, including any changes callers have
		// made to it through an earlier return value.
		if(!msIsInit)
		{
		    // The flag is set before any row is added, not after. If an Add below throws on a
		    // repeated key, the flag is already true. Later calls then return the rows added
		    // before the failure and do not try to fill the table again.
		    msIsInit = true;
			{
				// Each row sits in its own brace block so that the local name template can be
				// declared again for the next row. The blocks have no condition on them and all
				// run in sequence on the first call.
				DressupTemplate template = new DressupTemplate();
				// The four Skin rows come first. Their keys use an underscore and two digits,
				// which is the key form Tem must be given, so Tem("Skin_01") finds this row and
				// Tem("Skin01") does not.
				template.key = "Skin_01";
				// Type repeats the key's text before the underscore for the earlier categories.
				// This is a convention of the data only: nothing here checks that the key and the
				// Type agree.
				template.Type = "Skin";
				// Left empty on every Skin row. Only the Dress and Crown groups give this field a
				// value.
				template.LocationAdjust = string.Empty;
				// Two paths in one string, separated by a comma, with a body texture first and a
				// head texture second. This class never splits the string; it stores and returns
				// it whole.
				template.ResName = "Entities/Character/Texture/princess_01_body_d,Entities/Character/Texture/princess_01_head_d";
				// Skin, Brow, Eyes and Eyelash rows all use this same point and the makeupface01
				// effect that follows, so those four groups share one effect setup.
				template.EffectPoint = "Epos1";
				template.EffectName = "Particles/p001/makeupface01";
				
				// The row is added under its own key field. For every row added here, the
				// dictionary key and the row's key field therefore always agree. A second row with
				// the same key anywhere in the sequence would throw ArgumentException and stop the
				// fill at that row.
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Skin_02";
				template.Type = "Skin";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/princess_02_body_d,Entities/Character/Texture/princess_02_head_d";
				template.EffectPoint = "Epos1";
				template.EffectName = "Particles/p001/makeupface01";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Skin_03";
				template.Type = "Skin";
				template.LocationAdjust = string.Empty;
				// Skin_03 points at the princess_04 textures, and Skin_04 below points at
				// princess_03. For these two rows the key number and the resource number differ,
				// so renumbering the keys would not move the resources with them.
				template.ResName = "Entities/Character/Texture/princess_04_body_d,Entities/Character/Texture/princess_04_head_d";
				template.EffectPoint = "Epos1";
				template.EffectName = "Particles/p001/makeupface01";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Skin_04";
				template.Type = "Skin";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/princess_03_body_d,Entities/Character/Texture/princess_03_head_d";
				template.EffectPoint = "Epos1";
				template.EffectName = "Particles/p001/makeupface01";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				// Brow rows 01 to 20 follow one pattern. ResName is
				// "Entities/Character/Materials/brow_NN", with NN equal to the key number. There
				// is no LocationAdjust, and the point and effect are the same as on the Skin rows.
				// Unlike Skin, each row names one material path, with no comma.
				template.key = "Brow_01";
				template.Type = "Brow";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/brow_01";
				template.EffectPoint = "Epos1";
				template.EffectName = "Particles/p001/makeupface01";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Brow_02";
				template.Type = "Brow";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/brow_02";
				template.EffectPoint = "Epos1";
				template.EffectName = "Particles/p001/makeupface01";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Brow_03";
				template.Type = "Brow";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/brow_03";
				template.EffectPoint = "Epos1";
				template.EffectName = "Particles/p001/makeupface01";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Brow_04";
				template.Type = "Brow";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/brow_04";
				template.EffectPoint = "Epos1";
				template.EffectName = "Particles/p001/makeupface01";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Brow_05";
				template.Type = "Brow";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/brow_05";
				template.EffectPoint = "Epos1";
				template.EffectName = "Particles/p001/makeupface01";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Brow_06";
				template.Type = "Brow";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/brow_06";
				template.EffectPoint = "Epos1";
				template.EffectName = "Particles/p001/makeupface01";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Brow_07";
				template.Type = "Brow";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/brow_07";
				template.EffectPoint = "Epos1";
				template.EffectName = "Particles/p001/makeupface01";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Brow_08";
				template.Type = "Brow";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/brow_08";
				template.EffectPoint = "Epos1";
				template.EffectName = "Particles/p001/makeupface01";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Brow_09";
				template.Type = "Brow";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/brow_09";
				template.EffectPoint = "Epos1";
				template.EffectName = "Particles/p001/makeupface01";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Brow_10";
				template.Type = "Brow";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/brow_10";
				template.EffectPoint = "Epos1";
				template.EffectName = "Particles/p001/makeupface01";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Brow_11";
				template.Type = "Brow";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/brow_11";
				template.EffectPoint = "Epos1";
				template.EffectName = "Particles/p001/makeupface01";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Brow_12";
				template.Type = "Brow";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/brow_12";
				template.EffectPoint = "Epos1";
				template.EffectName = "Particles/p001/makeupface01";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Brow_13";
				template.Type = "Brow";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/brow_13";
				template.EffectPoint = "Epos1";
				template.EffectName = "Particles/p001/makeupface01";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Brow_14";
				template.Type = "Brow";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/brow_14";
				template.EffectPoint = "Epos1";
				template.EffectName = "Particles/p001/makeupface01";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Brow_15";
				template.Type = "Brow";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/brow_15";
				template.EffectPoint = "Epos1";
				template.EffectName = "Particles/p001/makeupface01";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Brow_16";
				template.Type = "Brow";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/brow_16";
				template.EffectPoint = "Epos1";
				template.EffectName = "Particles/p001/makeupface01";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Brow_17";
				template.Type = "Brow";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/brow_17";
				template.EffectPoint = "Epos1";
				template.EffectName = "Particles/p001/makeupface01";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Brow_18";
				template.Type = "Brow";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/brow_18";
				template.EffectPoint = "Epos1";
				template.EffectName = "Particles/p001/makeupface01";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Brow_19";
				template.Type = "Brow";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/brow_19";
				template.EffectPoint = "Epos1";
				template.EffectName = "Particles/p001/makeupface01";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Brow_20";
				template.Type = "Brow";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/brow_20";
				template.EffectPoint = "Epos1";
				template.EffectName = "Particles/p001/makeupface01";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				// Eyes rows 01 to 20 repeat the Brow pattern with "eyes_NN" materials in the same
				// Materials folder. The effect fields match Skin and Brow, so these rows differ
				// from Brow only in key, Type and resource name.
				template.key = "Eyes_01";
				template.Type = "Eyes";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/eyes_01";
				template.EffectPoint = "Epos1";
				template.EffectName = "Particles/p001/makeupface01";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyes_02";
				template.Type = "Eyes";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/eyes_02";
				template.EffectPoint = "Epos1";
				template.EffectName = "Particles/p001/makeupface01";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyes_03";
				template.Type = "Eyes";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/eyes_03";
				template.EffectPoint = "Epos1";
				template.EffectName = "Particles/p001/makeupface01";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyes_04";
				template.Type = "Eyes";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/eyes_04";
				template.EffectPoint = "Epos1";
				template.EffectName = "Particles/p001/makeupface01";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyes_05";
				template.Type = "Eyes";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/eyes_05";
				template.EffectPoint = "Epos1";
				template.EffectName = "Particles/p001/makeupface01";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyes_06";
				template.Type = "Eyes";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/eyes_06";
				template.EffectPoint = "Epos1";
				template.EffectName = "Particles/p001/makeupface01";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyes_07";
				template.Type = "Eyes";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/eyes_07";
				template.EffectPoint = "Epos1";
				template.EffectName = "Particles/p001/makeupface01";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyes_08";
				template.Type = "Eyes";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/eyes_08";
				template.EffectPoint = "Epos1";
				template.EffectName = "Particles/p001/makeupface01";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyes_09";
				template.Type = "Eyes";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/eyes_09";
				template.EffectPoint = "Epos1";
				template.EffectName = "Particles/p001/makeupface01";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyes_10";
				template.Type = "Eyes";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/eyes_10";
				template.EffectPoint = "Epos1";
				template.EffectName = "Particles/p001/makeupface01";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyes_11";
				template.Type = "Eyes";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/eyes_11";
				template.EffectPoint = "Epos1";
				template.EffectName = "Particles/p001/makeupface01";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyes_12";
				template.Type = "Eyes";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/eyes_12";
				template.EffectPoint = "Epos1";
				template.EffectName = "Particles/p001/makeupface01";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyes_13";
				template.Type = "Eyes";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/eyes_13";
				template.EffectPoint = "Epos1";
				template.EffectName = "Particles/p001/makeupface01";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyes_14";
				template.Type = "Eyes";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/eyes_14";
				template.EffectPoint = "Epos1";
				template.EffectName = "Particles/p001/makeupface01";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyes_15";
				template.Type = "Eyes";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/eyes_15";
				template.EffectPoint = "Epos1";
				template.EffectName = "Particles/p001/makeupface01";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyes_16";
				template.Type = "Eyes";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/eyes_16";
				template.EffectPoint = "Epos1";
				template.EffectName = "Particles/p001/makeupface01";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyes_17";
				template.Type = "Eyes";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/eyes_17";
				template.EffectPoint = "Epos1";
				template.EffectName = "Particles/p001/makeupface01";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyes_18";
				template.Type = "Eyes";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/eyes_18";
				template.EffectPoint = "Epos1";
				template.EffectName = "Particles/p001/makeupface01";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyes_19";
				template.Type = "Eyes";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/eyes_19";
				template.EffectPoint = "Epos1";
				template.EffectName = "Particles/p001/makeupface01";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyes_20";
				template.Type = "Eyes";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/eyes_20";
				template.EffectPoint = "Epos1";
				template.EffectName = "Particles/p001/makeupface01";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				// Eyelash rows 01 to 20 are the last group to use Epos1 and makeupface01. Their
				// ResName points at "eyelash_NN" in the Materials folder, with NN equal to the key
				// number.
				template.key = "Eyelash_01";
				template.Type = "Eyelash";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/eyelash_01";
				template.EffectPoint = "Epos1";
				template.EffectName = "Particles/p001/makeupface01";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyelash_02";
				template.Type = "Eyelash";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/eyelash_02";
				template.EffectPoint = "Epos1";
				template.EffectName = "Particles/p001/makeupface01";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyelash_03";
				template.Type = "Eyelash";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/eyelash_03";
				template.EffectPoint = "Epos1";
				template.EffectName = "Particles/p001/makeupface01";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyelash_04";
				template.Type = "Eyelash";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/eyelash_04";
				template.EffectPoint = "Epos1";
				template.EffectName = "Particles/p001/makeupface01";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyelash_05";
				template.Type = "Eyelash";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/eyelash_05";
				template.EffectPoint = "Epos1";
				template.EffectName = "Particles/p001/makeupface01";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyelash_06";
				template.Type = "Eyelash";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/eyelash_06";
				template.EffectPoint = "Epos1";
				template.EffectName = "Particles/p001/makeupface01";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyelash_07";
				template.Type = "Eyelash";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/eyelash_07";
				template.EffectPoint = "Epos1";
				template.EffectName = "Particles/p001/makeupface01";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyelash_08";
				template.Type = "Eyelash";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/eyelash_08";
				template.EffectPoint = "Epos1";
				template.EffectName = "Particles/p001/makeupface01";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyelash_09";
				template.Type = "Eyelash";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/eyelash_09";
				template.EffectPoint = "Epos1";
				template.EffectName = "Particles/p001/makeupface01";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyelash_10";
				template.Type = "Eyelash";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/eyelash_10";
				template.EffectPoint = "Epos1";
				template.EffectName = "Particles/p001/makeupface01";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyelash_11";
				template.Type = "Eyelash";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/eyelash_11";
				template.EffectPoint = "Epos1";
				template.EffectName = "Particles/p001/makeupface01";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyelash_12";
				template.Type = "Eyelash";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/eyelash_12";
				template.EffectPoint = "Epos1";
				template.EffectName = "Particles/p001/makeupface01";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyelash_13";
				template.Type = "Eyelash";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/eyelash_13";
				template.EffectPoint = "Epos1";
				template.EffectName = "Particles/p001/makeupface01";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyelash_14";
				template.Type = "Eyelash";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/eyelash_14";
				template.EffectPoint = "Epos1";
				template.EffectName = "Particles/p001/makeupface01";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyelash_15";
				template.Type = "Eyelash";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/eyelash_15";
				template.EffectPoint = "Epos1";
				template.EffectName = "Particles/p001/makeupface01";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyelash_16";
				template.Type = "Eyelash";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/eyelash_16";
				template.EffectPoint = "Epos1";
				template.EffectName = "Particles/p001/makeupface01";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyelash_17";
				template.Type = "Eyelash";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/eyelash_17";
				template.EffectPoint = "Epos1";
				template.EffectName = "Particles/p001/makeupface01";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyelash_18";
				template.Type = "Eyelash";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/eyelash_18";
				template.EffectPoint = "Epos1";
				template.EffectName = "Particles/p001/makeupface01";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyelash_19";
				template.Type = "Eyelash";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/eyelash_19";
				template.EffectPoint = "Epos1";
				template.EffectName = "Particles/p001/makeupface01";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyelash_20";
				template.Type = "Eyelash";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/eyelash_20";
				template.EffectPoint = "Epos1";
				template.EffectName = "Particles/p001/makeupface01";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				// Eyeline starts a run of groups (Eyeline, Eyeshadow, Blusher, Lipstick and
				// Lipgloss) whose rows 01 to 20 point at Texture paths ending in "_d" and carry no
				// effect at all. Each of these groups has 21 rows, and the 21st differs from the
				// rest.
				template.key = "Eyeline_01";
				template.Type = "Eyeline";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/eyeline_01_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyeline_02";
				template.Type = "Eyeline";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/eyeline_02_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyeline_03";
				template.Type = "Eyeline";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/eyeline_03_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyeline_04";
				template.Type = "Eyeline";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/eyeline_04_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyeline_05";
				template.Type = "Eyeline";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/eyeline_05_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyeline_06";
				template.Type = "Eyeline";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/eyeline_06_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyeline_07";
				template.Type = "Eyeline";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/eyeline_07_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyeline_08";
				template.Type = "Eyeline";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/eyeline_08_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyeline_09";
				template.Type = "Eyeline";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/eyeline_09_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyeline_10";
				template.Type = "Eyeline";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/eyeline_10_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyeline_11";
				template.Type = "Eyeline";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/eyeline_11_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyeline_12";
				template.Type = "Eyeline";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/eyeline_12_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyeline_13";
				template.Type = "Eyeline";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/eyeline_13_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyeline_14";
				template.Type = "Eyeline";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/eyeline_14_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyeline_15";
				template.Type = "Eyeline";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/eyeline_15_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyeline_16";
				template.Type = "Eyeline";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/eyeline_16_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyeline_17";
				template.Type = "Eyeline";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/eyeline_17_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyeline_18";
				template.Type = "Eyeline";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/eyeline_18_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyeline_19";
				template.Type = "Eyeline";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/eyeline_19_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyeline_20";
				template.Type = "Eyeline";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/eyeline_20_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyeline_21";
				template.Type = "Eyeline";
				template.LocationAdjust = string.Empty;
				// The 21st row of this group points at "Entities/Character/Texture/clean" instead
				// of a numbered "_d" texture. Eyeshadow_21, Blusher_21, Lipstick_21, Lipgloss_21
				// and chartlet21 use the same path, so the same ResName string belongs to six
				// different keys.
				template.ResName = "Entities/Character/Texture/clean";
				template.EffectPoint = string.Empty;
				// The effect name is set while EffectPoint stays empty, which is the combination
				// shared by the nine last rows listed on the EffectPoint field. Code that reads
				// these rows cannot assume that a non-empty EffectName comes with a point.
				template.EffectName = "Particles/p001/clean";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				// Eyeshadow rows 01 to 20 use "eyeshadow_NN_d" textures, with NN equal to the key
				// number. Like Eyeline, they have empty effect fields.
				template.key = "Eyeshadow_01";
				template.Type = "Eyeshadow";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/eyeshadow_01_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyeshadow_02";
				template.Type = "Eyeshadow";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/eyeshadow_02_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyeshadow_03";
				template.Type = "Eyeshadow";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/eyeshadow_03_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyeshadow_04";
				template.Type = "Eyeshadow";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/eyeshadow_04_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyeshadow_05";
				template.Type = "Eyeshadow";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/eyeshadow_05_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyeshadow_06";
				template.Type = "Eyeshadow";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/eyeshadow_06_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyeshadow_07";
				template.Type = "Eyeshadow";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/eyeshadow_07_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyeshadow_08";
				template.Type = "Eyeshadow";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/eyeshadow_08_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyeshadow_09";
				template.Type = "Eyeshadow";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/eyeshadow_09_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyeshadow_10";
				template.Type = "Eyeshadow";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/eyeshadow_10_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyeshadow_11";
				template.Type = "Eyeshadow";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/eyeshadow_11_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyeshadow_12";
				template.Type = "Eyeshadow";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/eyeshadow_12_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyeshadow_13";
				template.Type = "Eyeshadow";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/eyeshadow_13_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyeshadow_14";
				template.Type = "Eyeshadow";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/eyeshadow_14_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyeshadow_15";
				template.Type = "Eyeshadow";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/eyeshadow_15_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyeshadow_16";
				template.Type = "Eyeshadow";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/eyeshadow_16_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyeshadow_17";
				template.Type = "Eyeshadow";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/eyeshadow_17_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyeshadow_18";
				template.Type = "Eyeshadow";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/eyeshadow_18_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyeshadow_19";
				template.Type = "Eyeshadow";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/eyeshadow_19_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Eyeshadow_20";
				template.Type = "Eyeshadow";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/eyeshadow_20_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				// Eyeshadow_21 has the same shape as Eyeline_21: the shared clean texture path,
				// the clean particle and no effect point.
				template.key = "Eyeshadow_21";
				template.Type = "Eyeshadow";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/clean";
				template.EffectPoint = string.Empty;
				template.EffectName = "Particles/p001/clean";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				// Blusher rows 01 to 20 use "blusher_NN_d" textures, with NN equal to the key
				// number. Their effect fields are empty, as in the groups just before.
				template.key = "Blusher_01";
				template.Type = "Blusher";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/blusher_01_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Blusher_02";
				template.Type = "Blusher";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/blusher_02_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Blusher_03";
				template.Type = "Blusher";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/blusher_03_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Blusher_04";
				template.Type = "Blusher";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/blusher_04_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Blusher_05";
				template.Type = "Blusher";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/blusher_05_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Blusher_06";
				template.Type = "Blusher";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/blusher_06_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Blusher_07";
				template.Type = "Blusher";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/blusher_07_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Blusher_08";
				template.Type = "Blusher";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/blusher_08_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Blusher_09";
				template.Type = "Blusher";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/blusher_09_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Blusher_10";
				template.Type = "Blusher";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/blusher_10_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Blusher_11";
				template.Type = "Blusher";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/blusher_11_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Blusher_12";
				template.Type = "Blusher";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/blusher_12_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Blusher_13";
				template.Type = "Blusher";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/blusher_13_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Blusher_14";
				template.Type = "Blusher";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/blusher_14_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Blusher_15";
				template.Type = "Blusher";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/blusher_15_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Blusher_16";
				template.Type = "Blusher";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/blusher_16_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Blusher_17";
				template.Type = "Blusher";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/blusher_17_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Blusher_18";
				template.Type = "Blusher";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/blusher_18_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Blusher_19";
				template.Type = "Blusher";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/blusher_19_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Blusher_20";
				template.Type = "Blusher";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/blusher_20_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				// Blusher_21 again pairs the shared clean texture with the clean particle and
				// leaves EffectPoint empty.
				template.key = "Blusher_21";
				template.Type = "Blusher";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/clean";
				template.EffectPoint = string.Empty;
				template.EffectName = "Particles/p001/clean";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				// Rows of Type Lipstick load textures named "lipgloss_NN_d", while the Lipgloss
				// group further down loads "lipstick_NN_d". Searching the resource names for a
				// category's own word therefore finds the other group's rows. To get a row's
				// resource, look the row up by key and read ResName.
				template.key = "Lipstick_01";
				template.Type = "Lipstick";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/lipgloss_01_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Lipstick_02";
				template.Type = "Lipstick";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/lipgloss_02_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Lipstick_03";
				template.Type = "Lipstick";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/lipgloss_03_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Lipstick_04";
				template.Type = "Lipstick";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/lipgloss_04_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Lipstick_05";
				template.Type = "Lipstick";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/lipgloss_05_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Lipstick_06";
				template.Type = "Lipstick";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/lipgloss_06_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Lipstick_07";
				template.Type = "Lipstick";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/lipgloss_07_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Lipstick_08";
				template.Type = "Lipstick";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/lipgloss_08_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Lipstick_09";
				template.Type = "Lipstick";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/lipgloss_09_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Lipstick_10";
				template.Type = "Lipstick";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/lipgloss_10_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Lipstick_11";
				template.Type = "Lipstick";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/lipgloss_11_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Lipstick_12";
				template.Type = "Lipstick";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/lipgloss_12_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Lipstick_13";
				template.Type = "Lipstick";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/lipgloss_13_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Lipstick_14";
				template.Type = "Lipstick";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/lipgloss_14_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Lipstick_15";
				template.Type = "Lipstick";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/lipgloss_15_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Lipstick_16";
				template.Type = "Lipstick";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/lipgloss_16_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Lipstick_17";
				template.Type = "Lipstick";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/lipgloss_17_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Lipstick_18";
				template.Type = "Lipstick";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/lipgloss_18_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Lipstick_19";
				template.Type = "Lipstick";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/lipgloss_19_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Lipstick_20";
				template.Type = "Lipstick";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/lipgloss_20_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				// Lipstick_21 follows the same 21st-row form as the other makeup groups: the clean
				// texture, the clean particle and an empty point.
				template.key = "Lipstick_21";
				template.Type = "Lipstick";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/clean";
				template.EffectPoint = string.Empty;
				template.EffectName = "Particles/p001/clean";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				// Lipgloss rows 01 to 20 point at "lipstick_NN_d" textures, with NN equal to the
				// key number. Their effect fields are empty.
				template.key = "Lipgloss_01";
				template.Type = "Lipgloss";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/lipstick_01_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Lipgloss_02";
				template.Type = "Lipgloss";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/lipstick_02_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Lipgloss_03";
				template.Type = "Lipgloss";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/lipstick_03_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Lipgloss_04";
				template.Type = "Lipgloss";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/lipstick_04_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Lipgloss_05";
				template.Type = "Lipgloss";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/lipstick_05_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Lipgloss_06";
				template.Type = "Lipgloss";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/lipstick_06_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Lipgloss_07";
				template.Type = "Lipgloss";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/lipstick_07_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Lipgloss_08";
				template.Type = "Lipgloss";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/lipstick_08_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Lipgloss_09";
				template.Type = "Lipgloss";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/lipstick_09_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Lipgloss_10";
				template.Type = "Lipgloss";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/lipstick_10_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Lipgloss_11";
				template.Type = "Lipgloss";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/lipstick_11_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Lipgloss_12";
				template.Type = "Lipgloss";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/lipstick_12_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Lipgloss_13";
				template.Type = "Lipgloss";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/lipstick_13_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Lipgloss_14";
				template.Type = "Lipgloss";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/lipstick_14_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Lipgloss_15";
				template.Type = "Lipgloss";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/lipstick_15_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Lipgloss_16";
				template.Type = "Lipgloss";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/lipstick_16_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Lipgloss_17";
				template.Type = "Lipgloss";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/lipstick_17_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Lipgloss_18";
				template.Type = "Lipgloss";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/lipstick_18_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Lipgloss_19";
				template.Type = "Lipgloss";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/lipstick_19_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Lipgloss_20";
				template.Type = "Lipgloss";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/lipstick_20_d";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				// Lipgloss_21 is the last of the five consecutive 21st rows that share the clean
				// texture and the clean particle.
				template.key = "Lipgloss_21";
				template.Type = "Lipgloss";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/clean";
				template.EffectPoint = string.Empty;
				template.EffectName = "Particles/p001/clean";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				// Facepaint rows 01 to 20 bring effects back. Each one uses the Epos2 point and
				// the makeupface02 particle, a different pair from the makeupface01 setup on Skin
				// to Eyelash. This group has no 21st row.
				template.key = "Facepaint_01";
				template.Type = "Facepaint";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/facepaint_01_d";
				template.EffectPoint = "Epos2";
				template.EffectName = "Particles/p001/makeupface02";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Facepaint_02";
				template.Type = "Facepaint";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/facepaint_02_d";
				template.EffectPoint = "Epos2";
				template.EffectName = "Particles/p001/makeupface02";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Facepaint_03";
				template.Type = "Facepaint";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/facepaint_03_d";
				template.EffectPoint = "Epos2";
				template.EffectName = "Particles/p001/makeupface02";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Facepaint_04";
				template.Type = "Facepaint";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/facepaint_04_d";
				template.EffectPoint = "Epos2";
				template.EffectName = "Particles/p001/makeupface02";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Facepaint_05";
				template.Type = "Facepaint";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/facepaint_05_d";
				template.EffectPoint = "Epos2";
				template.EffectName = "Particles/p001/makeupface02";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Facepaint_06";
				template.Type = "Facepaint";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/facepaint_06_d";
				template.EffectPoint = "Epos2";
				template.EffectName = "Particles/p001/makeupface02";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Facepaint_07";
				template.Type = "Facepaint";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/facepaint_07_d";
				template.EffectPoint = "Epos2";
				template.EffectName = "Particles/p001/makeupface02";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Facepaint_08";
				template.Type = "Facepaint";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/facepaint_08_d";
				template.EffectPoint = "Epos2";
				template.EffectName = "Particles/p001/makeupface02";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Facepaint_09";
				template.Type = "Facepaint";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/facepaint_09_d";
				template.EffectPoint = "Epos2";
				template.EffectName = "Particles/p001/makeupface02";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Facepaint_10";
				template.Type = "Facepaint";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/facepaint_10_d";
				template.EffectPoint = "Epos2";
				template.EffectName = "Particles/p001/makeupface02";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Facepaint_11";
				template.Type = "Facepaint";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/facepaint_11_d";
				template.EffectPoint = "Epos2";
				template.EffectName = "Particles/p001/makeupface02";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Facepaint_12";
				template.Type = "Facepaint";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/facepaint_12_d";
				template.EffectPoint = "Epos2";
				template.EffectName = "Particles/p001/makeupface02";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Facepaint_13";
				template.Type = "Facepaint";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/facepaint_13_d";
				template.EffectPoint = "Epos2";
				template.EffectName = "Particles/p001/makeupface02";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Facepaint_14";
				template.Type = "Facepaint";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/facepaint_14_d";
				template.EffectPoint = "Epos2";
				template.EffectName = "Particles/p001/makeupface02";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Facepaint_15";
				template.Type = "Facepaint";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/facepaint_15_d";
				template.EffectPoint = "Epos2";
				template.EffectName = "Particles/p001/makeupface02";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Facepaint_16";
				template.Type = "Facepaint";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/facepaint_16_d";
				template.EffectPoint = "Epos2";
				template.EffectName = "Particles/p001/makeupface02";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Facepaint_17";
				template.Type = "Facepaint";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/facepaint_17_d";
				template.EffectPoint = "Epos2";
				template.EffectName = "Particles/p001/makeupface02";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Facepaint_18";
				template.Type = "Facepaint";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/facepaint_18_d";
				template.EffectPoint = "Epos2";
				template.EffectName = "Particles/p001/makeupface02";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Facepaint_19";
				template.Type = "Facepaint";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/facepaint_19_d";
				template.EffectPoint = "Epos2";
				template.EffectName = "Particles/p001/makeupface02";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Facepaint_20";
				template.Type = "Facepaint";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/facepaint_20_d";
				template.EffectPoint = "Epos2";
				template.EffectName = "Particles/p001/makeupface02";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				// The 28 Hair rows use prefab paths under "Entities/DressUp/Prefab". They all
				// share the Epos4 point and the change004 particle.
				template.key = "Hair_01";
				template.Type = "Hair";
				template.LocationAdjust = string.Empty;
				// For Hair_01 to Hair_11 the prefab number equals the key number. From Hair_12
				// onward it does not.
				template.ResName = "Entities/DressUp/Prefab/hair_01";
				template.EffectPoint = "Epos4";
				template.EffectName = "Particles/p002/change004";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Hair_02";
				template.Type = "Hair";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/DressUp/Prefab/hair_02";
				template.EffectPoint = "Epos4";
				template.EffectName = "Particles/p002/change004";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Hair_03";
				template.Type = "Hair";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/DressUp/Prefab/hair_03";
				template.EffectPoint = "Epos4";
				template.EffectName = "Particles/p002/change004";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Hair_04";
				template.Type = "Hair";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/DressUp/Prefab/hair_04";
				template.EffectPoint = "Epos4";
				template.EffectName = "Particles/p002/change004";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Hair_05";
				template.Type = "Hair";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/DressUp/Prefab/hair_05";
				template.EffectPoint = "Epos4";
				template.EffectName = "Particles/p002/change004";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Hair_06";
				template.Type = "Hair";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/DressUp/Prefab/hair_06";
				template.EffectPoint = "Epos4";
				template.EffectName = "Particles/p002/change004";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Hair_07";
				template.Type = "Hair";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/DressUp/Prefab/hair_07";
				template.EffectPoint = "Epos4";
				template.EffectName = "Particles/p002/change004";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Hair_08";
				template.Type = "Hair";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/DressUp/Prefab/hair_08";
				template.EffectPoint = "Epos4";
				template.EffectName = "Particles/p002/change004";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Hair_09";
				template.Type = "Hair";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/DressUp/Prefab/hair_09";
				template.EffectPoint = "Epos4";
				template.EffectName = "Particles/p002/change004";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Hair_10";
				template.Type = "Hair";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/DressUp/Prefab/hair_10";
				template.EffectPoint = "Epos4";
				template.EffectName = "Particles/p002/change004";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Hair_11";
				template.Type = "Hair";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/DressUp/Prefab/hair_11";
				template.EffectPoint = "Epos4";
				template.EffectName = "Particles/p002/change004";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Hair_12";
				template.Type = "Hair";
				template.LocationAdjust = string.Empty;
				// From here the prefab number no longer follows the key. Hair_12 to Hair_22 load
				// hair_16, 17, 20, 14, 22, 27, 12, 18, 21, 25 and 15. Hair_23 loads hair_23,
				// Hair_24 to Hair_27 load hair_26, 24, 13 and 19, and Hair_28 loads hair_28.
				// Changing a key number here changes which prefab the caller gets, so keep each
				// key and its ResName paired.
				template.ResName = "Entities/DressUp/Prefab/hair_16";
				template.EffectPoint = "Epos4";
				template.EffectName = "Particles/p002/change004";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Hair_13";
				template.Type = "Hair";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/DressUp/Prefab/hair_17";
				template.EffectPoint = "Epos4";
				template.EffectName = "Particles/p002/change004";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Hair_14";
				template.Type = "Hair";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/DressUp/Prefab/hair_20";
				template.EffectPoint = "Epos4";
				template.EffectName = "Particles/p002/change004";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Hair_15";
				template.Type = "Hair";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/DressUp/Prefab/hair_14";
				template.EffectPoint = "Epos4";
				template.EffectName = "Particles/p002/change004";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Hair_16";
				template.Type = "Hair";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/DressUp/Prefab/hair_22";
				template.EffectPoint = "Epos4";
				template.EffectName = "Particles/p002/change004";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Hair_17";
				template.Type = "Hair";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/DressUp/Prefab/hair_27";
				template.EffectPoint = "Epos4";
				template.EffectName = "Particles/p002/change004";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Hair_18";
				template.Type = "Hair";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/DressUp/Prefab/hair_12";
				template.EffectPoint = "Epos4";
				template.EffectName = "Particles/p002/change004";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Hair_19";
				template.Type = "Hair";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/DressUp/Prefab/hair_18";
				template.EffectPoint = "Epos4";
				template.EffectName = "Particles/p002/change004";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Hair_20";
				template.Type = "Hair";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/DressUp/Prefab/hair_21";
				template.EffectPoint = "Epos4";
				template.EffectName = "Particles/p002/change004";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Hair_21";
				template.Type = "Hair";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/DressUp/Prefab/hair_25";
				template.EffectPoint = "Epos4";
				template.EffectName = "Particles/p002/change004";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Hair_22";
				template.Type = "Hair";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/DressUp/Prefab/hair_15";
				template.EffectPoint = "Epos4";
				template.EffectName = "Particles/p002/change004";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Hair_23";
				template.Type = "Hair";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/DressUp/Prefab/hair_23";
				template.EffectPoint = "Epos4";
				template.EffectName = "Particles/p002/change004";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Hair_24";
				template.Type = "Hair";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/DressUp/Prefab/hair_26";
				template.EffectPoint = "Epos4";
				template.EffectName = "Particles/p002/change004";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Hair_25";
				template.Type = "Hair";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/DressUp/Prefab/hair_24";
				template.EffectPoint = "Epos4";
				template.EffectName = "Particles/p002/change004";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Hair_26";
				template.Type = "Hair";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/DressUp/Prefab/hair_13";
				template.EffectPoint = "Epos4";
				template.EffectName = "Particles/p002/change004";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Hair_27";
				template.Type = "Hair";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/DressUp/Prefab/hair_19";
				template.EffectPoint = "Epos4";
				template.EffectName = "Particles/p002/change004";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Hair_28";
				template.Type = "Hair";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/DressUp/Prefab/hair_28";
				template.EffectPoint = "Epos4";
				template.EffectName = "Particles/p002/change004";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				// Earring rows 01 to 20 use material paths spelled "eraring_NN". A text search for
				// "earring" over the resource names will not find them. They share the Epos2 point
				// with Facepaint but use the change007 particle.
				template.key = "Earring_01";
				template.Type = "Earring";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/eraring_01";
				template.EffectPoint = "Epos2";
				template.EffectName = "Particles/p002/change007";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Earring_02";
				template.Type = "Earring";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/eraring_02";
				template.EffectPoint = "Epos2";
				template.EffectName = "Particles/p002/change007";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Earring_03";
				template.Type = "Earring";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/eraring_03";
				template.EffectPoint = "Epos2";
				template.EffectName = "Particles/p002/change007";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Earring_04";
				template.Type = "Earring";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/eraring_04";
				template.EffectPoint = "Epos2";
				template.EffectName = "Particles/p002/change007";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Earring_05";
				template.Type = "Earring";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/eraring_05";
				template.EffectPoint = "Epos2";
				template.EffectName = "Particles/p002/change007";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Earring_06";
				template.Type = "Earring";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/eraring_06";
				template.EffectPoint = "Epos2";
				template.EffectName = "Particles/p002/change007";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Earring_07";
				template.Type = "Earring";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/eraring_07";
				template.EffectPoint = "Epos2";
				template.EffectName = "Particles/p002/change007";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Earring_08";
				template.Type = "Earring";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/eraring_08";
				template.EffectPoint = "Epos2";
				template.EffectName = "Particles/p002/change007";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Earring_09";
				template.Type = "Earring";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/eraring_09";
				template.EffectPoint = "Epos2";
				template.EffectName = "Particles/p002/change007";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Earring_10";
				template.Type = "Earring";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/eraring_10";
				template.EffectPoint = "Epos2";
				template.EffectName = "Particles/p002/change007";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Earring_11";
				template.Type = "Earring";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/eraring_11";
				template.EffectPoint = "Epos2";
				template.EffectName = "Particles/p002/change007";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Earring_12";
				template.Type = "Earring";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/eraring_12";
				template.EffectPoint = "Epos2";
				template.EffectName = "Particles/p002/change007";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Earring_13";
				template.Type = "Earring";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/eraring_13";
				template.EffectPoint = "Epos2";
				template.EffectName = "Particles/p002/change007";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Earring_14";
				template.Type = "Earring";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/eraring_14";
				template.EffectPoint = "Epos2";
				template.EffectName = "Particles/p002/change007";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Earring_15";
				template.Type = "Earring";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/eraring_15";
				template.EffectPoint = "Epos2";
				template.EffectName = "Particles/p002/change007";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Earring_16";
				template.Type = "Earring";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/eraring_16";
				template.EffectPoint = "Epos2";
				template.EffectName = "Particles/p002/change007";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Earring_17";
				template.Type = "Earring";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/eraring_17";
				template.EffectPoint = "Epos2";
				template.EffectName = "Particles/p002/change007";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Earring_18";
				template.Type = "Earring";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/eraring_18";
				template.EffectPoint = "Epos2";
				template.EffectName = "Particles/p002/change007";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Earring_19";
				template.Type = "Earring";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/eraring_19";
				template.EffectPoint = "Epos2";
				template.EffectName = "Particles/p002/change007";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Earring_20";
				template.Type = "Earring";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/eraring_20";
				template.EffectPoint = "Epos2";
				template.EffectName = "Particles/p002/change007";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				// Necklace rows hold a bare name such as "necklace_01" with no folder, unlike the
				// path-based groups around them. All 20 rows use the Epos2 point and the change003
				// particle.
				template.key = "Necklace_01";
				template.Type = "Necklace";
				template.LocationAdjust = string.Empty;
				template.ResName = "necklace_01";
				template.EffectPoint = "Epos2";
				template.EffectName = "Particles/p002/change003";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Necklace_02";
				template.Type = "Necklace";
				template.LocationAdjust = string.Empty;
				template.ResName = "necklace_02";
				template.EffectPoint = "Epos2";
				template.EffectName = "Particles/p002/change003";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Necklace_03";
				template.Type = "Necklace";
				template.LocationAdjust = string.Empty;
				template.ResName = "necklace_03";
				template.EffectPoint = "Epos2";
				template.EffectName = "Particles/p002/change003";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Necklace_04";
				template.Type = "Necklace";
				template.LocationAdjust = string.Empty;
				template.ResName = "necklace_04";
				template.EffectPoint = "Epos2";
				template.EffectName = "Particles/p002/change003";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Necklace_05";
				template.Type = "Necklace";
				template.LocationAdjust = string.Empty;
				template.ResName = "necklace_05";
				template.EffectPoint = "Epos2";
				template.EffectName = "Particles/p002/change003";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Necklace_06";
				template.Type = "Necklace";
				template.LocationAdjust = string.Empty;
				template.ResName = "necklace_06";
				template.EffectPoint = "Epos2";
				template.EffectName = "Particles/p002/change003";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Necklace_07";
				template.Type = "Necklace";
				template.LocationAdjust = string.Empty;
				template.ResName = "necklace_07";
				template.EffectPoint = "Epos2";
				template.EffectName = "Particles/p002/change003";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Necklace_08";
				template.Type = "Necklace";
				template.LocationAdjust = string.Empty;
				template.ResName = "necklace_08";
				template.EffectPoint = "Epos2";
				template.EffectName = "Particles/p002/change003";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Necklace_09";
				template.Type = "Necklace";
				template.LocationAdjust = string.Empty;
				template.ResName = "necklace_09";
				template.EffectPoint = "Epos2";
				template.EffectName = "Particles/p002/change003";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Necklace_10";
				template.Type = "Necklace";
				template.LocationAdjust = string.Empty;
				template.ResName = "necklace_10";
				template.EffectPoint = "Epos2";
				template.EffectName = "Particles/p002/change003";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Necklace_11";
				template.Type = "Necklace";
				template.LocationAdjust = string.Empty;
				template.ResName = "necklace_11";
				template.EffectPoint = "Epos2";
				template.EffectName = "Particles/p002/change003";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Necklace_12";
				template.Type = "Necklace";
				template.LocationAdjust = string.Empty;
				template.ResName = "necklace_12";
				template.EffectPoint = "Epos2";
				template.EffectName = "Particles/p002/change003";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Necklace_13";
				template.Type = "Necklace";
				template.LocationAdjust = string.Empty;
				template.ResName = "necklace_13";
				template.EffectPoint = "Epos2";
				template.EffectName = "Particles/p002/change003";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Necklace_14";
				template.Type = "Necklace";
				template.LocationAdjust = string.Empty;
				template.ResName = "necklace_14";
				template.EffectPoint = "Epos2";
				template.EffectName = "Particles/p002/change003";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Necklace_15";
				template.Type = "Necklace";
				template.LocationAdjust = string.Empty;
				template.ResName = "necklace_15";
				template.EffectPoint = "Epos2";
				template.EffectName = "Particles/p002/change003";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Necklace_16";
				template.Type = "Necklace";
				template.LocationAdjust = string.Empty;
				template.ResName = "necklace_16";
				template.EffectPoint = "Epos2";
				template.EffectName = "Particles/p002/change003";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Necklace_17";
				template.Type = "Necklace";
				template.LocationAdjust = string.Empty;
				template.ResName = "necklace_17";
				template.EffectPoint = "Epos2";
				template.EffectName = "Particles/p002/change003";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Necklace_18";
				template.Type = "Necklace";
				template.LocationAdjust = string.Empty;
				template.ResName = "necklace_18";
				template.EffectPoint = "Epos2";
				template.EffectName = "Particles/p002/change003";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Necklace_19";
				template.Type = "Necklace";
				template.LocationAdjust = string.Empty;
				template.ResName = "necklace_19";
				template.EffectPoint = "Epos2";
				template.EffectName = "Particles/p002/change003";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Necklace_20";
				template.Type = "Necklace";
				template.LocationAdjust = string.Empty;
				template.ResName = "necklace_20";
				template.EffectPoint = "Epos2";
				template.EffectName = "Particles/p002/change003";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				// Glove rows name one material each but two effect points, "Epos5_L,Epos5_R", and
				// two particle paths in EffectName. Both strings always list two items in the same
				// comma-separated form.
				template.key = "Glove_01";
				template.Type = "Glove";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/glove_01";
				// The two point names are kept in one string. If a new row gives only one point
				// here while EffectName lists two, the pair counts differ from every existing
				// Glove row.
				template.EffectPoint = "Epos5_L,Epos5_R";
				template.EffectName = "Particles/p002/change008,Particles/p002/change008";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Glove_02";
				template.Type = "Glove";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/glove_02";
				template.EffectPoint = "Epos5_L,Epos5_R";
				// The second particle varies from row to row. It is change009 on Glove_02, 04, 06,
				// 08, 10, 13, 15, 17 and 20, and change008 on the rest. The pattern alternates up
				// to Glove_10, but Glove_11 and Glove_12 both use change008 twice, so check each
				// row rather than relying on the alternation.
				template.EffectName = "Particles/p002/change008,Particles/p002/change009";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Glove_03";
				template.Type = "Glove";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/glove_03";
				template.EffectPoint = "Epos5_L,Epos5_R";
				template.EffectName = "Particles/p002/change008,Particles/p002/change008";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Glove_04";
				template.Type = "Glove";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/glove_04";
				template.EffectPoint = "Epos5_L,Epos5_R";
				template.EffectName = "Particles/p002/change008,Particles/p002/change009";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Glove_05";
				template.Type = "Glove";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/glove_05";
				template.EffectPoint = "Epos5_L,Epos5_R";
				template.EffectName = "Particles/p002/change008,Particles/p002/change008";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Glove_06";
				template.Type = "Glove";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/glove_06";
				template.EffectPoint = "Epos5_L,Epos5_R";
				template.EffectName = "Particles/p002/change008,Particles/p002/change009";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Glove_07";
				template.Type = "Glove";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/glove_07";
				template.EffectPoint = "Epos5_L,Epos5_R";
				template.EffectName = "Particles/p002/change008,Particles/p002/change008";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Glove_08";
				template.Type = "Glove";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/glove_08";
				template.EffectPoint = "Epos5_L,Epos5_R";
				template.EffectName = "Particles/p002/change008,Particles/p002/change009";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Glove_09";
				template.Type = "Glove";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/glove_09";
				template.EffectPoint = "Epos5_L,Epos5_R";
				template.EffectName = "Particles/p002/change008,Particles/p002/change008";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Glove_10";
				template.Type = "Glove";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/glove_10";
				template.EffectPoint = "Epos5_L,Epos5_R";
				template.EffectName = "Particles/p002/change008,Particles/p002/change009";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Glove_11";
				template.Type = "Glove";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/glove_11";
				template.EffectPoint = "Epos5_L,Epos5_R";
				template.EffectName = "Particles/p002/change008,Particles/p002/change008";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Glove_12";
				template.Type = "Glove";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/glove_12";
				template.EffectPoint = "Epos5_L,Epos5_R";
				template.EffectName = "Particles/p002/change008,Particles/p002/change008";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Glove_13";
				template.Type = "Glove";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/glove_13";
				template.EffectPoint = "Epos5_L,Epos5_R";
				template.EffectName = "Particles/p002/change008,Particles/p002/change009";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Glove_14";
				template.Type = "Glove";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/glove_14";
				template.EffectPoint = "Epos5_L,Epos5_R";
				template.EffectName = "Particles/p002/change008,Particles/p002/change008";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Glove_15";
				template.Type = "Glove";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/glove_15";
				template.EffectPoint = "Epos5_L,Epos5_R";
				template.EffectName = "Particles/p002/change008,Particles/p002/change009";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Glove_16";
				template.Type = "Glove";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/glove_16";
				template.EffectPoint = "Epos5_L,Epos5_R";
				template.EffectName = "Particles/p002/change008,Particles/p002/change008";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Glove_17";
				template.Type = "Glove";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/glove_17";
				template.EffectPoint = "Epos5_L,Epos5_R";
				template.EffectName = "Particles/p002/change008,Particles/p002/change009";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Glove_18";
				template.Type = "Glove";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/glove_18";
				template.EffectPoint = "Epos5_L,Epos5_R";
				template.EffectName = "Particles/p002/change008,Particles/p002/change008";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Glove_19";
				template.Type = "Glove";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/glove_19";
				template.EffectPoint = "Epos5_L,Epos5_R";
				template.EffectName = "Particles/p002/change008,Particles/p002/change008";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Glove_20";
				template.Type = "Glove";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/glove_20";
				template.EffectPoint = "Epos5_L,Epos5_R";
				template.EffectName = "Particles/p002/change008,Particles/p002/change009";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				// The 28 Dress rows are the only ones with a parenthesized triple in
				// LocationAdjust. They all use the Epos3 point and the changedress particle, and
				// their ResName is a bare "dress_NN" name.
				template.key = "Dress_01";
				template.Type = "Dress";
				// The triple holds three equal numbers. Across the group the values used are 1.3,
				// 0.7, 0.9 and, on Dress_02 only, 1.4. The text, including spaces and parentheses,
				// is stored as written and is never parsed in this class.
				template.LocationAdjust = "(1.3, 1.3, 1.3)";
				template.ResName = "dress_01";
				template.EffectPoint = "Epos3";
				template.EffectName = "Particles/p002/changedress";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Dress_02";
				template.Type = "Dress";
				// Dress_02 is the only row with 1.4 in its triple; every other Dress row uses 1.3,
				// 0.9 or 0.7.
				template.LocationAdjust = "(1.4, 1.4, 1.4)";
				template.ResName = "dress_02";
				template.EffectPoint = "Epos3";
				template.EffectName = "Particles/p002/changedress";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Dress_03";
				template.Type = "Dress";
				template.LocationAdjust = "(0.7, 0.7, 0.7)";
				template.ResName = "dress_03";
				template.EffectPoint = "Epos3";
				template.EffectName = "Particles/p002/changedress";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Dress_04";
				template.Type = "Dress";
				template.LocationAdjust = "(1.3, 1.3, 1.3)";
				template.ResName = "dress_04";
				template.EffectPoint = "Epos3";
				template.EffectName = "Particles/p002/changedress";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Dress_05";
				template.Type = "Dress";
				template.LocationAdjust = "(1.3, 1.3, 1.3)";
				template.ResName = "dress_05";
				template.EffectPoint = "Epos3";
				template.EffectName = "Particles/p002/changedress";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Dress_06";
				template.Type = "Dress";
				template.LocationAdjust = "(0.7, 0.7, 0.7)";
				template.ResName = "dress_06";
				template.EffectPoint = "Epos3";
				template.EffectName = "Particles/p002/changedress";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Dress_07";
				template.Type = "Dress";
				template.LocationAdjust = "(1.3, 1.3, 1.3)";
				template.ResName = "dress_07";
				template.EffectPoint = "Epos3";
				template.EffectName = "Particles/p002/changedress";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Dress_08";
				template.Type = "Dress";
				template.LocationAdjust = "(0.7, 0.7, 0.7)";
				template.ResName = "dress_08";
				template.EffectPoint = "Epos3";
				template.EffectName = "Particles/p002/changedress";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Dress_09";
				template.Type = "Dress";
				template.LocationAdjust = "(0.9, 0.9, 0.9)";
				template.ResName = "dress_09";
				template.EffectPoint = "Epos3";
				template.EffectName = "Particles/p002/changedress";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Dress_10";
				template.Type = "Dress";
				template.LocationAdjust = "(1.3, 1.3, 1.3)";
				template.ResName = "dress_10";
				template.EffectPoint = "Epos3";
				template.EffectName = "Particles/p002/changedress";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Dress_11";
				template.Type = "Dress";
				template.LocationAdjust = "(0.7, 0.7, 0.7)";
				template.ResName = "dress_11";
				template.EffectPoint = "Epos3";
				template.EffectName = "Particles/p002/changedress";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Dress_12";
				template.Type = "Dress";
				template.LocationAdjust = "(0.7, 0.7, 0.7)";
				// From Dress_12 onward the resource number departs from the key. Dress_12 to
				// Dress_19 load dress_15, 12, 16, 26, 20, 23, 13 and 22. Dress_20 to Dress_28 load
				// dress_28, 27, 25, 14, 19, 17, 18, 21 and 24. Dress_01 to Dress_11 load the dress
				// with their own number.
				template.ResName = "dress_15";
				template.EffectPoint = "Epos3";
				template.EffectName = "Particles/p002/changedress";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Dress_13";
				template.Type = "Dress";
				template.LocationAdjust = "(1.3, 1.3, 1.3)";
				template.ResName = "dress_12";
				template.EffectPoint = "Epos3";
				template.EffectName = "Particles/p002/changedress";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Dress_14";
				template.Type = "Dress";
				template.LocationAdjust = "(0.7, 0.7, 0.7)";
				template.ResName = "dress_16";
				template.EffectPoint = "Epos3";
				template.EffectName = "Particles/p002/changedress";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Dress_15";
				template.Type = "Dress";
				template.LocationAdjust = "(1.3, 1.3, 1.3)";
				template.ResName = "dress_26";
				template.EffectPoint = "Epos3";
				template.EffectName = "Particles/p002/changedress";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Dress_16";
				template.Type = "Dress";
				template.LocationAdjust = "(0.9, 0.9, 0.9)";
				template.ResName = "dress_20";
				template.EffectPoint = "Epos3";
				template.EffectName = "Particles/p002/changedress";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Dress_17";
				template.Type = "Dress";
				template.LocationAdjust = "(1.3, 1.3, 1.3)";
				template.ResName = "dress_23";
				template.EffectPoint = "Epos3";
				template.EffectName = "Particles/p002/changedress";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Dress_18";
				template.Type = "Dress";
				template.LocationAdjust = "(0.7, 0.7, 0.7)";
				template.ResName = "dress_13";
				template.EffectPoint = "Epos3";
				template.EffectName = "Particles/p002/changedress";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Dress_19";
				template.Type = "Dress";
				template.LocationAdjust = "(0.7, 0.7, 0.7)";
				template.ResName = "dress_22";
				template.EffectPoint = "Epos3";
				template.EffectName = "Particles/p002/changedress";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Dress_20";
				template.Type = "Dress";
				template.LocationAdjust = "(1.3, 1.3, 1.3)";
				template.ResName = "dress_28";
				template.EffectPoint = "Epos3";
				template.EffectName = "Particles/p002/changedress";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Dress_21";
				template.Type = "Dress";
				template.LocationAdjust = "(1.3, 1.3, 1.3)";
				template.ResName = "dress_27";
				template.EffectPoint = "Epos3";
				template.EffectName = "Particles/p002/changedress";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Dress_22";
				template.Type = "Dress";
				template.LocationAdjust = "(0.9, 0.9, 0.9)";
				template.ResName = "dress_25";
				template.EffectPoint = "Epos3";
				template.EffectName = "Particles/p002/changedress";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Dress_23";
				template.Type = "Dress";
				template.LocationAdjust = "(0.7, 0.7, 0.7)";
				template.ResName = "dress_14";
				template.EffectPoint = "Epos3";
				template.EffectName = "Particles/p002/changedress";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Dress_24";
				template.Type = "Dress";
				template.LocationAdjust = "(1.3, 1.3, 1.3)";
				template.ResName = "dress_19";
				template.EffectPoint = "Epos3";
				template.EffectName = "Particles/p002/changedress";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Dress_25";
				template.Type = "Dress";
				template.LocationAdjust = "(0.7, 0.7, 0.7)";
				template.ResName = "dress_17";
				template.EffectPoint = "Epos3";
				template.EffectName = "Particles/p002/changedress";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Dress_26";
				template.Type = "Dress";
				template.LocationAdjust = "(0.9, 0.9, 0.9)";
				template.ResName = "dress_18";
				template.EffectPoint = "Epos3";
				template.EffectName = "Particles/p002/changedress";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Dress_27";
				template.Type = "Dress";
				template.LocationAdjust = "(1.3, 1.3, 1.3)";
				template.ResName = "dress_21";
				template.EffectPoint = "Epos3";
				template.EffectName = "Particles/p002/changedress";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Dress_28";
				template.Type = "Dress";
				template.LocationAdjust = "(0.7, 0.7, 0.7)";
				template.ResName = "dress_24";
				template.EffectPoint = "Epos3";
				template.EffectName = "Particles/p002/changedress";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				// Bracelets rows are the second group with two comma-separated items in ResName,
				// after Skin. Here the two paths name the same material, matching the two points
				// Epos5_L and Epos5_R and the two identical change005 particles.
				template.key = "Bracelets_01";
				template.Type = "Bracelets";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/bracelet_01,Entities/Character/Materials/bracelet_01";
				template.EffectPoint = "Epos5_L,Epos5_R";
				template.EffectName = "Particles/p002/change005,Particles/p002/change005";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Bracelets_02";
				template.Type = "Bracelets";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/bracelet_02,Entities/Character/Materials/bracelet_02";
				template.EffectPoint = "Epos5_L,Epos5_R";
				template.EffectName = "Particles/p002/change005,Particles/p002/change005";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Bracelets_03";
				template.Type = "Bracelets";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/bracelet_03,Entities/Character/Materials/bracelet_03";
				template.EffectPoint = "Epos5_L,Epos5_R";
				template.EffectName = "Particles/p002/change005,Particles/p002/change005";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Bracelets_04";
				template.Type = "Bracelets";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/bracelet_04,Entities/Character/Materials/bracelet_04";
				template.EffectPoint = "Epos5_L,Epos5_R";
				template.EffectName = "Particles/p002/change005,Particles/p002/change005";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Bracelets_05";
				template.Type = "Bracelets";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/bracelet_05,Entities/Character/Materials/bracelet_05";
				template.EffectPoint = "Epos5_L,Epos5_R";
				template.EffectName = "Particles/p002/change005,Particles/p002/change005";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Bracelets_06";
				template.Type = "Bracelets";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/bracelet_06,Entities/Character/Materials/bracelet_06";
				template.EffectPoint = "Epos5_L,Epos5_R";
				template.EffectName = "Particles/p002/change005,Particles/p002/change005";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Bracelets_07";
				template.Type = "Bracelets";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/bracelet_07,Entities/Character/Materials/bracelet_07";
				template.EffectPoint = "Epos5_L,Epos5_R";
				template.EffectName = "Particles/p002/change005,Particles/p002/change005";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Bracelets_08";
				template.Type = "Bracelets";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/bracelet_08,Entities/Character/Materials/bracelet_08";
				template.EffectPoint = "Epos5_L,Epos5_R";
				template.EffectName = "Particles/p002/change005,Particles/p002/change005";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Bracelets_09";
				template.Type = "Bracelets";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/bracelet_09,Entities/Character/Materials/bracelet_09";
				template.EffectPoint = "Epos5_L,Epos5_R";
				template.EffectName = "Particles/p002/change005,Particles/p002/change005";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Bracelets_10";
				template.Type = "Bracelets";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/bracelet_10,Entities/Character/Materials/bracelet_10";
				template.EffectPoint = "Epos5_L,Epos5_R";
				template.EffectName = "Particles/p002/change005,Particles/p002/change005";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Bracelets_11";
				template.Type = "Bracelets";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/bracelet_11,Entities/Character/Materials/bracelet_11";
				template.EffectPoint = "Epos5_L,Epos5_R";
				template.EffectName = "Particles/p002/change005,Particles/p002/change005";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Bracelets_12";
				template.Type = "Bracelets";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/bracelet_12,Entities/Character/Materials/bracelet_12";
				template.EffectPoint = "Epos5_L,Epos5_R";
				template.EffectName = "Particles/p002/change005,Particles/p002/change005";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Bracelets_13";
				template.Type = "Bracelets";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/bracelet_13,Entities/Character/Materials/bracelet_13";
				template.EffectPoint = "Epos5_L,Epos5_R";
				template.EffectName = "Particles/p002/change005,Particles/p002/change005";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Bracelets_14";
				template.Type = "Bracelets";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/bracelet_14,Entities/Character/Materials/bracelet_14";
				template.EffectPoint = "Epos5_L,Epos5_R";
				template.EffectName = "Particles/p002/change005,Particles/p002/change005";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Bracelets_15";
				template.Type = "Bracelets";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/bracelet_15,Entities/Character/Materials/bracelet_15";
				template.EffectPoint = "Epos5_L,Epos5_R";
				template.EffectName = "Particles/p002/change005,Particles/p002/change005";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Bracelets_16";
				template.Type = "Bracelets";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/bracelet_16,Entities/Character/Materials/bracelet_16";
				template.EffectPoint = "Epos5_L,Epos5_R";
				template.EffectName = "Particles/p002/change005,Particles/p002/change005";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Bracelets_17";
				template.Type = "Bracelets";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/bracelet_17,Entities/Character/Materials/bracelet_17";
				template.EffectPoint = "Epos5_L,Epos5_R";
				template.EffectName = "Particles/p002/change005,Particles/p002/change005";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Bracelets_18";
				template.Type = "Bracelets";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/bracelet_18,Entities/Character/Materials/bracelet_18";
				template.EffectPoint = "Epos5_L,Epos5_R";
				template.EffectName = "Particles/p002/change005,Particles/p002/change005";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Bracelets_19";
				template.Type = "Bracelets";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/bracelet_19,Entities/Character/Materials/bracelet_19";
				template.EffectPoint = "Epos5_L,Epos5_R";
				template.EffectName = "Particles/p002/change005,Particles/p002/change005";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Bracelets_20";
				template.Type = "Bracelets";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/bracelet_19,Entities/Character/Materials/bracelet_20";
				template.EffectPoint = "Epos5_L,Epos5_R";
				template.EffectName = "Particles/p002/change005,Particles/p002/change005";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				// Shoes rows 01 to 20 load "shoes_NN" materials by full path. They share Epos3
				// with the Dress rows and use the change009 particle, the same path that appears
				// as the second Glove effect on some rows.
				template.key = "Shoes_01";
				template.Type = "Shoes";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/shoes_01";
				template.EffectPoint = "Epos3";
				template.EffectName = "Particles/p002/change009";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Shoes_02";
				template.Type = "Shoes";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/shoes_02";
				template.EffectPoint = "Epos3";
				template.EffectName = "Particles/p002/change009";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Shoes_03";
				template.Type = "Shoes";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/shoes_03";
				template.EffectPoint = "Epos3";
				template.EffectName = "Particles/p002/change009";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Shoes_04";
				template.Type = "Shoes";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/shoes_04";
				template.EffectPoint = "Epos3";
				template.EffectName = "Particles/p002/change009";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Shoes_05";
				template.Type = "Shoes";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/shoes_05";
				template.EffectPoint = "Epos3";
				template.EffectName = "Particles/p002/change009";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Shoes_06";
				template.Type = "Shoes";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/shoes_06";
				template.EffectPoint = "Epos3";
				template.EffectName = "Particles/p002/change009";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Shoes_07";
				template.Type = "Shoes";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/shoes_07";
				template.EffectPoint = "Epos3";
				template.EffectName = "Particles/p002/change009";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Shoes_08";
				template.Type = "Shoes";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/shoes_08";
				template.EffectPoint = "Epos3";
				template.EffectName = "Particles/p002/change009";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Shoes_09";
				template.Type = "Shoes";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/shoes_09";
				template.EffectPoint = "Epos3";
				template.EffectName = "Particles/p002/change009";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Shoes_10";
				template.Type = "Shoes";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/shoes_10";
				template.EffectPoint = "Epos3";
				template.EffectName = "Particles/p002/change009";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Shoes_11";
				template.Type = "Shoes";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/shoes_11";
				template.EffectPoint = "Epos3";
				template.EffectName = "Particles/p002/change009";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Shoes_12";
				template.Type = "Shoes";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/shoes_12";
				template.EffectPoint = "Epos3";
				template.EffectName = "Particles/p002/change009";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Shoes_13";
				template.Type = "Shoes";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/shoes_13";
				template.EffectPoint = "Epos3";
				template.EffectName = "Particles/p002/change009";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Shoes_14";
				template.Type = "Shoes";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/shoes_14";
				template.EffectPoint = "Epos3";
				template.EffectName = "Particles/p002/change009";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Shoes_15";
				template.Type = "Shoes";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/shoes_15";
				template.EffectPoint = "Epos3";
				template.EffectName = "Particles/p002/change009";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Shoes_16";
				template.Type = "Shoes";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/shoes_16";
				template.EffectPoint = "Epos3";
				template.EffectName = "Particles/p002/change009";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Shoes_17";
				template.Type = "Shoes";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/shoes_17";
				template.EffectPoint = "Epos3";
				template.EffectName = "Particles/p002/change009";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Shoes_18";
				template.Type = "Shoes";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/shoes_18";
				template.EffectPoint = "Epos3";
				template.EffectName = "Particles/p002/change009";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Shoes_19";
				template.Type = "Shoes";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/shoes_19";
				template.EffectPoint = "Epos3";
				template.EffectName = "Particles/p002/change009";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Shoes_20";
				template.Type = "Shoes";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/shoes_20";
				template.EffectPoint = "Epos3";
				template.EffectName = "Particles/p002/change009";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				// Each Crown row's LocationAdjust is an underscore and the same two digits as its
				// key, so for every Crown row the suffix and the key number agree. The prefab path
				// is under "Entities/DressUp/Prefab", as for Hair, and the point is Epos6, which
				// only the Crown rows use.
				template.key = "Crown_01";
				template.Type = "Crown";
				// Unlike the Dress triple, this is a short suffix, so the same field holds values
				// of an unrelated form depending on the row's Type.
				template.LocationAdjust = "_01";
				template.ResName = "Entities/DressUp/Prefab/crown_01";
				template.EffectPoint = "Epos6";
				template.EffectName = "Particles/p002/change006";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Crown_02";
				template.Type = "Crown";
				template.LocationAdjust = "_02";
				template.ResName = "Entities/DressUp/Prefab/crown_02";
				template.EffectPoint = "Epos6";
				template.EffectName = "Particles/p002/change006";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Crown_03";
				template.Type = "Crown";
				template.LocationAdjust = "_03";
				template.ResName = "Entities/DressUp/Prefab/crown_03";
				template.EffectPoint = "Epos6";
				template.EffectName = "Particles/p002/change006";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Crown_04";
				template.Type = "Crown";
				template.LocationAdjust = "_04";
				template.ResName = "Entities/DressUp/Prefab/crown_04";
				template.EffectPoint = "Epos6";
				template.EffectName = "Particles/p002/change006";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Crown_05";
				template.Type = "Crown";
				template.LocationAdjust = "_05";
				template.ResName = "Entities/DressUp/Prefab/crown_05";
				template.EffectPoint = "Epos6";
				template.EffectName = "Particles/p002/change006";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Crown_06";
				template.Type = "Crown";
				template.LocationAdjust = "_06";
				template.ResName = "Entities/DressUp/Prefab/crown_06";
				template.EffectPoint = "Epos6";
				template.EffectName = "Particles/p002/change006";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Crown_07";
				template.Type = "Crown";
				template.LocationAdjust = "_07";
				template.ResName = "Entities/DressUp/Prefab/crown_07";
				template.EffectPoint = "Epos6";
				template.EffectName = "Particles/p002/change006";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Crown_08";
				template.Type = "Crown";
				template.LocationAdjust = "_08";
				template.ResName = "Entities/DressUp/Prefab/crown_08";
				template.EffectPoint = "Epos6";
				template.EffectName = "Particles/p002/change006";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Crown_09";
				template.Type = "Crown";
				template.LocationAdjust = "_09";
				template.ResName = "Entities/DressUp/Prefab/crown_09";
				template.EffectPoint = "Epos6";
				template.EffectName = "Particles/p002/change006";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Crown_10";
				template.Type = "Crown";
				template.LocationAdjust = "_10";
				template.ResName = "Entities/DressUp/Prefab/crown_10";
				template.EffectPoint = "Epos6";
				template.EffectName = "Particles/p002/change006";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Crown_11";
				template.Type = "Crown";
				template.LocationAdjust = "_11";
				template.ResName = "Entities/DressUp/Prefab/crown_11";
				template.EffectPoint = "Epos6";
				template.EffectName = "Particles/p002/change006";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Crown_12";
				template.Type = "Crown";
				template.LocationAdjust = "_12";
				template.ResName = "Entities/DressUp/Prefab/crown_12";
				template.EffectPoint = "Epos6";
				template.EffectName = "Particles/p002/change006";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Crown_13";
				template.Type = "Crown";
				template.LocationAdjust = "_13";
				template.ResName = "Entities/DressUp/Prefab/crown_13";
				template.EffectPoint = "Epos6";
				template.EffectName = "Particles/p002/change006";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Crown_14";
				template.Type = "Crown";
				template.LocationAdjust = "_14";
				template.ResName = "Entities/DressUp/Prefab/crown_14";
				template.EffectPoint = "Epos6";
				template.EffectName = "Particles/p002/change006";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Crown_15";
				template.Type = "Crown";
				template.LocationAdjust = "_15";
				template.ResName = "Entities/DressUp/Prefab/crown_15";
				template.EffectPoint = "Epos6";
				template.EffectName = "Particles/p002/change006";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Crown_16";
				template.Type = "Crown";
				template.LocationAdjust = "_16";
				template.ResName = "Entities/DressUp/Prefab/crown_16";
				template.EffectPoint = "Epos6";
				template.EffectName = "Particles/p002/change006";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Crown_17";
				template.Type = "Crown";
				template.LocationAdjust = "_17";
				template.ResName = "Entities/DressUp/Prefab/crown_17";
				template.EffectPoint = "Epos6";
				template.EffectName = "Particles/p002/change006";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Crown_18";
				template.Type = "Crown";
				template.LocationAdjust = "_18";
				template.ResName = "Entities/DressUp/Prefab/crown_18";
				template.EffectPoint = "Epos6";
				template.EffectName = "Particles/p002/change006";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Crown_19";
				template.Type = "Crown";
				template.LocationAdjust = "_19";
				template.ResName = "Entities/DressUp/Prefab/crown_19";
				template.EffectPoint = "Epos6";
				template.EffectName = "Particles/p002/change006";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Crown_20";
				template.Type = "Crown";
				template.LocationAdjust = "_20";
				template.ResName = "Entities/DressUp/Prefab/crown_20";
				template.EffectPoint = "Epos6";
				template.EffectName = "Particles/p002/change006";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				// Shape keys switch to lower case with no underscore, while Type is "Shape". There
				// are five rows, with bare resource names and no effects. shape01 loads shape_03
				// and shape03 loads shape_01; shape02, 04 and 05 load their own numbers.
				template.key = "shape01";
				template.Type = "Shape";
				template.LocationAdjust = string.Empty;
				template.ResName = "shape_03";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "shape02";
				template.Type = "Shape";
				template.LocationAdjust = string.Empty;
				template.ResName = "shape_02";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "shape03";
				template.Type = "Shape";
				template.LocationAdjust = string.Empty;
				template.ResName = "shape_01";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "shape04";
				template.Type = "Shape";
				template.LocationAdjust = string.Empty;
				template.ResName = "shape_04";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "shape05";
				template.Type = "Shape";
				template.LocationAdjust = string.Empty;
				template.ResName = "shape_05";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				// Shade rows 01 to 20 load "deco_d_NN" textures, with NN equal to the key number,
				// and have no effect fields. Keys again use lower case and two digits with no
				// separator, so Tem("shade01") finds this row and Tem("Shade_01") returns null.
				template.key = "shade01";
				template.Type = "Shade";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/deco_d_01";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "shade02";
				template.Type = "Shade";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/deco_d_02";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "shade03";
				template.Type = "Shade";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/deco_d_03";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "shade04";
				template.Type = "Shade";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/deco_d_04";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "shade05";
				template.Type = "Shade";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/deco_d_05";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "shade06";
				template.Type = "Shade";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/deco_d_06";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "shade07";
				template.Type = "Shade";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/deco_d_07";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "shade08";
				template.Type = "Shade";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/deco_d_08";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "shade09";
				template.Type = "Shade";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/deco_d_09";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "shade10";
				template.Type = "Shade";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/deco_d_10";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "shade11";
				template.Type = "Shade";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/deco_d_11";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "shade12";
				template.Type = "Shade";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/deco_d_12";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "shade13";
				template.Type = "Shade";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/deco_d_13";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "shade14";
				template.Type = "Shade";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/deco_d_14";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "shade15";
				template.Type = "Shade";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/deco_d_15";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "shade16";
				template.Type = "Shade";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/deco_d_16";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "shade17";
				template.Type = "Shade";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/deco_d_17";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "shade18";
				template.Type = "Shade";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/deco_d_18";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "shade19";
				template.Type = "Shade";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/deco_d_19";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "shade20";
				template.Type = "Shade";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/deco_d_20";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "shade21";
				template.Type = "Shade";
				template.LocationAdjust = string.Empty;
				// shade21 points at the un-numbered "color_d" texture, the same string polish21
				// uses. Its clean particle with an empty point matches the other last rows.
				template.ResName = "Entities/Character/Texture/color_d";
				template.EffectPoint = string.Empty;
				template.EffectName = "Particles/p001/clean";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				// Polish rows 01 to 20 load "color_d_NN" textures, with NN equal to the key
				// number, and have no effects. The group uses the same key style as Shade.
				template.key = "polish01";
				template.Type = "Polish";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/color_d_01";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "polish02";
				template.Type = "Polish";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/color_d_02";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "polish03";
				template.Type = "Polish";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/color_d_03";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "polish04";
				template.Type = "Polish";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/color_d_04";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "polish05";
				template.Type = "Polish";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/color_d_05";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "polish06";
				template.Type = "Polish";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/color_d_06";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "polish07";
				template.Type = "Polish";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/color_d_07";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "polish08";
				template.Type = "Polish";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/color_d_08";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "polish09";
				template.Type = "Polish";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/color_d_09";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "polish10";
				template.Type = "Polish";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/color_d_10";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "polish11";
				template.Type = "Polish";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/color_d_11";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "polish12";
				template.Type = "Polish";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/color_d_12";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "polish13";
				template.Type = "Polish";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/color_d_13";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "polish14";
				template.Type = "Polish";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/color_d_14";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "polish15";
				template.Type = "Polish";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/color_d_15";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "polish16";
				template.Type = "Polish";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/color_d_16";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "polish17";
				template.Type = "Polish";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/color_d_17";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "polish18";
				template.Type = "Polish";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/color_d_18";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "polish19";
				template.Type = "Polish";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/color_d_19";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "polish20";
				template.Type = "Polish";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/color_d_20";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "polish21";
				template.Type = "Polish";
				template.LocationAdjust = string.Empty;
				// polish21 shares ResName "Entities/Character/Texture/color_d" with shade21, so
				// one resource string is reachable from two keys in two categories.
				template.ResName = "Entities/Character/Texture/color_d";
				template.EffectPoint = string.Empty;
				template.EffectName = "Particles/p001/clean";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				// Chartlet rows 01 to 20 load "chartlet_d_NN" textures, with NN equal to the key
				// number, and have no effects. Keys follow the lower-case, no-underscore style.
				template.key = "chartlet01";
				template.Type = "Chartlet";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/chartlet_d_01";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "chartlet02";
				template.Type = "Chartlet";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/chartlet_d_02";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "chartlet03";
				template.Type = "Chartlet";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/chartlet_d_03";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "chartlet04";
				template.Type = "Chartlet";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/chartlet_d_04";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "chartlet05";
				template.Type = "Chartlet";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/chartlet_d_05";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "chartlet06";
				template.Type = "Chartlet";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/chartlet_d_06";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "chartlet07";
				template.Type = "Chartlet";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/chartlet_d_07";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "chartlet08";
				template.Type = "Chartlet";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/chartlet_d_08";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "chartlet09";
				template.Type = "Chartlet";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/chartlet_d_09";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "chartlet10";
				template.Type = "Chartlet";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/chartlet_d_10";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "chartlet11";
				template.Type = "Chartlet";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/chartlet_d_11";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "chartlet12";
				template.Type = "Chartlet";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/chartlet_d_12";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "chartlet13";
				template.Type = "Chartlet";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/chartlet_d_13";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "chartlet14";
				template.Type = "Chartlet";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/chartlet_d_14";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "chartlet15";
				template.Type = "Chartlet";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/chartlet_d_15";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "chartlet16";
				template.Type = "Chartlet";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/chartlet_d_16";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "chartlet17";
				template.Type = "Chartlet";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/chartlet_d_17";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "chartlet18";
				template.Type = "Chartlet";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/chartlet_d_18";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "chartlet19";
				template.Type = "Chartlet";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/chartlet_d_19";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "chartlet20";
				template.Type = "Chartlet";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/chartlet_d_20";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "chartlet21";
				template.Type = "Chartlet";
				template.LocationAdjust = string.Empty;
				// chartlet21 uses the same clean texture path as the 21st Eyeline, Eyeshadow,
				// Blusher, Lipstick and Lipgloss rows, not the color_d path used by shade21 and
				// polish21.
				template.ResName = "Entities/Character/Texture/clean";
				template.EffectPoint = string.Empty;
				template.EffectName = "Particles/p001/clean";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				// Ring rows 01 to 20 load prefabs from "Entities/Character/Prefab". That folder
				// differs from the "Entities/DressUp/Prefab" folder used by Hair and Crown. The
				// rows carry no effects.
				template.key = "ring01";
				template.Type = "Ring";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Prefab/ring_01";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "ring02";
				template.Type = "Ring";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Prefab/ring_02";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "ring03";
				template.Type = "Ring";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Prefab/ring_03";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "ring04";
				template.Type = "Ring";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Prefab/ring_04";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "ring05";
				template.Type = "Ring";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Prefab/ring_05";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "ring06";
				template.Type = "Ring";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Prefab/ring_06";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "ring07";
				template.Type = "Ring";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Prefab/ring_07";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "ring08";
				template.Type = "Ring";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Prefab/ring_08";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "ring09";
				template.Type = "Ring";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Prefab/ring_09";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "ring10";
				template.Type = "Ring";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Prefab/ring_10";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "ring11";
				template.Type = "Ring";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Prefab/ring_11";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "ring12";
				template.Type = "Ring";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Prefab/ring_12";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "ring13";
				template.Type = "Ring";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Prefab/ring_13";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "ring14";
				template.Type = "Ring";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Prefab/ring_14";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "ring15";
				template.Type = "Ring";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Prefab/ring_15";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "ring16";
				template.Type = "Ring";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Prefab/ring_16";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "ring17";
				template.Type = "Ring";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Prefab/ring_17";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "ring18";
				template.Type = "Ring";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Prefab/ring_18";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "ring19";
				template.Type = "Ring";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Prefab/ring_19";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "ring20";
				template.Type = "Ring";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Prefab/ring_20";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "ring21";
				template.Type = "Ring";
				template.LocationAdjust = string.Empty;
				// ring21 is the only row in the table whose ResName is string.Empty. Only its
				// EffectName is set, so a reader that loads ResName without checking it would be
				// handed an empty name for this key.
				template.ResName = string.Empty;
				template.EffectPoint = string.Empty;
				template.EffectName = "Particles/p001/clean";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				// Hair_M keys put the M after the underscore, with no separator before the digits
				// ("Hair_M01"). ResName holds bare names "hair_01" to "hair_21" that share a tail
				// with the Hair group's paths but are different strings. All 21 rows use the
				// Bone035 point and the P004/man001 particle.
				template.key = "Hair_M01";
				template.Type = "Hair_M";
				template.LocationAdjust = string.Empty;
				template.ResName = "hair_01";
				// Bone035 is the only point name of this form. Rows that are not Hair_M never use
				// it, and every Hair_M row does.
				template.EffectPoint = "Bone035";
				template.EffectName = "Particles/P004/man001";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Hair_M02";
				template.Type = "Hair_M";
				template.LocationAdjust = string.Empty;
				template.ResName = "hair_02";
				template.EffectPoint = "Bone035";
				template.EffectName = "Particles/P004/man001";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Hair_M03";
				template.Type = "Hair_M";
				template.LocationAdjust = string.Empty;
				template.ResName = "hair_03";
				template.EffectPoint = "Bone035";
				template.EffectName = "Particles/P004/man001";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Hair_M04";
				template.Type = "Hair_M";
				template.LocationAdjust = string.Empty;
				template.ResName = "hair_04";
				template.EffectPoint = "Bone035";
				template.EffectName = "Particles/P004/man001";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Hair_M05";
				template.Type = "Hair_M";
				template.LocationAdjust = string.Empty;
				template.ResName = "hair_05";
				template.EffectPoint = "Bone035";
				template.EffectName = "Particles/P004/man001";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Hair_M06";
				template.Type = "Hair_M";
				template.LocationAdjust = string.Empty;
				template.ResName = "hair_06";
				template.EffectPoint = "Bone035";
				template.EffectName = "Particles/P004/man001";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Hair_M07";
				template.Type = "Hair_M";
				template.LocationAdjust = string.Empty;
				template.ResName = "hair_07";
				template.EffectPoint = "Bone035";
				template.EffectName = "Particles/P004/man001";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Hair_M08";
				template.Type = "Hair_M";
				template.LocationAdjust = string.Empty;
				template.ResName = "hair_08";
				template.EffectPoint = "Bone035";
				template.EffectName = "Particles/P004/man001";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Hair_M09";
				template.Type = "Hair_M";
				template.LocationAdjust = string.Empty;
				template.ResName = "hair_09";
				template.EffectPoint = "Bone035";
				template.EffectName = "Particles/P004/man001";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Hair_M10";
				template.Type = "Hair_M";
				template.LocationAdjust = string.Empty;
				template.ResName = "hair_10";
				template.EffectPoint = "Bone035";
				template.EffectName = "Particles/P004/man001";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Hair_M11";
				template.Type = "Hair_M";
				template.LocationAdjust = string.Empty;
				template.ResName = "hair_11";
				template.EffectPoint = "Bone035";
				template.EffectName = "Particles/P004/man001";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Hair_M12";
				template.Type = "Hair_M";
				template.LocationAdjust = string.Empty;
				template.ResName = "hair_12";
				template.EffectPoint = "Bone035";
				template.EffectName = "Particles/P004/man001";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Hair_M13";
				template.Type = "Hair_M";
				template.LocationAdjust = string.Empty;
				template.ResName = "hair_13";
				template.EffectPoint = "Bone035";
				template.EffectName = "Particles/P004/man001";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Hair_M14";
				template.Type = "Hair_M";
				template.LocationAdjust = string.Empty;
				template.ResName = "hair_14";
				template.EffectPoint = "Bone035";
				template.EffectName = "Particles/P004/man001";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Hair_M15";
				template.Type = "Hair_M";
				template.LocationAdjust = string.Empty;
				template.ResName = "hair_15";
				template.EffectPoint = "Bone035";
				template.EffectName = "Particles/P004/man001";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Hair_M16";
				template.Type = "Hair_M";
				template.LocationAdjust = string.Empty;
				template.ResName = "hair_16";
				template.EffectPoint = "Bone035";
				template.EffectName = "Particles/P004/man001";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Hair_M17";
				template.Type = "Hair_M";
				template.LocationAdjust = string.Empty;
				template.ResName = "hair_17";
				template.EffectPoint = "Bone035";
				template.EffectName = "Particles/P004/man001";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Hair_M18";
				template.Type = "Hair_M";
				template.LocationAdjust = string.Empty;
				template.ResName = "hair_18";
				template.EffectPoint = "Bone035";
				template.EffectName = "Particles/P004/man001";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Hair_M19";
				template.Type = "Hair_M";
				template.LocationAdjust = string.Empty;
				template.ResName = "hair_19";
				template.EffectPoint = "Bone035";
				template.EffectName = "Particles/P004/man001";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Hair_M20";
				template.Type = "Hair_M";
				template.LocationAdjust = string.Empty;
				template.ResName = "hair_20";
				template.EffectPoint = "Bone035";
				template.EffectName = "Particles/P004/man001";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Hair_M21";
				template.Type = "Hair_M";
				template.LocationAdjust = string.Empty;
				template.ResName = "hair_21";
				template.EffectPoint = "Bone035";
				template.EffectName = "Particles/P004/man001";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				// Shirt keys have no underscore ("Shirt01"). All 15 rows load "shirt_NN" materials
				// by full path and share the A1 point with the man001 particle, the same particle
				// the Hair_M rows use.
				template.key = "Shirt01";
				template.Type = "Shirt";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/shirt_01";
				template.EffectPoint = "A1";
				template.EffectName = "Particles/P004/man001";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Shirt02";
				template.Type = "Shirt";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/shirt_02";
				template.EffectPoint = "A1";
				template.EffectName = "Particles/P004/man001";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Shirt03";
				template.Type = "Shirt";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/shirt_03";
				template.EffectPoint = "A1";
				template.EffectName = "Particles/P004/man001";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Shirt04";
				template.Type = "Shirt";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/shirt_04";
				template.EffectPoint = "A1";
				template.EffectName = "Particles/P004/man001";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Shirt05";
				template.Type = "Shirt";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/shirt_05";
				template.EffectPoint = "A1";
				template.EffectName = "Particles/P004/man001";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Shirt06";
				template.Type = "Shirt";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/shirt_06";
				template.EffectPoint = "A1";
				template.EffectName = "Particles/P004/man001";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Shirt07";
				template.Type = "Shirt";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/shirt_07";
				template.EffectPoint = "A1";
				template.EffectName = "Particles/P004/man001";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Shirt08";
				template.Type = "Shirt";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/shirt_08";
				template.EffectPoint = "A1";
				template.EffectName = "Particles/P004/man001";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Shirt09";
				template.Type = "Shirt";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/shirt_09";
				template.EffectPoint = "A1";
				template.EffectName = "Particles/P004/man001";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Shirt10";
				template.Type = "Shirt";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/shirt_10";
				template.EffectPoint = "A1";
				template.EffectName = "Particles/P004/man001";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Shirt11";
				template.Type = "Shirt";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/shirt_11";
				template.EffectPoint = "A1";
				template.EffectName = "Particles/P004/man001";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Shirt12";
				template.Type = "Shirt";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/shirt_12";
				template.EffectPoint = "A1";
				template.EffectName = "Particles/P004/man001";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Shirt13";
				template.Type = "Shirt";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/shirt_13";
				template.EffectPoint = "A1";
				template.EffectName = "Particles/P004/man001";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Shirt14";
				template.Type = "Shirt";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/shirt_14";
				template.EffectPoint = "A1";
				template.EffectName = "Particles/P004/man001";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Shirt15";
				template.Type = "Shirt";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/shirt_15";
				template.EffectPoint = "A1";
				template.EffectName = "Particles/P004/man001";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				// Rows of Type Chest load "pants_NN" materials from the Materials folder, using
				// the A1 point and the man001 particle like Shirt. The Trousers group further down
				// uses the bare names "pants_NN", so the two groups name resources with the same
				// tail in different forms.
				template.key = "Chest01";
				template.Type = "Chest";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/pants_01";
				template.EffectPoint = "A1";
				template.EffectName = "Particles/P004/man001";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Chest02";
				template.Type = "Chest";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/pants_02";
				template.EffectPoint = "A1";
				template.EffectName = "Particles/P004/man001";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Chest03";
				template.Type = "Chest";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/pants_03";
				template.EffectPoint = "A1";
				template.EffectName = "Particles/P004/man001";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Chest04";
				template.Type = "Chest";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/pants_04";
				template.EffectPoint = "A1";
				template.EffectName = "Particles/P004/man001";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Chest05";
				template.Type = "Chest";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/pants_05";
				template.EffectPoint = "A1";
				template.EffectName = "Particles/P004/man001";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Chest06";
				template.Type = "Chest";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/pants_06";
				template.EffectPoint = "A1";
				template.EffectName = "Particles/P004/man001";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Chest07";
				template.Type = "Chest";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/pants_07";
				template.EffectPoint = "A1";
				template.EffectName = "Particles/P004/man001";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Chest08";
				template.Type = "Chest";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/pants_08";
				template.EffectPoint = "A1";
				template.EffectName = "Particles/P004/man001";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Chest09";
				template.Type = "Chest";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/pants_09";
				template.EffectPoint = "A1";
				template.EffectName = "Particles/P004/man001";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Chest10";
				template.Type = "Chest";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/pants_10";
				template.EffectPoint = "A1";
				template.EffectName = "Particles/P004/man001";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Chest11";
				template.Type = "Chest";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/pants_11";
				template.EffectPoint = "A1";
				template.EffectName = "Particles/P004/man001";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Chest12";
				template.Type = "Chest";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/pants_12";
				template.EffectPoint = "A1";
				template.EffectName = "Particles/P004/man001";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Chest13";
				template.Type = "Chest";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/pants_13";
				template.EffectPoint = "A1";
				template.EffectName = "Particles/P004/man001";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Chest14";
				template.Type = "Chest";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/pants_14";
				template.EffectPoint = "A1";
				template.EffectName = "Particles/P004/man001";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Chest15";
				template.Type = "Chest";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Materials/pants_15";
				template.EffectPoint = "A1";
				template.EffectName = "Particles/P004/man001";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				// Coat rows use bare "coat_NN" names with the A2 point and the man002 particle.
				// All 15 rows of Coat, Trousers and Shoes_M share that point and that particle.
				template.key = "Coat01";
				template.Type = "Coat";
				template.LocationAdjust = string.Empty;
				template.ResName = "coat_01";
				template.EffectPoint = "A2";
				template.EffectName = "Particles/P004/man002";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Coat02";
				template.Type = "Coat";
				template.LocationAdjust = string.Empty;
				// Coat02 loads coat_04, Coat03 loads coat_02 and Coat04 loads coat_03. Every other
				// Coat row loads the coat with its own number.
				template.ResName = "coat_04";
				template.EffectPoint = "A2";
				template.EffectName = "Particles/P004/man002";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Coat03";
				template.Type = "Coat";
				template.LocationAdjust = string.Empty;
				template.ResName = "coat_02";
				template.EffectPoint = "A2";
				template.EffectName = "Particles/P004/man002";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Coat04";
				template.Type = "Coat";
				template.LocationAdjust = string.Empty;
				template.ResName = "coat_03";
				template.EffectPoint = "A2";
				template.EffectName = "Particles/P004/man002";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Coat05";
				template.Type = "Coat";
				template.LocationAdjust = string.Empty;
				template.ResName = "coat_05";
				template.EffectPoint = "A2";
				template.EffectName = "Particles/P004/man002";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Coat06";
				template.Type = "Coat";
				template.LocationAdjust = string.Empty;
				template.ResName = "coat_06";
				template.EffectPoint = "A2";
				template.EffectName = "Particles/P004/man002";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Coat07";
				template.Type = "Coat";
				template.LocationAdjust = string.Empty;
				template.ResName = "coat_07";
				template.EffectPoint = "A2";
				template.EffectName = "Particles/P004/man002";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Coat08";
				template.Type = "Coat";
				template.LocationAdjust = string.Empty;
				template.ResName = "coat_08";
				template.EffectPoint = "A2";
				template.EffectName = "Particles/P004/man002";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Coat09";
				template.Type = "Coat";
				template.LocationAdjust = string.Empty;
				template.ResName = "coat_09";
				template.EffectPoint = "A2";
				template.EffectName = "Particles/P004/man002";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Coat10";
				template.Type = "Coat";
				template.LocationAdjust = string.Empty;
				template.ResName = "coat_10";
				template.EffectPoint = "A2";
				template.EffectName = "Particles/P004/man002";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Coat11";
				template.Type = "Coat";
				template.LocationAdjust = string.Empty;
				template.ResName = "coat_11";
				template.EffectPoint = "A2";
				template.EffectName = "Particles/P004/man002";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Coat12";
				template.Type = "Coat";
				template.LocationAdjust = string.Empty;
				template.ResName = "coat_12";
				template.EffectPoint = "A2";
				template.EffectName = "Particles/P004/man002";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Coat13";
				template.Type = "Coat";
				template.LocationAdjust = string.Empty;
				template.ResName = "coat_13";
				template.EffectPoint = "A2";
				template.EffectName = "Particles/P004/man002";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Coat14";
				template.Type = "Coat";
				template.LocationAdjust = string.Empty;
				template.ResName = "coat_14";
				template.EffectPoint = "A2";
				template.EffectName = "Particles/P004/man002";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Coat15";
				template.Type = "Coat";
				template.LocationAdjust = string.Empty;
				template.ResName = "coat_15";
				template.EffectPoint = "A2";
				template.EffectName = "Particles/P004/man002";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				// Trousers rows hold bare "pants_NN" names, with NN equal to the key number, and
				// use A2 with man002. The key style is "Trousers01", with no underscore.
				template.key = "Trousers01";
				template.Type = "Trousers";
				template.LocationAdjust = string.Empty;
				template.ResName = "pants_01";
				template.EffectPoint = "A2";
				template.EffectName = "Particles/P004/man002";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Trousers02";
				template.Type = "Trousers";
				template.LocationAdjust = string.Empty;
				template.ResName = "pants_02";
				template.EffectPoint = "A2";
				template.EffectName = "Particles/P004/man002";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Trousers03";
				template.Type = "Trousers";
				template.LocationAdjust = string.Empty;
				template.ResName = "pants_03";
				template.EffectPoint = "A2";
				template.EffectName = "Particles/P004/man002";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Trousers04";
				template.Type = "Trousers";
				template.LocationAdjust = string.Empty;
				template.ResName = "pants_04";
				template.EffectPoint = "A2";
				template.EffectName = "Particles/P004/man002";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Trousers05";
				template.Type = "Trousers";
				template.LocationAdjust = string.Empty;
				template.ResName = "pants_05";
				template.EffectPoint = "A2";
				template.EffectName = "Particles/P004/man002";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Trousers06";
				template.Type = "Trousers";
				template.LocationAdjust = string.Empty;
				template.ResName = "pants_06";
				template.EffectPoint = "A2";
				template.EffectName = "Particles/P004/man002";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Trousers07";
				template.Type = "Trousers";
				template.LocationAdjust = string.Empty;
				template.ResName = "pants_07";
				template.EffectPoint = "A2";
				template.EffectName = "Particles/P004/man002";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Trousers08";
				template.Type = "Trousers";
				template.LocationAdjust = string.Empty;
				template.ResName = "pants_08";
				template.EffectPoint = "A2";
				template.EffectName = "Particles/P004/man002";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Trousers09";
				template.Type = "Trousers";
				template.LocationAdjust = string.Empty;
				template.ResName = "pants_09";
				template.EffectPoint = "A2";
				template.EffectName = "Particles/P004/man002";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Trousers10";
				template.Type = "Trousers";
				template.LocationAdjust = string.Empty;
				template.ResName = "pants_10";
				template.EffectPoint = "A2";
				template.EffectName = "Particles/P004/man002";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Trousers11";
				template.Type = "Trousers";
				template.LocationAdjust = string.Empty;
				template.ResName = "pants_11";
				template.EffectPoint = "A2";
				template.EffectName = "Particles/P004/man002";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Trousers12";
				template.Type = "Trousers";
				template.LocationAdjust = string.Empty;
				template.ResName = "pants_12";
				template.EffectPoint = "A2";
				template.EffectName = "Particles/P004/man002";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Trousers13";
				template.Type = "Trousers";
				template.LocationAdjust = string.Empty;
				template.ResName = "pants_13";
				template.EffectPoint = "A2";
				template.EffectName = "Particles/P004/man002";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Trousers14";
				template.Type = "Trousers";
				template.LocationAdjust = string.Empty;
				template.ResName = "pants_14";
				template.EffectPoint = "A2";
				template.EffectName = "Particles/P004/man002";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Trousers15";
				template.Type = "Trousers";
				template.LocationAdjust = string.Empty;
				template.ResName = "pants_15";
				template.EffectPoint = "A2";
				template.EffectName = "Particles/P004/man002";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				// Shoes_M rows hold bare "shoes_NN" names, while the Shoes group above holds full
				// Materials paths. The keys "Shoes_M01" and "Shoes_01" are distinct, so the two
				// groups never collide in the dictionary.
				template.key = "Shoes_M01";
				template.Type = "Shoes_M";
				template.LocationAdjust = string.Empty;
				template.ResName = "shoes_01";
				template.EffectPoint = "A2";
				template.EffectName = "Particles/P004/man002";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Shoes_M02";
				template.Type = "Shoes_M";
				template.LocationAdjust = string.Empty;
				template.ResName = "shoes_02";
				template.EffectPoint = "A2";
				template.EffectName = "Particles/P004/man002";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Shoes_M03";
				template.Type = "Shoes_M";
				template.LocationAdjust = string.Empty;
				template.ResName = "shoes_03";
				template.EffectPoint = "A2";
				template.EffectName = "Particles/P004/man002";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Shoes_M04";
				template.Type = "Shoes_M";
				template.LocationAdjust = string.Empty;
				template.ResName = "shoes_04";
				template.EffectPoint = "A2";
				template.EffectName = "Particles/P004/man002";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Shoes_M05";
				template.Type = "Shoes_M";
				template.LocationAdjust = string.Empty;
				template.ResName = "shoes_05";
				template.EffectPoint = "A2";
				template.EffectName = "Particles/P004/man002";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Shoes_M06";
				template.Type = "Shoes_M";
				template.LocationAdjust = string.Empty;
				template.ResName = "shoes_06";
				template.EffectPoint = "A2";
				template.EffectName = "Particles/P004/man002";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Shoes_M07";
				template.Type = "Shoes_M";
				template.LocationAdjust = string.Empty;
				template.ResName = "shoes_07";
				template.EffectPoint = "A2";
				template.EffectName = "Particles/P004/man002";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Shoes_M08";
				template.Type = "Shoes_M";
				template.LocationAdjust = string.Empty;
				template.ResName = "shoes_08";
				template.EffectPoint = "A2";
				template.EffectName = "Particles/P004/man002";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Shoes_M09";
				template.Type = "Shoes_M";
				template.LocationAdjust = string.Empty;
				template.ResName = "shoes_09";
				template.EffectPoint = "A2";
				template.EffectName = "Particles/P004/man002";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Shoes_M10";
				template.Type = "Shoes_M";
				template.LocationAdjust = string.Empty;
				template.ResName = "shoes_10";
				template.EffectPoint = "A2";
				template.EffectName = "Particles/P004/man002";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Shoes_M11";
				template.Type = "Shoes_M";
				template.LocationAdjust = string.Empty;
				template.ResName = "shoes_11";
				template.EffectPoint = "A2";
				template.EffectName = "Particles/P004/man002";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Shoes_M12";
				template.Type = "Shoes_M";
				template.LocationAdjust = string.Empty;
				template.ResName = "shoes_12";
				template.EffectPoint = "A2";
				template.EffectName = "Particles/P004/man002";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Shoes_M13";
				template.Type = "Shoes_M";
				template.LocationAdjust = string.Empty;
				template.ResName = "shoes_13";
				template.EffectPoint = "A2";
				template.EffectName = "Particles/P004/man002";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Shoes_M14";
				template.Type = "Shoes_M";
				template.LocationAdjust = string.Empty;
				template.ResName = "shoes_14";
				template.EffectPoint = "A2";
				template.EffectName = "Particles/P004/man002";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Shoes_M15";
				template.Type = "Shoes_M";
				template.LocationAdjust = string.Empty;
				template.ResName = "shoes_15";
				template.EffectPoint = "A2";
				template.EffectName = "Particles/P004/man002";
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				// The last four rows, Skin_M01 to Skin_M04, each load a single "prince_01_d_0N"
				// texture and have no effects. Unlike the Skin rows, they have no comma-separated
				// second path.
				template.key = "Skin_M01";
				template.Type = "Skin_M";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/prince_01_d_01";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Skin_M02";
				template.Type = "Skin_M";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/prince_01_d_02";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Skin_M03";
				template.Type = "Skin_M";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/prince_01_d_03";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
			{
				DressupTemplate template = new DressupTemplate();
				template.key = "Skin_M04";
				template.Type = "Skin_M";
				template.LocationAdjust = string.Empty;
				template.ResName = "Entities/Character/Texture/prince_01_d_04";
				template.EffectPoint = string.Empty;
				template.EffectName = string.Empty;
				
				msData.Add(template.key, template);
			}
		}
		
		// Returns the live dictionary itself on every call, the first and every later one. Callers
		// can read from it, and they can also change it: adding or removing entries here changes
		// what Lis and Tem return from then on.
		return msData;
	}
	
	/// <summary>
	/// Looks up one row by the exact key formed from the arguments joined with ":", and returns
	/// null when no row has that key. Tem("Brow_01") returns the Brow_01 row. Tem("Brow", "01")
	/// builds "Brow:01", which no key in the table contains, so it returns null. Unlike Lis, no
	/// colon is added at the end, so Tem only ever matches whole keys.
	/// </summary>
	public static DressupTemplate Tem(params object[] keys)
	{
		// Fills the table on first use so that Tem can be the first call made on the class. The
		// dictionary it returns is ignored because TryGetValue below reads msData directly.
		Dic();
		// The first argument is read unconditionally. Tem() with no arguments throws
		// IndexOutOfRangeException here, and Tem(null) binds null to the params array and throws
		// NullReferenceException here. Any argument's ToString() text is used, so Tem(5) looks up
		// "5".
		System.Text.StringBuilder key = new System.Text.StringBuilder(keys[0].ToString());
		// With exactly one argument the loop is skipped, and the key is that argument's text
		// alone.
		if(keys.Length > 1)
		{
		  // Starts at the second argument, because the first one is already in the builder.
		  for(int i = 1 ; i< keys.Length ; i++)
		  {
		     // Puts a colon before each later argument, never after the last. Example: Tem("a",
		     // "b", "c") builds "a:b:c". A null element throws NullReferenceException at its
		     // ToString call.
		     key.Append(":").Append(keys[i].ToString());
		  }
		}
		
		// Receives the found row, or null when TryGetValue reports no match.
		DressupTemplate entry;
		// A single hashed, ordinal, case-sensitive lookup. So "skin_01" misses "Skin_01", and the
		// cost does not grow with the size of the table the way the scan in Lis does.
		if (msData.TryGetValue(key.ToString(), out entry)) 
		{
			// The shared instance from the table, not a copy. Field changes made on it persist for
			// all later lookups.
			return entry;
		}

		// A miss returns null rather than throwing, so every caller must check the result before
		// reading its fields.
		return null;
	}
}
