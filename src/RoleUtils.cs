using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;

/// <summary>
/// What the princess and the prince roles do alike: a role made from its RoleTemplate prefab in
/// place of another object, the shadow under the role, and the particles a new dress plays.
/// </summary>
public static class RoleUtils {
	/// <summary>
	/// The role's prefab (RoleTemplate row of the key) under parent, named after the key, with T added.
	/// </summary>
	public static T Create<T>(string key, GameObject parent) where T : Component
	{
		GameObject dv = WJUtils.InstantiatePrefab(RoleTemplate.Tem(key).PrefabPathName, parent, false);
		dv.name = key;
		return dv.AddComponent<T>();
	}

	public static T Replace<T>(string key, GameObject go) where T : Component
	{
		// The new role takes the old object's parent and local transform, and the old object is
		// destroyed at the end of the frame.
		T replacedT = Create<T>(key, go.transform.parent.gameObject);
		replacedT.transform.localPosition = go.transform.localPosition;
		replacedT.transform.localScale = go.transform.localScale;
		replacedT.transform.localRotation = go.transform.localRotation;

		Object.Destroy(go);
		return replacedT;
	}

	/// <summary>
	/// The shadow under the role. It starts fully transparent and becomes visible only through
	/// ShowShadow, which fades alpha to 0.2.
	/// </summary>
	public static GameObject CreateShadow(GameObject role)
	{
		GameObject shadow = WJUtils.InstantiatePrefab ("Entities/Items/Prefab/shadow", role, true);
		shadow.transform.localScale = new Vector3 (1.2f, 1f, 1.6f);
		shadow.renderer.material.color = new Color (1, 1, 1, 0);
		return shadow;
	}

	public static void ShowShadow(GameObject shadow)
	{
		shadow.SetActive (true);
		// DOKill stops a fade that is still running, so a hide followed by a show cannot end with
		// the shadow switched off after a late OnComplete.
		shadow.renderer.material.DOKill ();
		shadow.renderer.material.DOColor (new Color(1,1,1,.2f), 0.3f);
	}

	/// <summary>
	/// The dress's particles, for 5 s, at its effect points (found under role once and kept in
	/// effectPoints). Nothing plays unless the row names both points and effects.
	/// </summary>
	public static void ShowDressEffects(GameObject role, DressupTemplate dvTemplate, Dictionary<string, GameObject> effectPoints)
	{
		if(dvTemplate.EffectName == string.Empty || dvTemplate.EffectPoint == string.Empty)
		{
			return;
		}
		string[] points = dvTemplate.EffectPoint.Split(',');
		string[] names = dvTemplate.EffectName.Split(',');
		// EffectPoint and EffectName are paired by index, so both lists need the same length.
		for(int i=0; i<names.Length; i++)
		{
			if(!effectPoints.ContainsKey(points[i]))
			{
				effectPoints.Add(points[i], WJUtils.FindGameObjectByNameInAllChildren(role, points[i]));
			}
			Common.ShowParticles(names[i], effectPoints[points[i]], 5f, true);
		}
	}
}
