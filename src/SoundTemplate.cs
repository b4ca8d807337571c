/*
 * Holds a fixed table of sound entries and answers lookups against it. Each entry has a
 * colon-separated key such as "Common:button" or "P008:001_1". Dic fills one static dictionary the
 * first time it is reached and returns that same dictionary on every call. Tem joins its arguments
 * with ':' and returns the entry whose key matches exactly, or null. Lis turns its arguments into
 * a prefix of whole colon-delimited parts and returns every entry whose key starts with that
 * prefix. Lis and Tem both call Dic before reading, so callers never need to fill the table first.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;
using System;
/// <summary>
/// Serializable lets Unity's serializer work with an instance through its public fields. The static
/// table and flag below belong to the class, not to any instance, so they are not serialized with
/// one.
/// </summary>
[System.Serializable]
public class SoundTemplate
{

	/// <summary>
	/// The dictionary key for this entry in msData: a group and an id joined by ':'. Tem rebuilds
	/// this exact form from its arguments, and Lis compares against it part by part. A key
	/// therefore has to be asked for with every one of its parts.
	/// </summary>
	public string key;
	/// <summary>
	/// Holds either an empty string or a key from this same table. Below it is mostly the entry's
	/// own key, as with "Common:007" and most Particles entries. Nothing in this class reads it, so
	/// what it does is left to the callers.
	/// </summary>
	public string MutexSoundID;
	/// <summary>
	/// Empty in every entry except "Home:007". Like MutexSoundID, this class only stores it and
	/// never reads it.
	/// </summary>
	public string MutexAndStopSoundID;
	/// <summary>
	/// Either one clip name or several names joined by ':', for example "prince_011:prince_013"
	/// under "Home:007". This class never splits it, so a caller that accepts lists must split on
	/// ':' itself. Several keys carry the same name string.
	/// </summary>
	public string Name;
	/// <summary>
	/// Set to 0 for most entries and to 2 or 3 for a few, such as "Home:005" (2) and "P001:002"
	/// (3). This class stores it but neither applies it nor defines a unit for it.
	/// </summary>
	public float Delay;
	/// <summary>
	/// True only for "Particles:water", "Particles:blower" and "Particles:perfume"; every other
	/// entry sets it to false.
	/// </summary>
	public bool IsLoop;
	/// <summary>
	/// Every entry in the table sets this to 1.
	/// </summary>
	public float Volume;
	/// <summary>
	/// Leaves the strings null, the floats at 0 and IsLoop false. Every entry created in Dic
	/// assigns all seven fields right after construction, so no table entry keeps the null strings.
	/// </summary>
	public SoundTemplate (){
		
	}

	/// <summary>
	/// The one shared table, keyed by each entry's key field. Because it is static, every caller of
	/// Lis, Tem and Dic works with the same instances. The default string comparer is ordinal and
	/// case-sensitive, so "common:button" does not find "Common:button".
	/// </summary>
	protected static Dictionary<string, SoundTemplate> msData = new Dictionary<string, SoundTemplate>();
	/// <summary>
	/// Guards the one-time fill in Dic. Nothing in the class resets it, so once it is true the
	/// table is never rebuilt.
	/// </summary>
	protected static bool msIsInit = false;
	/// <summary>
	/// Returns all templates whose key starts with the given key parts.
	/// </summary>
	/// <param name="keys">Leading key parts, joined with ':'</param>
	/// <returns></returns>
	public static List<SoundTemplate> Lis(params object[] keys)
	{
		// Fills the table before it is scanned; without this call, a Lis made before any Tem or
		// Dic call would find nothing.
		Dic ();
		string prefix = string.Empty;
		foreach (var item in keys) {
			// Each part gets its own trailing colon, so the prefix ends in ':' whenever at least
			// one part is given. Integers format without padding: Lis("P008", 1) builds "P008:1:"
			// and matches nothing in this table.
			prefix += item.ToString () + ":";
		}
		List<SoundTemplate> list = new List<SoundTemplate> ();
		// Scans every entry, so the cost grows with the table. Results come in the dictionary's
		// enumeration order, which Dictionary does not promise, so a caller that needs a fixed
		// order must sort.
		foreach(var item in msData)
		{
			// item.Key is already a string, so ToString returns it unchanged. StartsWith with a
			// single string argument compares using the current culture, while Tem's lookup uses
			// the dictionary's ordinal comparer.
			if((item.Key.ToString()+":").StartsWith(prefix))
			{
				list.Add(item.Value);
			}
		}
		// Returns a new list on every call, and an empty list rather than null when nothing
		// matches. The elements are the shared table objects, so changing a field on one changes
		// it for every later lookup.
		return list;
		
	}
	/// <summary>
	/// Fills msData on the first call and returns it on every call. Each block below creates a new
	/// SoundTemplate, sets all seven fields and adds it under its key. templateType only reuses the
	/// variable, so two entries holding identical values are still separate objects. Dictionary.Add
	/// throws ArgumentException when a key is already present, so any block added here must use a
	/// key not listed elsewhere in this method.
	/// </summary>
	public static Dictionary<string, SoundTemplate> Dic()
	{
		// Only the first call enters this branch; every later call goes straight to the return
		// below.
		if (!msIsInit) {
			 
			msIsInit = true;
			// The "Common" group: Lis("Common") returns its thirteen entries, from "Common:button"
			// through "Common:016".
			SoundTemplate templateType = new SoundTemplate();
			templateType.key = "Common:button";
			templateType.MutexSoundID = string.Empty;
			templateType.MutexAndStopSoundID = string.Empty;
			templateType.Name = "button";
			templateType.Delay = 0f;
			templateType.IsLoop = false;
			templateType.Volume = 1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			templateType.key ="Common:camera";
			templateType.MutexSoundID = string.Empty;
			templateType.MutexAndStopSoundID = string.Empty;
			templateType.Name ="camera";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);
			
			templateType = new SoundTemplate();
			templateType.key ="Common:close";
			templateType.MutexSoundID = string.Empty;
			templateType.MutexAndStopSoundID = string.Empty;
			templateType.Name ="close";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);
			
			templateType = new SoundTemplate();
			templateType.key ="Common:popup";
			templateType.MutexSoundID = string.Empty;
			templateType.MutexAndStopSoundID = string.Empty;
			templateType.Name ="popup";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);
			
			templateType = new SoundTemplate();
			templateType.key ="Common:001";
			templateType.MutexSoundID = string.Empty;
			templateType.MutexAndStopSoundID = string.Empty;
			templateType.Name ="Common_001";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);
			
			templateType = new SoundTemplate();
			templateType.key ="Common:002";
			templateType.MutexSoundID = string.Empty;
			templateType.MutexAndStopSoundID = string.Empty;
			templateType.Name ="Common_002";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);


			templateType = new SoundTemplate();
			templateType.key ="Common:006";
			templateType.MutexSoundID = string.Empty;
			templateType.MutexAndStopSoundID = string.Empty;
			templateType.Name ="Common_006";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			templateType.key ="Common:007";
			// This is the only Common entry whose MutexSoundID is set, and it names its own key.
			templateType.MutexSoundID = "Common:007";
			templateType.MutexAndStopSoundID = string.Empty;
			templateType.Name ="Common_007";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			templateType.key ="Common:012";
			templateType.MutexSoundID = string.Empty;
			templateType.MutexAndStopSoundID = string.Empty;
			templateType.Name ="Common_012";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			templateType.key ="Common:013";
			templateType.MutexSoundID = string.Empty;
			templateType.MutexAndStopSoundID = string.Empty;
			// "Common:013" reuses the clip name "Common_002". Tem("Common","013") and
			// Tem("Common","002") return different objects that carry the same Name.
			templateType.Name ="Common_002";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			templateType.key ="Common:014";
			templateType.MutexSoundID = string.Empty;
			templateType.MutexAndStopSoundID = string.Empty;
			// A Name does not have to share its key's group: "Common:014" and "Common:015" carry
			// princess_ clip names.
			templateType.Name ="princess_050";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			templateType.key ="Common:015";
			templateType.MutexSoundID = string.Empty;
			templateType.MutexAndStopSoundID = string.Empty;
			templateType.Name ="princess_051";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			templateType.key ="Common:016";
			templateType.MutexSoundID = string.Empty;
			templateType.MutexAndStopSoundID = string.Empty;
			templateType.Name ="Common_016";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType =new SoundTemplate();
			// The "CG" group has five entries, "CG:001" to "CG:005". All have empty mutex fields,
			// Delay 0 and IsLoop false.
			templateType.key = "CG:001";
			templateType.MutexSoundID = string.Empty;
			templateType.MutexAndStopSoundID = string.Empty;
			templateType.Name = "CG_001";
			templateType.Delay = 0f;
			templateType.IsLoop = false;
			templateType.Volume = 1f;
			msData.Add(templateType.key,templateType);


			templateType =new SoundTemplate();
			templateType.key = "CG:002";
			templateType.MutexSoundID = string.Empty;
			templateType.MutexAndStopSoundID = string.Empty;
			templateType.Name = "CG_002";
			templateType.Delay = 0f;
			templateType.IsLoop = false;
			templateType.Volume = 1f;
			msData.Add(templateType.key,templateType);

			templateType =new SoundTemplate();
			templateType.key = "CG:003";
			templateType.MutexSoundID = string.Empty;
			templateType.MutexAndStopSoundID = string.Empty;
			templateType.Name = "CG_003";
			templateType.Delay = 0f;
			templateType.IsLoop = false;
			templateType.Volume = 1f;
			msData.Add(templateType.key,templateType);

			templateType =new SoundTemplate();
			templateType.key = "CG:004";
			templateType.MutexSoundID = string.Empty;
			templateType.MutexAndStopSoundID = string.Empty;
			templateType.Name = "CG_004";
			templateType.Delay = 0f;
			templateType.IsLoop = false;
			templateType.Volume = 1f;
			msData.Add(templateType.key,templateType);

			templateType =new SoundTemplate();
			templateType.key = "CG:005";
			templateType.MutexSoundID = string.Empty;
			templateType.MutexAndStopSoundID = string.Empty;
			templateType.Name = "CG_005";
			templateType.Delay = 0f;
			templateType.IsLoop = false;
			templateType.Volume = 1f;
			msData.Add(templateType.key,templateType);


			templateType = new SoundTemplate();
			// Lis("BGM") returns six entries, including the non-numeric "BGM:Homepage". All six
			// set IsLoop to false.
			templateType.key ="BGM:Homepage";
			templateType.MutexSoundID =string.Empty;
			templateType.MutexAndStopSoundID =string.Empty;
			templateType.Name ="BGM_Homepage";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			templateType.key ="BGM:001";
			templateType.MutexSoundID =string.Empty;
			templateType.MutexAndStopSoundID =string.Empty;
			templateType.Name ="BGM_001";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			templateType.key ="BGM:002";
			templateType.MutexSoundID =string.Empty;
			templateType.MutexAndStopSoundID =string.Empty;
			templateType.Name ="BGM_002";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);


			templateType = new SoundTemplate();
			templateType.key ="BGM:003";
			templateType.MutexSoundID =string.Empty;
			templateType.MutexAndStopSoundID =string.Empty;
			templateType.Name ="BGM_003";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);


			templateType = new SoundTemplate();
			templateType.key ="BGM:004";
			templateType.MutexSoundID =string.Empty;
			templateType.MutexAndStopSoundID =string.Empty;
			templateType.Name ="BGM_004";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			templateType.key ="BGM:005";
			templateType.MutexSoundID =string.Empty;
			templateType.MutexAndStopSoundID =string.Empty;
			templateType.Name ="BGM_005";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			// "Home:001" packs five names into one string. Tem("Home","001") returns them as a
			// single Name that the caller has to split on ':'.
			templateType.key ="Home:001";
			templateType.MutexSoundID =string.Empty;
			templateType.MutexAndStopSoundID =string.Empty;
			templateType.Name ="Princess_001:Princess_002:Princess_003:Prince_001:prince_002";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			templateType.key ="Home:002";
			templateType.MutexSoundID =string.Empty;
			templateType.MutexAndStopSoundID =string.Empty;
			templateType.Name ="Princess_004";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			templateType.key ="Home:003";
			templateType.MutexSoundID =string.Empty;
			templateType.MutexAndStopSoundID =string.Empty;
			templateType.Name ="Princess_005";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			templateType.key ="Home:004";
			templateType.MutexSoundID =string.Empty;
			templateType.MutexAndStopSoundID =string.Empty;
			templateType.Name ="Princess_006";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);
			templateType = new SoundTemplate();
			templateType.key ="Home:005";
			templateType.MutexSoundID =string.Empty;
			templateType.MutexAndStopSoundID =string.Empty;
			templateType.Name ="Prince_003";
			// The only entry in the Home group with a non-zero Delay.
			templateType.Delay =2f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			templateType.key ="Home:006";
			templateType.MutexSoundID =string.Empty;
			templateType.MutexAndStopSoundID =string.Empty;
			templateType.Name ="Prince_007";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			templateType.key ="Home:007";
			// This is the only entry whose mutex fields name keys from a different group.
			// "P002:002" is added further down in this method.
			templateType.MutexSoundID ="P002:002";
			templateType.MutexAndStopSoundID ="P002:003";
			templateType.Name ="prince_011:prince_013";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			// Most Particles entries set MutexSoundID to their own key. Water, blower, perfume,
			// finish, tea and getheart leave it empty.
			templateType.key ="Particles:choice";
			templateType.MutexSoundID ="Particles:choice";
			templateType.MutexAndStopSoundID ="";
			templateType.Name ="Particles_choice";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			templateType.key ="Particles:makeupface01";
			templateType.MutexSoundID ="Particles:makeupface01";
			templateType.MutexAndStopSoundID ="";
			// The digits in a Name need not match the key's: "Particles:makeupface01" carries
			// "Particles_makeup001", while "Particles:makeupface02" carries "Particles_makeup003".
			templateType.Name ="Particles_makeup001";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			templateType.key ="Particles:makeupface02";
			templateType.MutexSoundID ="Particles:makeupface02";
			templateType.MutexAndStopSoundID ="";
			templateType.Name ="Particles_makeup003";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			templateType.key ="Particles:changedress";
			templateType.MutexSoundID ="Particles:changedress";
			templateType.MutexAndStopSoundID ="";
			templateType.Name ="Particles_change001";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			templateType.key ="Particles:change003";
			templateType.MutexSoundID ="Particles:change003";
			templateType.MutexAndStopSoundID ="";
			templateType.Name ="Particles_change003";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			templateType.key ="Particles:change005";
			templateType.MutexSoundID ="Particles:change005";
			templateType.MutexAndStopSoundID ="";
			// Some Particles entries share clip names. change003, change005 and change007 all
			// carry "Particles_change003". The same goes for change006 and change009, for
			// change004 and change008, and for man001 and man002.
			templateType.Name ="Particles_change003";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			templateType.key ="Particles:change007";
			templateType.MutexSoundID ="Particles:change007";
			templateType.MutexAndStopSoundID ="";
			templateType.Name ="Particles_change003";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			templateType.key ="Particles:change006";
			templateType.MutexSoundID ="Particles:change006";
			templateType.MutexAndStopSoundID ="";
			templateType.Name ="Particles_change006";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			templateType.key ="Particles:change009";
			templateType.MutexSoundID ="Particles:change009";
			templateType.MutexAndStopSoundID ="";
			templateType.Name ="Particles_change006";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			templateType.key ="Particles:change004";
			templateType.MutexSoundID ="Particles:change004";
			templateType.MutexAndStopSoundID ="";
			templateType.Name ="Particles_change004";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			templateType.key ="Particles:change008";
			templateType.MutexSoundID ="Particles:change008";
			templateType.MutexAndStopSoundID ="";
			templateType.Name ="Particles_change004";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			templateType.key ="Particles:finger";
			templateType.MutexSoundID ="Particles:finger";
			templateType.MutexAndStopSoundID ="";
			templateType.Name ="Particles_finger";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			templateType.key ="Particles:show";
			templateType.MutexSoundID ="Particles:show";
			templateType.MutexAndStopSoundID ="";
			templateType.Name ="Particles_show";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			templateType.key ="Particles:man001";
			templateType.MutexSoundID ="Particles:man001";
			templateType.MutexAndStopSoundID ="";
			templateType.Name ="Particles_man001";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			templateType.key ="Particles:man002";
			templateType.MutexSoundID ="Particles:man002";
			templateType.MutexAndStopSoundID ="";
			templateType.Name ="Particles_man001";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			templateType.key ="Particles:water";
			templateType.MutexSoundID ="";
			templateType.MutexAndStopSoundID ="";
			templateType.Name ="Particles_water";
			templateType.Delay =0f;
			// Water, blower and perfume are the table's only looping entries. Unlike most
			// Particles entries, they leave MutexSoundID empty.
			templateType.IsLoop =true;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			templateType.key ="Particles:blower";
			templateType.MutexSoundID ="";
			templateType.MutexAndStopSoundID ="";
			templateType.Name ="Particles_blower";
			templateType.Delay =0f;
			templateType.IsLoop =true;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			templateType.key ="Particles:perfume";
			templateType.MutexSoundID ="";
			templateType.MutexAndStopSoundID ="";
			templateType.Name ="Particles_perfume";
			templateType.Delay =0f;
			templateType.IsLoop =true;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			templateType.key ="Particles:finish";
			templateType.MutexSoundID ="";
			templateType.MutexAndStopSoundID ="";
			templateType.Name ="Particles_finish";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);


			templateType = new SoundTemplate();
			templateType.key ="Particles:tea";
			templateType.MutexSoundID ="";
			templateType.MutexAndStopSoundID ="";
			templateType.Name ="Particles_tea";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			templateType.key ="Particles:color";
			templateType.MutexSoundID ="Particles:color";
			templateType.MutexAndStopSoundID ="";
			templateType.Name ="Particles_color";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			templateType.key ="Particles:getheart";
			templateType.MutexSoundID ="";
			templateType.MutexAndStopSoundID ="";
			templateType.Name ="Particles_getheart";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			// "P001:001" lists nine clip names in one string.
			templateType.key ="P001:001";
			templateType.MutexSoundID ="";
			templateType.MutexAndStopSoundID ="";
			templateType.Name ="princess_007:princess_008:princess_009:princess_010:princess_011:princess_012:princess_013:princess_014:princess_015";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			templateType.key ="P001:002";
			templateType.MutexSoundID ="";
			templateType.MutexAndStopSoundID ="";
			templateType.Name ="princess_016:princess_017:princess_018";
			// The same Name and Delay of 3 appear again under "P002:002" and "P003:002".
			templateType.Delay =3f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			// "P002:001" and "P003:001" repeat "P001:001" field for field, each as its own object
			// under its own key.
			templateType.key ="P002:001";
			templateType.MutexSoundID ="";
			templateType.MutexAndStopSoundID ="";
			templateType.Name ="princess_007:princess_008:princess_009:princess_010:princess_011:princess_012:princess_013:princess_014:princess_015";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			// This is the key that "Home:007" names in its MutexSoundID.
			templateType.key ="P002:002";
			templateType.MutexSoundID ="";
			templateType.MutexAndStopSoundID ="";
			templateType.Name ="princess_016:princess_017:princess_018";
			templateType.Delay =3f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			templateType.key ="P003:001";
			templateType.MutexSoundID ="";
			templateType.MutexAndStopSoundID ="";
			templateType.Name ="princess_007:princess_008:princess_009:princess_010:princess_011:princess_012:princess_013:princess_014:princess_015";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			templateType.key ="P003:002";
			templateType.MutexSoundID ="";
			templateType.MutexAndStopSoundID ="";
			templateType.Name ="princess_016:princess_017:princess_018";
			templateType.Delay =3f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);
	
			templateType = new SoundTemplate();
			templateType.key ="P004:001";
			templateType.MutexSoundID ="";
			templateType.MutexAndStopSoundID ="";
			templateType.Name ="prince_004:prince_005:prince_006";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			templateType.key ="P004:002";
			templateType.MutexSoundID ="";
			templateType.MutexAndStopSoundID ="";
			templateType.Name ="prince_008:prince_009:prince_010";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			templateType.key ="P005:001";
			templateType.MutexSoundID ="";
			templateType.MutexAndStopSoundID ="";
			// "P005:001" carries the same Name as "P004:002".
			templateType.Name ="prince_008:prince_009:prince_010";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			templateType.key ="P005:002";
			// "P005:002" through "P005:005" each set MutexSoundID to their own key; "P005:006"
			// leaves it empty.
			templateType.MutexSoundID ="P005:002";
			templateType.MutexAndStopSoundID ="";
			templateType.Name ="P005_002";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			templateType.key ="P005:003";
			templateType.MutexSoundID ="P005:003";
			templateType.MutexAndStopSoundID ="";
			templateType.Name ="P005_003";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			templateType.key ="P005:004";
			templateType.MutexSoundID ="P005:004";
			templateType.MutexAndStopSoundID ="";
			templateType.Name ="P005_004";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			templateType.key ="P005:005";
			templateType.MutexSoundID ="P005:005";
			templateType.MutexAndStopSoundID ="";
			templateType.Name ="P005_005";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			templateType.key ="P005:006";
			templateType.MutexSoundID ="";
			templateType.MutexAndStopSoundID ="";
			templateType.Name ="P005_006";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			templateType.key ="P006:001";
			templateType.MutexSoundID ="";
			templateType.MutexAndStopSoundID ="";
			templateType.Name ="princess_019";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			templateType.key ="P006:002";
			templateType.MutexSoundID ="";
			templateType.MutexAndStopSoundID ="";
			templateType.Name ="princess_020:princess_021:princess_022";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			templateType.key ="P006:003";
			templateType.MutexSoundID ="";
			templateType.MutexAndStopSoundID ="";
			templateType.Name ="prince_012";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			templateType.key ="P006:004";
			templateType.MutexSoundID ="";
			templateType.MutexAndStopSoundID ="";
			templateType.Name ="P006_004";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			templateType.key ="P006:005";
			templateType.MutexSoundID ="";
			templateType.MutexAndStopSoundID ="";
			// "P006:005" and "P006:006" each list three numbered parts of one name, separated by
			// ':'.
			templateType.Name ="P006_005_1:P006_005_2:P006_005_3";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			templateType.key ="P006:006";
			templateType.MutexSoundID ="";
			templateType.MutexAndStopSoundID ="";
			templateType.Name ="P006_006_1:P006_006_2:P006_006_3";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			templateType.key ="P006:007";
			templateType.MutexSoundID ="";
			templateType.MutexAndStopSoundID ="";
			templateType.Name ="P006_007";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);


			templateType = new SoundTemplate();
			templateType.key ="P007:001";
			templateType.MutexSoundID ="";
			templateType.MutexAndStopSoundID ="";
			templateType.Name ="princess_023";
			// "P007:001" and "P007:002" both use Delay 3, and both lists start with princess_023.
			templateType.Delay =3f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			templateType.key ="P007:002";
			templateType.MutexSoundID ="";
			templateType.MutexAndStopSoundID ="";
			templateType.Name ="princess_023:princess_014:princess_015";
			templateType.Delay =3f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			templateType.key ="P007:003";
			templateType.MutexSoundID ="";
			templateType.MutexAndStopSoundID ="";
			templateType.Name ="princess_024:princess_025:princess_012";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			templateType.key ="P007:004";
			templateType.MutexSoundID ="";
			templateType.MutexAndStopSoundID ="";
			templateType.Name ="prince_015:prince_016";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			templateType.key ="P007:005";
			templateType.MutexSoundID ="";
			templateType.MutexAndStopSoundID ="";
			templateType.Name ="prince_017:princess_014:princess_029:princess_027";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			templateType.key ="P007:006";
			templateType.MutexSoundID ="";
			templateType.MutexAndStopSoundID ="";
			templateType.Name ="princess_008:princess_012:princess_013:princess_015:prince_004";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			templateType.key ="P007:007";
			templateType.MutexSoundID ="";
			templateType.MutexAndStopSoundID ="";
			templateType.Name ="P007_007";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			templateType.key ="P007:008";
			templateType.MutexSoundID ="";
			templateType.MutexAndStopSoundID ="";
			// "P007:008" reuses the clip name "P006_004" from the P006 group.
			templateType.Name ="P006_004";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			// In P008, most plain keys are paired with a "_1" key: 001, 002, 003, 004, 006 and
			// 007. Lis("P008","001") returns only "P008:001". The "_1" entries are reached through
			// Tem("P008","001_1") or the broader Lis("P008").
			templateType.key ="P008:001";
			templateType.MutexSoundID ="";
			templateType.MutexAndStopSoundID ="";
			templateType.Name ="prince_018";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);


			templateType = new SoundTemplate();
			templateType.key ="P008:001_1";
			templateType.MutexSoundID ="";
			templateType.MutexAndStopSoundID ="";
			templateType.Name ="princess_026";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);


			templateType = new SoundTemplate();
			templateType.key ="P008:002";
			templateType.MutexSoundID ="";
			templateType.MutexAndStopSoundID ="";
			templateType.Name ="princess_027";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			templateType.key ="P008:002_1";
			templateType.MutexSoundID ="";
			templateType.MutexAndStopSoundID ="";
			templateType.Name ="prince_001";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);


			templateType = new SoundTemplate();
			templateType.key ="P008:003";
			templateType.MutexSoundID ="";
			templateType.MutexAndStopSoundID ="";
			templateType.Name ="princess_014";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);


			templateType = new SoundTemplate();
			templateType.key ="P008:003_1";
			templateType.MutexSoundID ="";
			templateType.MutexAndStopSoundID ="";
			templateType.Name ="prince_019";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);


			templateType = new SoundTemplate();
			templateType.key ="P008:004";
			templateType.MutexSoundID ="";
			templateType.MutexAndStopSoundID ="";
			templateType.Name ="princess_029";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			templateType.key ="P008:004_1";
			templateType.MutexSoundID ="";
			templateType.MutexAndStopSoundID ="";
			templateType.Name ="prince_016";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			templateType.key ="P008:006";
			templateType.MutexSoundID ="";
			templateType.MutexAndStopSoundID ="";
			templateType.Name ="princess_025";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			templateType.key ="P008:006_1";
			templateType.MutexSoundID ="";
			templateType.MutexAndStopSoundID ="";
			templateType.Name ="prince_013";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			// No plain "P008:005" key exists beside this one. Lis("P008","005") builds
			// "P008:005:", which does not match "P008:005_Delete:". The entry is reached through
			// Tem("P008","005_Delete") or Lis("P008").
			templateType.key ="P008:005_Delete";
			templateType.MutexSoundID ="";
			templateType.MutexAndStopSoundID ="";
			templateType.Name ="princess_014";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			templateType.key ="P008:007";
			templateType.MutexSoundID ="";
			templateType.MutexAndStopSoundID ="";
			templateType.Name ="princess_031";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			templateType.key ="P008:007_1";
			templateType.MutexSoundID ="";
			templateType.MutexAndStopSoundID ="";
			templateType.Name ="princess_032";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			// "P008:008" holds the group's longest list, seven names mixing princess_ and prince_
			// clips.
			templateType.key ="P008:008";
			templateType.MutexSoundID ="";
			templateType.MutexAndStopSoundID ="";
			// A colon-separated list like the others. Each listed name is kept exactly as written,
			// with no formatting applied, so each carries the underscore of the clip names.
			templateType.Name ="princess_027:princess_028:princess_029:princess_030:prince_019:prince_020:prince_021";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			templateType.key ="P008:009";
			templateType.MutexSoundID ="";
			templateType.MutexAndStopSoundID ="";
			// The last three P008 entries use a Name made from the key with ':' turned into '_'.
			// Some P005 and P006 entries follow the same pattern.
			templateType.Name ="P008_009";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			templateType.key ="P008:010";
			templateType.MutexSoundID ="";
			templateType.MutexAndStopSoundID ="";
			templateType.Name ="P008_010";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);

			templateType = new SoundTemplate();
			templateType.key ="P008:011";
			templateType.MutexSoundID ="";
			templateType.MutexAndStopSoundID ="";
			templateType.Name ="P008_011";
			templateType.Delay =0f;
			templateType.IsLoop =false;
			templateType.Volume =1f;
			msData.Add(templateType.key,templateType);
		}

		// Returns the dictionary itself, not a copy. Entries a caller adds or removes through it
		// change what later Lis and Tem calls find.
		return msData;
	}

	/// <summary>
	/// Joins the arguments' ToString results with ':' and looks up that exact key, returning null
	/// when it is absent. Tem("P008","001_1") builds "P008:001_1" and finds that entry;
	/// Tem("P008:001_1") with one argument builds the same key. Tem("P001", 1) builds "P001:1",
	/// which is not "P001:001", so it returns null. With no arguments, keys[0] throws
	/// IndexOutOfRangeException, and a null argument throws on ToString.
	/// </summary>
	public static SoundTemplate Tem(params object[] keys)
	{
		// Fills the table when this is the first lookup; otherwise TryGetValue would run against
		// an empty dictionary and return null.
		Dic ();
		// The first part starts the builder with no leading colon, so every later part is preceded
		// by exactly one ':'.
		StringBuilder keyBuilder = new StringBuilder (keys [0].ToString ());
		if (keys.Length > 1) {
			for (int i = 1; i < keys.Length; i++) {
				// For ("P008","002","1") the builder goes "P008", then "P008:002", then
				// "P008:002:1". No entry has that key, because suffixed keys in the table use '_'
				// rather than ':'.
				keyBuilder.Append (":").Append (keys [i].ToString ());
			}
		}
		SoundTemplate templateType;
		// A single ordinal, case-sensitive lookup. The object returned is the shared table entry,
		// so field changes the caller makes persist for later lookups.
		if (msData.TryGetValue (keyBuilder.ToString (), out templateType)) {
			return templateType;
		} else {
			return null;
		}
	}
}
