using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;

/// <summary>
/// The prince (role "1002"), the counterpart of PrincessRole: puts on and takes off his dresses,
/// saves each choice through GameProgressData, and wears the saved outfit (or the role's defaults)
/// from Awake on.
/// Parts of the prince's model: the body mesh "prince" (material 0 skin, 1 shirt, 2 chest), the
/// glasses mesh "shade", one object per hair, coat, trousers and shoes (named after the
/// DressupTemplate ResName), and the effect points the DressupTemplate rows name.
/// </summary>
public class PrinceRole : MonoBehaviour {
	/// <summary>
	/// 装扮类型 (the DressupTemplate types of the prince)
	/// </summary>
	public enum E_DressUpType
	{
		Hair_M = 1,//头发
		Skin_M,//皮肤
		Shirt,//衬衫
		Coat,//外套
		Chest,//马甲
		Trousers,//裤子
		Shoes_M,//鞋
		Shade,//眼镜
		Count
	}

	//头发、外套、裤子、鞋：每件一个对象 (type -> dress key -> object)
	protected Dictionary<E_DressUpType, Dictionary<string, GameObject>> mDressObjects;
	//身体：材质 0 皮肤，1 衬衫，2 马甲
	protected Renderer mBody;
	protected Material mSkin;
	//眼镜
	protected GameObject mShade;

	/// <summary>
	/// 阴影
	/// </summary>
	protected GameObject mShadow;

	protected Dictionary<string, GameObject> mEffectPoints = new Dictionary<string, GameObject>();

	protected string mRoleKey = "1002";
	public string RoleKey {
		get {
			return mRoleKey;
		}
	}

	protected static T Replace<T>(string key, GameObject go) where T : PrinceRole
	{
		// The new role takes the old object's parent and local transform, and the old object is
		// destroyed at the end of the frame.
		GameObject dv = WJUtils.InstantiatePrefab(RoleTemplate.Tem(key).PrefabPathName, go.transform.parent.gameObject, false);
		dv.name = key;
		T replacedT = dv.AddComponent<T>();
		replacedT.transform.localPosition = go.transform.localPosition;
		replacedT.transform.localScale = go.transform.localScale;
		replacedT.transform.localRotation = go.transform.localRotation;

		Destroy(go);
		return replacedT;
	}

	void Awake()
	{
		SuperAwake ();
	}

	void Start()
	{
		SuperStart ();
	}

	void OnDestroy()
	{
		SuperDestroy ();
	}

	protected virtual void SuperAwake()
	{
		// Order matters: InitDresses calls PutonDress, which needs the body and the dress objects.
		// The shadow starts fully transparent and becomes visible only through ShowShadow.
		mShadow = WJUtils.InstantiatePrefab ("Entities/Items/Prefab/shadow", gameObject, true);
		mShadow.transform.localScale = new Vector3 (1.2f, 1f, 1.6f);
		mShadow.renderer.material.color = new Color (1, 1, 1, 0);
		InitBody ();
		InitDressObjects ();
		InitDresses ();
	}

	protected virtual void SuperStart()
	{
	}

	protected virtual void SuperDestroy()
	{
	}

	protected void InitBody()
	{
		mBody = WJUtils.FindGameObjectByNameInAllChildren(gameObject, "prince").renderer;
		mSkin = mBody.materials[0];
		mShade = WJUtils.FindGameObjectByNameInAllChildren(gameObject, "shade");
	}

	/// <summary>
	/// 初始化绑定对象（头发、外套、裤子、鞋）
	/// </summary>
	protected void InitDressObjects()
	{
		mDressObjects = new Dictionary<E_DressUpType, Dictionary<string, GameObject>>();
		mDressObjects.Add(E_DressUpType.Hair_M, new Dictionary<string, GameObject>());
		mDressObjects.Add(E_DressUpType.Coat, new Dictionary<string, GameObject>());
		mDressObjects.Add(E_DressUpType.Trousers, new Dictionary<string, GameObject>());
		mDressObjects.Add(E_DressUpType.Shoes_M, new Dictionary<string, GameObject>());

		foreach(KeyValuePair<string, DressupTemplate> dv in DressupTemplate.Dic ())
		{
			// Other types' names (the princess's, or not a type of this enum) are left out.
			if(!System.Enum.IsDefined(typeof(E_DressUpType), dv.Value.Type))
			{
				continue;
			}
			E_DressUpType dvType = ConversionDressUpToEnum(dv.Value.Type);
			if(mDressObjects.ContainsKey(dvType))
			{
				mDressObjects[dvType].Add(dv.Key, WJUtils.FindGameObjectByNameInAllChildren(gameObject, dv.Value.ResName));
			}
		}
	}

	/// <summary>
	/// 初始化默认装扮: the saved key of each type, or the default when none is saved.
	/// </summary>
	protected void InitDresses()
	{
		for(int i=(int)E_DressUpType.Hair_M; i<(int)E_DressUpType.Count; i++)
		{
			E_DressUpType dvType = (E_DressUpType)i;
			PutonDress(dvType, Singleton<GameProgressData>.Instance.QueryDress(RoleKey, dvType.ToString()));
		}
	}

	#region 装扮核心
	/// <summary>
	/// 移除装扮
	/// </summary>
	protected void RemoveDress(E_DressUpType dressType)
	{
		switch(dressType)
		{
		case E_DressUpType.Hair_M:
		case E_DressUpType.Coat:
		case E_DressUpType.Trousers:
		case E_DressUpType.Shoes_M:
			foreach(KeyValuePair<string, GameObject> go in mDressObjects[dressType])
			{
				if(go.Value.activeSelf)
					go.Value.SetActive(false);
			}
			break;
		case E_DressUpType.Skin_M:
			mSkin.mainTexture = Resources.Load<Texture>("Entities/Character/Texture/clean");
			break;
		case E_DressUpType.Shade:
			mShade.SetActive(false);
			break;
		// Shirt and chest are material slots of the body; the default puts one back at once.
		}
	}

	/// <summary>
	/// 加载装扮
	/// </summary>
	protected void LoadDress(E_DressUpType dressType, string dressKey, string resName)
	{
		switch(dressType)
		{
		case E_DressUpType.Hair_M:
		case E_DressUpType.Coat:
		case E_DressUpType.Trousers:
		case E_DressUpType.Shoes_M:
			if(dressKey != string.Empty)
			{
				mDressObjects[dressType][dressKey].SetActive(true);
			}
			break;
		case E_DressUpType.Skin_M:
			if(resName != string.Empty)
			{
				mSkin.mainTexture = Resources.Load<Texture>(resName);
			}
			break;
		case E_DressUpType.Shirt:
		case E_DressUpType.Chest:
			if(resName != string.Empty)
			{
				// Renderer.materials returns a copy of the array, so the slot is changed in the copy
				// and the whole array is assigned back.
				Material[] mats = mBody.materials;
				mats[dressType == E_DressUpType.Shirt ? 1 : 2] = Resources.Load<Material>(resName);
				mBody.materials = mats;
			}
			break;
		case E_DressUpType.Shade:
			if(resName != string.Empty)
			{
				mShade.renderer.material.mainTexture = Resources.Load<Texture>(resName);
				mShade.SetActive(true);
			}
			break;
		}
	}

	protected string LoadDefaultDress(E_DressUpType dressType)
	{
		// Defaults are looked up by role key and type name, for example "1002:Hair_M".
		DefaultDressupTemplate dv = DefaultDressupTemplate.Tem (mRoleKey + ":" + dressType.ToString());
		if(dv != null)
		{
			LoadDress(dressType, dv.DressKey, dv.ResName);
			return dv.DressKey;
		}
		return string.Empty;
	}

	protected void LoadNewDress(E_DressUpType dressType, string dressKey, bool isParticles=false)
	{
		DressupTemplate dvTemplate = DressupTemplate.Tem (dressKey);
		if(dvTemplate != null)
		{
			LoadDress(dressType, dressKey, dvTemplate.ResName);

			//装扮特效: EffectPoint and EffectName are paired by index; points are found once.
			if(isParticles && dvTemplate.EffectName != string.Empty && dvTemplate.EffectPoint != string.Empty)
			{
				string[] effectPoints = dvTemplate.EffectPoint.Split(',');
				string[] effectNames = dvTemplate.EffectName.Split(',');
				for(int i=0; i<effectNames.Length; i++)
				{
					if(!mEffectPoints.ContainsKey(effectPoints[i]))
					{
						mEffectPoints.Add(effectPoints[i], WJUtils.FindGameObjectByNameInAllChildren(gameObject, effectPoints[i]));
					}
					Common.ShowParticles(effectNames[i], mEffectPoints[effectPoints[i]], 5f, true);
				}
			}
		}
	}

	/// <summary>
	/// 穿戴装扮: an empty key puts on the role's default.
	/// </summary>
	public virtual void PutonDress(E_DressUpType dressType, string dressKey, bool isParticles=false)
	{
		RemoveDress (dressType);

		if(dressKey == string.Empty)
		{
			LoadDefaultDress (dressType);
		}
		else
		{
			LoadNewDress(dressType, dressKey, isParticles);
		}

		// The key passed in is stored, not the default that was loaded, so an empty key is
		// persisted and InitDresses loads the default again next time.
		Singleton<GameProgressData>.Instance.SetDress (RoleKey, dressType.ToString(), dressKey);
	}

	/// <summary>
	/// 脱下装扮
	/// </summary>
	public virtual void TakeoffDress(string dressTypeStr)
	{
		PutonDress (ConversionDressUpToEnum (dressTypeStr), string.Empty);
	}
	#endregion

	public void ShowShadow()
	{
		mShadow.SetActive (true);
		// DOKill stops a fade that is still running.
		mShadow.renderer.material.DOKill ();
		mShadow.renderer.material.DOColor (new Color(1,1,1,.2f), 0.3f);
	}

	/// <summary>
	/// E_DressUpType转比较类型
	/// </summary>
	public static E_DressUpType ConversionDressUpToEnum(string type)
	{
		return (E_DressUpType)System.Enum.Parse(typeof(E_DressUpType), type);
	}
}
