/*
 * Builds a dress-up character on a Unity GameObject. At Awake it finds bind points, face material
 * slots, bracelets, clothes, necklaces and paintable makeup canvases by child name, then puts on
 * each slot's outfit saved in GameProgressData. PutonDress is the central path: RemoveDress clears
 * a slot, then LoadDress applies either the role's default template or a DressupTemplate entry,
 * and the key is recorded in mCurrentDresses and GameProgressData. Makeup slots are painted
 * through XMCanvas by PaintBrush, baked into per-element textures by SavePaint and written out by
 * SaveMakeUp. SaveRolePList and LoadRolePList move the current outfit and painted images to and
 * from a directory holding role.plist.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;
using PlistCS;
using TORVILOR;

/// <summary>
/// Instances come from the static Create and Replace helpers, which attach this component to a
/// freshly instantiated role prefab; subclasses hook setup and teardown through the virtual Super
/// methods instead of the Unity messages.
/// </summary>
public class PrincessRole : MonoBehaviour {
	/// <summary>
	/// 装扮类型
	/// </summary>
	public enum E_DressUpType
	{
		/// <summary>
		/// Values start at 1 and Count closes the range, so every slot loop here runs from Brow up
		/// to but not including Count: 18 slots, Brow=1 through Skin=18. Member names double as
		/// string keys in the plist and the progress data, so renaming or reordering members
		/// changes what saved data maps to.
		/// </summary>
		Brow = 1,//眉毛
		Eyes,//眼睛
		Eyelash,//眼睫毛
		Eyeline,//眼线
		Eyeshadow,//眼影
		Blusher,//腮红
		Lipstick,//口红
		Lipgloss,//唇彩
		Facepaint,//脸部彩绘
		Hair,//头发
		Earring,//耳环
		Crown,//皇冠
		Necklace,//项链
		Dress,//裙子
		Glove,//手套
		Bracelets,//手镯
		Shoes,//鞋
		Skin,//皮肤
		Count
	}
	//绑定点与材质球的分割
	protected Dictionary<E_DressUpType, List<GameObject>> mBindLocations;
	/// <summary>
	/// Maps material-driven slots to the object whose renderer carries their material; Brow, Eyes,
	/// Eyelash, Facepaint, Glove and Shoes all share the face mesh, and RemoveDress deactivates the
	/// mapped object while LoadDress reactivates it only when a resource name is given.
	/// </summary>
	protected Dictionary<E_DressUpType, GameObject> mLocationMaterialsObject;
	//第二部分 裙子等的绑定点
	protected List<GameObject> mBracelets;
	/// <summary>
	/// Keyed by DressupTemplate key, holding the child whose name equals that template's ResName;
	/// filled once in InitBindObjects and only toggled active afterwards.
	/// </summary>
	protected Dictionary<string, GameObject> mClothes;
	protected Dictionary<string, GameObject> mNecklaces;
	
	/// <summary>
	/// The face mesh's material slots 0 and 1; LoadDress gives them the comma-separated skin
	/// textures in order.
	/// </summary>
	protected List<Material> mSkins;
	/// <summary>
	/// The face mesh's material slot 5, retextured for face paint.
	/// </summary>
	protected Material mFacePaint;

	//当前装扮
	protected Dictionary<E_DressUpType, string> mCurrentDresses;
	//存储 涂画 eyeline eyeshadow blusher lipstick lipgloss
	protected Dictionary<E_DressUpType, List<MakeUpElement>> mMakeUpElements;

	/// <summary>
	/// 阴影
	/// </summary>
	protected GameObject mShadow;

	/// <summary>
	/// Prefixes default-dress lookups (for example "1001:Hair") and keys all GameProgressData reads
	/// and writes for this role.
	/// </summary>
	protected string mRoleKey = "1001";
	public string RoleKey { 
		get {
			return mRoleKey;
		} 
	}
	public bool NeedVoice{get;set;}
	
	/// <summary>
	/// Spring skeleton of the most recently loaded hair; LoadDress disables it and ChangeHair turns
	/// it back on after a delay.
	/// </summary>
	protected SpringSkeleton mHairSpringSkeleton;

	/// <summary>
	/// Instantiates the prefab that RoleTemplate names for the key, names the instance after the
	/// key and attaches T; when the instance is active, AddComponent runs Awake at once, so every
	/// slot is already dressed before this returns.
	/// </summary>
	protected static T Create<T>(string key, GameObject parent) where T : PrincessRole
	{
		GameObject dv = WJUtils.InstantiatePrefab(RoleTemplate.Tem(key).PrefabPathName, parent, false);
		dv.name = key;
		return dv.AddComponent<T>();
	}
	/// <summary>
	/// Builds the new role under the old object's parent and copies its local position, scale and
	/// rotation. Unity defers Destroy to the end of the frame, so both objects exist until then.
	/// </summary>
	protected static T Replace<T>(string key, GameObject go) where T : PrincessRole
	{
		T replacedT = Create<T>(key, go.transform.parent.gameObject);
		replacedT.transform.localPosition = go.transform.localPosition;
		replacedT.transform.localScale = go.transform.localScale;
		replacedT.transform.localRotation = go.transform.localRotation;
		
		Destroy(go);
		return replacedT;
	}

	public static PrincessRole Create(string key, GameObject parent)
	{
		return Create<PrincessRole>(key, parent);
	}
	
	public static PrincessRole Replace(string key, GameObject go)
	{
		return Replace<PrincessRole> (key, go);
	}

	/// <summary>
	/// Parameterless-key overloads fall back to role key "1001".
	/// </summary>
	public static PrincessRole Create(GameObject parent)
	{
		return Create<PrincessRole>("1001", parent);
	}
	
	public static PrincessRole Replace(GameObject go)
	{
		return Replace<PrincessRole> ("1001", go);
	}
	
	//当前动画
	protected string mCurrentAniName = string.Empty;

	/// <summary>
	/// Unity messages only forward to virtual hooks, so subclasses extend setup by overriding
	/// SuperAwake, SuperStart and SuperDestroy.
	/// </summary>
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
		NeedVoice = true;

		// Every slot gets an empty entry first, so QueryDress and the save loop never hit a
		// missing key, even for slots that end up with no dress.
		mCurrentDresses = new Dictionary<E_DressUpType, string>();
		for(int i=(int)E_DressUpType.Brow; i<(int)E_DressUpType.Count; i++)
		{
			E_DressUpType dvType = (E_DressUpType)i;
			mCurrentDresses.Add(dvType, string.Empty);
		}

		// Order matters: InitDresses calls PutonDress for every slot, which needs the shadow
		// (Dress scales it), the bind locations, the material map, the clothes and necklace tables
		// and the makeup canvases to exist already.
		InitShadow ();
		InitBindLocations ();
		InitLocationMaterialDic ();
		InitBindObjects ();
		InitMakeUp ();
		InitDresses ();
		InitHands ();
	}
	
	protected virtual void SuperStart()
	{
	}

	protected virtual void SuperDestroy()
	{
		// Stops any voice clip this role started so it does not keep playing after the object is
		// gone.
		StopLastVoiceSound ();
	}

	//初始化绑定点
	protected void InitBindLocations()
	{
		// Each slot keeps a list of locations; RemoveDress and LoadDress iterate the list, so one
		// slot could attach to several points, though only one point each is registered here.
		mBindLocations = new Dictionary<E_DressUpType, List<GameObject>>();
		List<GameObject> gameObjs = new List<GameObject>();
		gameObjs.Add(WJUtils.FindGameObjectByNameInAllChildren(gameObject, "location_crown"));
		mBindLocations.Add(E_DressUpType.Crown, gameObjs);
		
		gameObjs = new List<GameObject>();
		gameObjs.Add(WJUtils.FindGameObjectByNameInAllChildren(gameObject, "location_hair"));
		mBindLocations.Add(E_DressUpType.Hair, gameObjs);
	}

	//材质和对象的字典初始化
	protected void InitLocationMaterialDic()
	{
		mLocationMaterialsObject = new Dictionary<E_DressUpType, GameObject> ();
		//修改材质部分的绑定点
		GameObject faceObject = WJUtils.FindGameObjectByNameInAllChildren(gameObject, "princess_01");
		mLocationMaterialsObject.Add (E_DressUpType.Eyes, faceObject);
		mLocationMaterialsObject.Add (E_DressUpType.Brow, faceObject);
		mLocationMaterialsObject.Add (E_DressUpType.Eyelash, faceObject);
		mLocationMaterialsObject.Add (E_DressUpType.Facepaint, faceObject);
		mLocationMaterialsObject.Add (E_DressUpType.Glove, faceObject);
		mLocationMaterialsObject.Add (E_DressUpType.Shoes, faceObject);
		mLocationMaterialsObject.Add (E_DressUpType.Earring, WJUtils.FindGameObjectByNameInAllChildren(gameObject, "eraringMesh"));
		
		mBracelets = new List<GameObject>();
		mBracelets.Add(WJUtils.FindGameObjectByNameInAllChildren(gameObject, "bracelet_L"));
		mBracelets.Add(WJUtils.FindGameObjectByNameInAllChildren(gameObject, "bracelet_R"));
		
		//初始化材质对象们
		mFacePaint = faceObject.renderer.materials [5];
		mSkins = new List<Material> ();
		mSkins.Add(faceObject.renderer.materials[0]);
		mSkins.Add(faceObject.renderer.materials[1]);
	}
	
	/// <summary>
	/// 初始化绑定对象（裙子、项链）
	/// </summary>
	protected void InitBindObjects()
	{
		// Walks the whole DressupTemplate table and keeps entries whose Type matches the Dress or
		// Necklace enum name; each entry's ResName must name a child of this role.
		Dictionary<string, DressupTemplate> dvDict = DressupTemplate.Dic ();
		//裙子
		mClothes = new Dictionary<string, GameObject>();
		
		string clothesStr = ConversionDressUpToString(E_DressUpType.Dress);
		//项链
		mNecklaces = new Dictionary<string, GameObject>();
		string necklacesStr = ConversionDressUpToString(E_DressUpType.Necklace);
		
		foreach(KeyValuePair<string, DressupTemplate> dv in dvDict)
		{
			//裙子
			if(dv.Value.Type == clothesStr)
			{
				GameObject subBindObj = WJUtils.FindGameObjectByNameInAllChildren(gameObject, dv.Value.ResName);
				mClothes.Add(dv.Key, subBindObj);
				// Every dress object is switched on here; InitDresses later runs RemoveDress for
				// Dress, which switches them all off before the saved dress is shown.
				subBindObj.SetActive (true);
			}
			//项链
			if(dv.Value.Type == necklacesStr)
			{
				mNecklaces.Add(dv.Key, WJUtils.FindGameObjectByNameInAllChildren(gameObject, dv.Value.ResName));
			}
		}
	}
	
	/// <summary>
	/// Clears the progress entry of every slot for the given role key and deletes the persisted
	/// makeup images, which are named after their canvas objects.
	/// </summary>
	public void ClearDressSave(string _roleKey)
	{
		for (int i = (int)E_DressUpType.Brow; i < (int)E_DressUpType.Count; i++) 
		{
			string dvTypeStr = ConversionDressUpToString((E_DressUpType)i);
			Singleton<GameProgressData>.Instance.ClearDress(_roleKey, dvTypeStr);
		}

		GameUtils.RemoveTextureToPersistent ("eyeline_R");
		GameUtils.RemoveTextureToPersistent ("eyeline_L");
		GameUtils.RemoveTextureToPersistent ("eyeshadow_R");
		GameUtils.RemoveTextureToPersistent ("eyeshadow_L");
		GameUtils.RemoveTextureToPersistent ("blusher_R");
		GameUtils.RemoveTextureToPersistent ("blusher_L");
		GameUtils.RemoveTextureToPersistent ("lipstick");
	}

	//保存角色plist
	public void SaveRolePList(string destDirectory)
	{
		// Writes "RoleKey", then one entry per slot: painted slots store the list of canvas names
		// whose images were copied, other slots store their current dress key only when not empty.
		Dictionary<string, object> dict = new Dictionary<string, object> ();
		//添加角色key
		dict.Add ("RoleKey", RoleKey);

		int dvTypeInt;
		E_DressUpType dvType;
		for(dvTypeInt=(int)E_DressUpType.Brow;dvTypeInt<(int)E_DressUpType.Count;dvTypeInt++)
		{
			//装扮结点
			dvType = (E_DressUpType)dvTypeInt;
			string dvTypeStr = ConversionDressUpToString (dvType);
			
			//涂画的save部分，另外存储一份图片，和使用的key
			if(dvType == E_DressUpType.Eyeline || dvType == E_DressUpType.Eyeshadow || 
				dvType == E_DressUpType.Blusher || dvType == E_DressUpType.Lipstick || dvType == E_DressUpType.Lipgloss)
			{
				List<object> valueList = new List<object>();
				List<MakeUpElement> makeUpObjs = mMakeUpElements[dvType];
				for(int j=0;j<makeUpObjs.Count;j++)
				{
					GameObject go = makeUpObjs[j].target;
					// The painted image is expected as canvas name plus ".png" directly under
					// persistentDataPath; canvases with no such file are left out of the list.
					string srcPath = Application.persistentDataPath + "/"+go.name + ".png";
					string destPath = destDirectory + "/"+go.name + ".png";
					if(System.IO.File.Exists(srcPath))
					{
						if(!System.IO.Directory.Exists(destDirectory))
						{
							System.IO.Directory.CreateDirectory(destDirectory);
						}
						System.IO.File.Copy(srcPath, destPath, true);
						valueList.Add(go.name);
					}
				}

				//只有存在图片的时候才存储
				if(valueList.Count > 0)
				{
					dict.Add(dvTypeStr, valueList);
				}
			}
			else if(mCurrentDresses[dvType] != string.Empty)
			{
				//非涂画的部分，保存装扮的key
				dict.Add(dvTypeStr, mCurrentDresses[dvType]);
			}
		}
		
		// Needed because the directory is only created inside the loop when at least one painted
		// image exists.
		if(!System.IO.Directory.Exists(destDirectory))
		{
			System.IO.Directory.CreateDirectory(destDirectory);
		}
		Plist.writeXml (dict, destDirectory + "/role.plist");
	}

	//删除角色plist
	public void DeleteRolePList(string destDirectory)
	{
		// Removes the whole directory recursively, images included; DirectoryInfo.Delete throws
		// when the directory does not exist.
		System.IO.DirectoryInfo directoryInfo = new System.IO.DirectoryInfo (destDirectory);
		directoryInfo.Delete (true);
	}

	//加载角色plist
	public void LoadRolePList(string destDirectory)
	{
		// Slots missing from the file keep whatever they currently wear, and the stored RoleKey is
		// skipped rather than applied.
		Dictionary<string, object> dict = new Dictionary<string, object> ();
		dict = Plist.readPlist (destDirectory + "/role.plist") as Dictionary<string, object>;
		foreach(KeyValuePair<string, object> dv in dict)
		{
			string dvTypeStr = dv.Key;

			if(dvTypeStr == "RoleKey")
			{
				continue;
			}

			// Every key other than RoleKey must be an enum member name; Enum.Parse throws on
			// anything else.
			E_DressUpType dvType = ConversionDressUpToEnum(dvTypeStr);
			//涂画的save部分，另外存储一份图片，和使用的key
			if(dvType == E_DressUpType.Eyeline || dvType == E_DressUpType.Eyeshadow || 
			   dvType == E_DressUpType.Blusher || dvType == E_DressUpType.Lipstick || dvType == E_DressUpType.Lipgloss)
			{
				List<object> valueList = dv.Value as List<object>;
				for(int j=0;j<valueList.Count;j++)
				{
					string goName = valueList[j] as string;
					GameObject go = WJUtils.FindGameObjectByNameInAllChildren(gameObject, goName);
					XMCanvas xmCanvas = go.GetComponent<XMCanvas>();
					//加载图片
					string texPath = destDirectory + "/" + goName + ".png";
					
					if(System.IO.File.Exists(texPath))
					{
						Texture2D tex= GameUtils.GetTexture(texPath);
						// The image goes straight onto the canvas material; the MakeUpElement's
						// saveTexture and isSaved are left as they were.
						xmCanvas.renderer.material.SetTexture("_MainTex", tex);
					}
					//清零状态点
					xmCanvas.Clear();
				}
			}
			else
			{
				// Non-painted entries are loaded without particles and without changing
				// GameProgressData; mCurrentDresses takes the loaded key, so QueryDress, the crown
				// point and a later save follow the loaded outfit.
				RemoveDress(dvType);
				LoadNewDress(dvType, dv.Value.ToString(), false);
				mCurrentDresses[dvType] = dv.Value.ToString();
			}
		}
	}

	#region 装扮核心
	/// <summary>
	/// 移除装扮
	/// </summary>
	/// <param name="dressType">装扮类型</param>
	protected void RemoveDress(E_DressUpType dressType)
	{
		// Undoes a slot so LoadDress can apply a new one; each branch resets only the objects or
		// materials its slot owns.
		switch(dressType)
		{
		case E_DressUpType.Dress:
			foreach(KeyValuePair<string, GameObject> go in mClothes)
			{
				if(go.Value.activeSelf)
					go.Value.SetActive(false);
			}
			break;
		case E_DressUpType.Necklace:
			foreach(KeyValuePair<string, GameObject> go in mNecklaces)
			{
				if(go.Value.activeSelf)
					go.Value.SetActive(false);
			}
			break;
		case E_DressUpType.Skin:
			for(int i=0; i<mSkins.Count; i++)
			{
				// Skin and face paint are never hidden; their materials get the neutral "clean"
				// texture instead.
				mSkins[i].mainTexture = Resources.Load<Texture>("Entities/Character/Texture/clean");
			}
			break;
		case E_DressUpType.Facepaint:
			mFacePaint.mainTexture = Resources.Load<Texture>("Entities/Character/Texture/clean");
			break;
		case E_DressUpType.Bracelets:
			for(int i=0, maxIdx = mBracelets.Count; i<maxIdx; i++)
			{
				mBracelets[i].SetActive(false);
			}
			break;
		case E_DressUpType.Brow:
		case E_DressUpType.Eyes:
		case E_DressUpType.Eyelash:
		case E_DressUpType.Earring:
		case E_DressUpType.Glove:
		case E_DressUpType.Shoes:
			mLocationMaterialsObject[dressType].SetActive(false);
			break;
		case E_DressUpType.Crown:
			List<GameObject> gameObjsCrown = mBindLocations[dressType];
			for (int i=0,maxIdx=gameObjsCrown.Count; i<maxIdx; i ++)
			{
				Transform locaTransform = gameObjsCrown[i].transform;
				for(int j=0;j<locaTransform.childCount;j++)
				{
					// Crowns sit one level below a named sub-point of the crown location, so only
					// sub-points that hold something lose their first child.
					if(locaTransform.GetChild(j).childCount != 0)
					{
						GameObject clothGoCrown = locaTransform.GetChild(j).GetChild(0).gameObject;
						GameObject.Destroy(clothGoCrown);
					}
				}
			}
			break;
		case E_DressUpType.Hair:
			//必须先脱掉皇冠
			RemoveDress(E_DressUpType.Crown);
			// The crown is cleared above because its sub-point is chosen from the hair key;
			// LoadDress for Hair then re-attaches the still-recorded crown under the new hair's
			// sub-point.
			List<GameObject> gameObjsHair = mBindLocations[dressType];
			for (int i=0,maxIdx=gameObjsHair.Count; i<maxIdx; i ++)
			{
				GameObject locaGoHair = gameObjsHair[i];
				if(locaGoHair.transform.childCount > 0)
				{
					GameObject clothGoHair = locaGoHair.transform.GetChild(0).gameObject;
					GameObject.Destroy(clothGoHair);
				}
			}
			break;
		}
	}

	protected void InsertMaterialInDressesMaterial(string dressKey, Material mat)
	{
	}

	/// <summary>
	/// 加载装扮
	/// </summary>
	/// <param name="dressType">装扮类型</param>
	/// <param name="dressKey">装扮的key</param>
	protected void LoadDress(E_DressUpType dressType, string dressKey, string resName, string locationAdjust)
	{
		// Dress and Necklace are looked up by dressKey, every other slot by resName; an empty key
		// or name leaves the slot as RemoveDress left it.
		switch(dressType)
		{
		case E_DressUpType.Dress:
			if(dressKey != string.Empty)
			{
				mClothes[dressKey].SetActive(true);
				InsertMaterialInDressesMaterial (dressKey, mClothes[dressKey].renderer.material);
				if (locationAdjust != string.Empty)
				{
					// locationAdjust is parsed as a Vector3 and replaces the shadow's scale, so
					// each dress can size the shadow under it.
					mShadow.transform.localScale = WJUtils.ParseVector3String (locationAdjust);
				}
			}
			break;
		case E_DressUpType.Necklace:
			if(dressKey != string.Empty)
			{
				mNecklaces[dressKey].SetActive(true);
				InsertMaterialInDressesMaterial (dressKey, mNecklaces [dressKey].renderer.material);
			}
			break;
		case E_DressUpType.Skin:
			if(resName != string.Empty)
			{
				// Texture paths are given in order to skin slots 0 and 1; a list longer than
				// mSkins would index past it.
				string[] resStrs = resName.Split(',');
				for(int i=0; i<resStrs.Length; i++)
				{
					mSkins[i].mainTexture = Resources.Load<Texture>(resStrs[i]);
				}
			}
			break;
		case E_DressUpType.Eyeline:
		case E_DressUpType.Eyeshadow:
		case E_DressUpType.Blusher:
		case E_DressUpType.Lipstick:
		case E_DressUpType.Lipgloss:
			// For each canvas of the slot, the in-memory baked texture wins when isSaved is set;
			// otherwise a persisted image named after the canvas is used when progress data has an
			// entry for this slot.
			List<MakeUpElement> makeUpObjs = mMakeUpElements[dressType];
			for(int i=0, imax=makeUpObjs.Count; i<imax; i++)
			{
				GameObject go = makeUpObjs[i].target;
				XMCanvas xmCanvas = go.GetComponent<XMCanvas>();
				Texture2D saveTexture = null;
				
				if(makeUpObjs[i].isSaved)
				{
					saveTexture = makeUpObjs[i].saveTexture;
					xmCanvas.renderer.material.SetTexture("_MainTex", saveTexture);
				}
				else
				{
					if(Singleton<GameProgressData>.Instance.QueryDress(mRoleKey, ConversionDressUpToString(dressType)) != string.Empty)
					{
						saveTexture = GameUtils.GetTextureFrom(go.name);
					}
					if(saveTexture != null)
					{
						xmCanvas.renderer.material.SetTexture("_MainTex", saveTexture);
					}
				}

				//设置操作图
				xmCanvas.SetTargetTexture(resName);
				//清零状态点
				xmCanvas.Clear();
			}
			break;
		case E_DressUpType.Brow:
			if(resName != string.Empty)
			{
				// Face mesh slots: 0 and 1 skin, 2 eyes, 3 brow, 4 eyelash, 5 face paint, 6 glove,
				// 7 shoes. The whole array is assigned back because changing an element of the
				// returned copy does not reach the renderer.
				Renderer rendererMat = mLocationMaterialsObject[dressType].renderer;
				Material[] mats = rendererMat.materials;
				mats[3] = Resources.Load<Material>(resName);
				rendererMat.materials = mats;
				
				mLocationMaterialsObject[dressType].SetActive(true);
			}
			break;
		case E_DressUpType.Eyes:
			if(resName != string.Empty)
			{
				Renderer rendererMat = mLocationMaterialsObject[dressType].renderer;
				Material[] mats = rendererMat.materials;
				mats[2] = Resources.Load<Material>(resName);
				rendererMat.materials = mats;
				
				mLocationMaterialsObject[dressType].SetActive(true);
			}
			break;
		case E_DressUpType.Eyelash:
			if(resName != string.Empty)
			{
				Renderer rendererMat = mLocationMaterialsObject[dressType].renderer;
				Material[] mats = rendererMat.materials;
				mats[4] = Resources.Load<Material>(resName);
				rendererMat.materials = mats;
				
				mLocationMaterialsObject[dressType].SetActive(true);
			}
			break;
		case E_DressUpType.Glove:
			if(resName != string.Empty)
			{
				Renderer rendererMat = mLocationMaterialsObject[dressType].renderer;
				Material[] mats = rendererMat.materials;
				mats[6] = Resources.Load<Material>(resName);
				rendererMat.materials = mats;

				mLocationMaterialsObject[dressType].SetActive(true);
			}
			break;
		case E_DressUpType.Shoes:
			if(resName != string.Empty)
			{
				Renderer rendererMat = mLocationMaterialsObject[dressType].renderer;
				Material[] mats = rendererMat.materials;
				mats[7] = Resources.Load<Material>(resName);
				rendererMat.materials = mats;
				
				mLocationMaterialsObject[dressType].SetActive(true);
			}
			break;
		case E_DressUpType.Earring:
			if(resName != string.Empty)
			{
				Renderer rendererMat = mLocationMaterialsObject[dressType].renderer;
				// The earring mesh uses a single material, so the loaded material simply replaces
				// it; the sharedMaterial read is overwritten on the next line.
				Material mats = rendererMat.sharedMaterial;
				mats = Resources.Load<Material>(resName);
				rendererMat.material = mats;
				
				mLocationMaterialsObject[dressType].SetActive(true);
			}
			break;
		case E_DressUpType.Bracelets:
			if(resName != string.Empty)
			{
				// Entries pair with bracelets in list order, left then right: "a,b" puts a on
				// bracelet_L and b on bracelet_R, and a single entry shows only the left one.
				string[] resStrs = resName.Split(',');
				for(int i=0; i<resStrs.Length; i++)
				{
					mBracelets[i].SetActive(true);
					mBracelets[i].renderer.material = Resources.Load<Material>(resStrs[i]);
				}
			}
			break;
		case E_DressUpType.Facepaint:
			if(resName != string.Empty)
			{
				mFacePaint.mainTexture = Resources.Load<Texture>(resName);
			}
			break;
		case E_DressUpType.Crown:
			if(resName != string.Empty)
			{
				string hairKey = QueryDress(E_DressUpType.Hair);
				//从绑定点中查找一些属性
				string dressId = hairKey.Substring(hairKey.LastIndexOf('_'));

				List<GameObject> gameObjs = mBindLocations[dressType];
				for (int i=0,imax=gameObjs.Count; i<imax; i ++)
				{
					GameObject locaGo =	gameObjs[i];
					locaGo = WJUtils.FindGameObjectByName(locaGo, dressId);
					locaGo = WJUtils.InstantiatePrefab(resName, locaGo, true);
				}
			}
			break;
		case E_DressUpType.Hair:
			if(resName != string.Empty)
			{
				List<GameObject> gameObjs = mBindLocations[dressType];
				for (int i=0,imax=gameObjs.Count; i<imax; i ++)
				{
					GameObject locaGo =	gameObjs[i];
					locaGo = WJUtils.InstantiatePrefab(resName, locaGo, true);

					// Cancelling first keeps a pending call from an earlier hair from enabling the
					// new skeleton early; Invoke finds ChangeHair by name, so renaming that method
					// stops the re-enable.
					CancelInvoke("ChangeHair");
					SpringSkeleton ss = locaGo.GetComponent<SpringSkeleton> ();
					if(ss != null)
					{
						mHairSpringSkeleton = ss;
						mHairSpringSkeleton.SetEnable(false);
						Invoke("ChangeHair", 0.8f);
					}

					//最后记录装扮的材质
					if(dressKey != string.Empty && locaGo.renderer != null)
					{
						InsertMaterialInDressesMaterial(dressKey, locaGo.renderer.material);
					}
				}

				//如果发型有冲突则修改交汇点
				string crownId = QueryDress(E_DressUpType.Crown);
				if(crownId != string.Empty)
				{
					//从绑定点中查找一些属性
					string dressId = dressKey.Substring(dressKey.LastIndexOf('_'));
					List<GameObject> gameObjsCrown = mBindLocations[E_DressUpType.Crown];
					for (int i=0,imax=gameObjsCrown.Count; i<imax; i ++)
					{
						GameObject locaGo =	gameObjsCrown[i];
						locaGo = WJUtils.FindGameObjectByName(locaGo, dressId);
						DressupTemplate dv = DressupTemplate.Tem(crownId);

						locaGo = WJUtils.InstantiatePrefab(dv.ResName, locaGo, true);
					}
				}
			}
			break;
		}
	}

	/// <summary>
	/// Runs only through Invoke, 0.8 seconds after a hair with a spring skeleton is loaded.
	/// </summary>
	protected void ChangeHair()
	{
		mHairSpringSkeleton.SetEnable (true);
	}
	
	/// <summary>
	/// Looks up the role's default as "&lt;role key&gt;:&lt;slot name&gt;", for example
	/// "1001:Dress"; returns that template's DressKey, or empty when the role has no default for
	/// the slot.
	/// </summary>
	protected string LoadDefaultDress(E_DressUpType dressType)
	{
		DefaultDressupTemplate dv = DefaultDressupTemplate.Tem (mRoleKey + ":" + dressType.ToString());
		if(dv != null)
		{
			LoadDress(dressType, dv.DressKey, dv.ResName, dv.LocationAdjust);
			return dv.DressKey;
		}
		return string.Empty;
	}

	/// <summary>
	/// An unknown key loads nothing and shows no effect, yet PutonDress still records it as the
	/// current dress.
	/// </summary>
	protected void LoadNewDress(E_DressUpType dressType, string dressKey, bool isParticles=false)
	{
		DressupTemplate dvTemplate = DressupTemplate.Tem (dressKey);
		if(dvTemplate != null)
		{
			LoadDress(dressType, dressKey, dvTemplate.ResName, dvTemplate.LocationAdjust);

			//装扮特效
			if(isParticles && dvTemplate.EffectName != string.Empty && dvTemplate.EffectPoint != string.Empty)
			{
				// EffectPoint and EffectName are comma lists paired by index: names "a,b" with
				// points "p,q" show a at p and b at q.
				string[] effectPoints = dvTemplate.EffectPoint.Split(',');
				string[] effectNames = dvTemplate.EffectName.Split(',');
				for(int i=0; i<effectNames.Length; i++)
				{
					if(!mEffectPoints.ContainsKey(effectPoints[i]))
					{
						// Each point name is searched in the hierarchy once and then served from
						// mEffectPoints.
						mEffectPoints.Add(effectPoints[i], WJUtils.FindGameObjectByNameInAllChildren(gameObject, effectPoints[i]));
					}
					Common.ShowParticles(effectNames[i], mEffectPoints[effectPoints[i]], 5f, true);
				}
			}
		}
	}

	protected Dictionary<string, GameObject> mEffectPoints = new Dictionary<string, GameObject>();

	/// <summary>
	/// 穿戴装扮
	/// </summary>
	/// <param name="dressType">装扮部位类型</param>
	/// <param name="dressKey">装扮的key</param>
	public virtual void PutonDress(E_DressUpType dressType, string dressKey, bool isParticles=false)
	{
		//移除装扮
		RemoveDress (dressType);

		//加载空，则加载默认
		if(dressKey == string.Empty)
		{
			//加载默认
			string dressKeyPart = LoadDefaultDress (dressType);
			mCurrentDresses[dressType] = dressKeyPart;
		}
		else
		{
			//加载新的装扮
			LoadNewDress(dressType, dressKey, isParticles);
			mCurrentDresses[dressType] = dressKey;
		}

		// Progress data is keyed by the enum name, matching InitDresses and ClearDressSave.
		Singleton<GameProgressData>.Instance.SetDress (RoleKey, dressType.ToString(), dressKey);
	}

	public virtual void PutonDress(string dressTypeStr, string dressKey, bool isParticles=false)
	{
		PutonDress (ConversionDressUpToEnum (dressTypeStr), dressKey, isParticles);
	}

	/// <summary>
	/// 脱下制服
	/// </summary>
	/// <param name="dressType">装扮部位类型</param>
	public virtual void TakeoffDress(E_DressUpType dressType)
	{
		// Taking a slot off puts the role default back, not a bare slot, when a default exists.
		PutonDress (dressType, string.Empty);
	}

	public virtual void TakeoffDress(string dressTypeStr)
	{
		PutonDress (dressTypeStr, string.Empty);
	}

	/// <summary>
	/// 查询装扮
	/// </summary>
	/// <param name="dressType">装扮部位类型</param>
	/// <returns></returns>
	public string QueryDress(E_DressUpType dressType)
	{
		// Returns what PutonDress or LoadRolePList last recorded; empty when neither a dress nor a
		// default applies.
		return mCurrentDresses[dressType];
	}

	public string QueryDress(string dressTypeStr)
	{
		E_DressUpType dressType = ConversionDressUpToEnum (dressTypeStr); 
		return mCurrentDresses[dressType];
	}

	#endregion

	#region 画笔擦除部分
	
	/// <summary>
	/// 根据碰撞点，画笔画到一个 canvas 上
	/// 1.第一步，查询当前的涂画列表
	/// 2.第二步，从碰撞点画，有效点的范围进入
	/// 3.第三步，替换原有的这一点元素
	/// 4.返回是否有替换
	/// dressType 类型  eyeline eyeshadow blusher lipstick lipgloss
	/// dressKey 画笔或橡皮的图片名称
	/// </summary>
	public bool PaintBrush(Vector3 collisionPos, string dressTypeStr, string dressKey)
	{
		bool isDraw = false;
		//1.第一步，查询当前的涂画列表
		E_DressUpType dressType = ConversionDressUpToEnum(dressTypeStr);
		switch (dressType)
		{
		case E_DressUpType.Eyeline:
		case E_DressUpType.Eyeshadow:
		case E_DressUpType.Blusher:
		case E_DressUpType.Lipstick:
		case E_DressUpType.Lipgloss:
			List<MakeUpElement> makeUpObjs = mMakeUpElements[dressType];
			for(int i=0, imax=makeUpObjs.Count; i<imax; i++)
			{
				GameObject go = makeUpObjs[i].target;
				XMCanvas xmCanvas = go.GetComponent<XMCanvas>();
				if(xmCanvas != null)
				{
					Vector3 NewPos =  Vector3.zero; 
							// The world point is projected to the screen through the UI camera,
							// then unprojected at the main camera's near plane, so a hit found in
							// UI space lands on the main camera's canvases.
							NewPos = UICamera.mainCamera.WorldToScreenPoint(collisionPos);
							NewPos.z = Camera.main.nearClipPlane;
							NewPos = Camera.main.ScreenToWorldPoint(NewPos);
					if(xmCanvas.DrawPoint(NewPos, Color.red, Vector2.one * 1.1f))
					{
						isDraw = true;
					}
				}
			}
			break;
		}
		return isDraw;
	}
	
	/// <summary>
	/// Bakes each canvas by drawing its main texture through a shader that combines the main,
	/// target and draw textures into a temporary render texture, then copies the pixels into the
	/// element's saveTexture and marks it saved.
	/// </summary>
	public void SavePaint(string dressTypeStr)
	{
		E_DressUpType dressType = ConversionDressUpToEnum(dressTypeStr);
		List<MakeUpElement> makeUpObjs = mMakeUpElements[dressType];
		//创建一个 稳定的材质  
		Material material = new Material(Shader.Find ("Custom/CanvasCleanEffectSave"));
		for(int i=0; i<makeUpObjs.Count; i++)
		{
			GameObject go = makeUpObjs[i].target;
			//1.贴图
			//2.操作图
			//3.绘制图
			material.SetTexture("_MainTex", go.renderer.material.GetTexture("_MainTex"));
			material.SetTexture("_TargetTex", go.renderer.material.GetTexture("_TargetTex"));
			material.SetTexture("_DrawTex", go.renderer.material.GetTexture("_DrawTex"));
			material.SetFloat("_BeginDraw", 1f);

			Texture tex = go.renderer.material.GetTexture("_MainTex");
			// ReadPixels reads from the active render texture, so the output is made active for
			// the draw and read, and the previous target is restored afterwards.
			RenderTexture tmpRT = RenderTexture.active;
			RenderTexture outputRT = new RenderTexture(tex.width, tex.height, 0, RenderTextureFormat.ARGB32);
			outputRT.Create();
			RenderTexture.active = outputRT;
			GL.PushMatrix();
			// Left 0, right width, bottom height, top 0: pixel coordinates with the origin at the
			// top left, covering exactly the output texture.
			GL.LoadPixelMatrix(0, outputRT.width, outputRT.height, 0);
			Graphics.DrawTexture(new Rect(0,0,tex.width, tex.height), tex, material);
			GL.PopMatrix();

			Texture2D saveTexture = makeUpObjs[i].saveTexture;
			// saveTexture must already exist with room for the full output size, since the whole
			// render texture is copied to its origin.
			saveTexture.ReadPixels(new Rect(0,0, outputRT.width,outputRT.height), 0, 0);
			saveTexture.Apply();
			RenderTexture.active = tmpRT;
			outputRT.Release();

			Destroy(outputRT);
			makeUpObjs[i].isSaved = true;
		}
		Destroy(material);
	}

	/// <summary>
	/// Writes only baked elements, each under its canvas name; the shared lipstick element is
	/// visited for both Lipstick and Lipgloss.
	/// </summary>
	public void SaveMakeUp()
	{
		var varIter = mMakeUpElements.GetEnumerator();
		while(varIter.MoveNext())
		{
			for(int i=0; i<varIter.Current.Value.Count; i++)
			{
				if(varIter.Current.Value[i].isSaved)
				{
					GameUtils.SaveTextureToPersistent(varIter.Current.Value[i].saveTexture, varIter.Current.Value[i].target.name);
				}
			}
		}
	}

	#endregion

	/// <summary>
	/// 隐藏阴影
	/// </summary>
	public void HideShadow(float duration=0.3f)
	{
		// DOKill stops a running fade so the show and hide tweens do not fight; the object is
		// deactivated only once alpha reaches zero.
		mShadow.renderer.material.DOKill ();
		mShadow.renderer.material.DOColor (new Color(1,1,1,0), duration)
		.OnComplete(()=>{
			mShadow.SetActive (false);
		});
	}

	public void ShowShadow()
	{
		// Activated before fading because HideShadow leaves it inactive; it fades to 0.2 alpha,
		// starting from the zero alpha set in InitShadow.
		mShadow.SetActive (true);
		mShadow.renderer.material.DOKill ();
		mShadow.renderer.material.DOColor (new Color(1,1,1,.2f), 0.3f);
	}
	
	/// <summary>
	/// -1 means there is no sound to stop.
	/// </summary>
	protected int mLastVoiceSoundID = -1;
	public void StopLastVoiceSound()
	{
		if(mLastVoiceSoundID != -1)
		{
			Common.StopSoundEffect(mLastVoiceSoundID);
		}
		mLastVoiceSoundID = -1;
	}
	
	/// <summary>
	/// 初始化 装扮背包
	/// </summary>
	protected void InitMakeUp()
	{
		// Each makeup slot lists its canvases, right side before left. Lipstick and Lipgloss hold
		// the same MakeUpElement instance, so painting, baking or saving one affects the other.
		mMakeUpElements = new Dictionary<E_DressUpType, List<MakeUpElement>> ();

		List<MakeUpElement> gameObjsList = new List<MakeUpElement> ();
		gameObjsList.Add (new MakeUpElement (WJUtils.FindGameObjectByNameInAllChildren (gameObject, "eyeline_R")));
		gameObjsList.Add (new MakeUpElement (WJUtils.FindGameObjectByNameInAllChildren (gameObject, "eyeline_L")));
		mMakeUpElements.Add (E_DressUpType.Eyeline, gameObjsList);

		gameObjsList = new List<MakeUpElement> ();
		gameObjsList.Add (new MakeUpElement (WJUtils.FindGameObjectByNameInAllChildren (gameObject, "eyeshadow_R")));
		gameObjsList.Add (new MakeUpElement (WJUtils.FindGameObjectByNameInAllChildren (gameObject, "eyeshadow_L")));
		mMakeUpElements.Add (E_DressUpType.Eyeshadow, gameObjsList);
		
		gameObjsList = new List<MakeUpElement> ();
		gameObjsList.Add (new MakeUpElement (WJUtils.FindGameObjectByNameInAllChildren (gameObject, "blusher_R")));
		gameObjsList.Add (new MakeUpElement (WJUtils.FindGameObjectByNameInAllChildren (gameObject, "blusher_L")));
		mMakeUpElements.Add (E_DressUpType.Blusher, gameObjsList);

		gameObjsList = new List<MakeUpElement> ();
		MakeUpElement mke = new MakeUpElement (WJUtils.FindGameObjectByNameInAllChildren (gameObject, "lipstick"));
		gameObjsList.Add (mke);
		mMakeUpElements.Add (E_DressUpType.Lipstick, gameObjsList);

		gameObjsList = new List<MakeUpElement> ();
		gameObjsList.Add (mke);
		mMakeUpElements.Add (E_DressUpType.Lipgloss, gameObjsList);

		//最后设置默认材质
		for(int i=(int)E_DressUpType.Brow; i<(int)E_DressUpType.Count; i++)
		{
			E_DressUpType dvType = (E_DressUpType)i;
			if(dvType == E_DressUpType.Eyeline || dvType == E_DressUpType.Eyeshadow || 
				dvType == E_DressUpType.Blusher || dvType == E_DressUpType.Lipstick || dvType == E_DressUpType.Lipgloss)
			{
				List<MakeUpElement> makeUpObjs = mMakeUpElements[dvType];
				for(int j=0;j<makeUpObjs.Count;j++)
				{
					GameObject go = makeUpObjs[j].target;
					XMCanvas xmCanvas = go.GetComponent<XMCanvas>();
					// Every canvas starts with its default material; the shared lipstick canvas
					// gets this call twice.
					xmCanvas.SetDefaultCanvasMaterial();
				}
			}
		}
	}
	
	/// <summary>
	/// 初始化默认装扮
	/// </summary>
	protected void InitDresses()
	{
		// Applies saved keys in enum order, which puts Hair before Crown as the crown placement
		// needs; each call also writes the same key back to progress data.
		for(int i=(int)E_DressUpType.Brow; i<(int)E_DressUpType.Count; i++)
		{
			E_DressUpType dvType = (E_DressUpType)i;
			PutonDress(dvType, Singleton<GameProgressData>.Instance.QueryDress(RoleKey, dvType.ToString()));
		}
	}

	protected void InitHands()
	{
		GameObject fingerGo = WJUtils.FindGameObjectByNameInAllChildren(gameObject, "polySurface24");
		// Fingers 0 to 4: finger i uses decal material i and nail material i+5, plus ring bones
		// ending in "ring0" and i. For i=2 that is materials 2 and 7 and bones ending "ring02".
		for (int i = 0; i < 5; i++) 
		{
			//贴花
			string chartlet = Singleton<GameProgressData>.Instance.QueryHands(RoleKey, "Chartlet" + i);
			if(chartlet != string.Empty)
			{
				fingerGo.renderer.materials[i].SetTexture("_MainTex", Resources.Load<Texture>(chartlet));
			}
			Texture2D fingernail = GameUtils.GetTextureFrom("Fingernail" + i);
			if(fingernail != null)
			{
				//这个材质的索引是从5开始的
				fingerGo.renderer.materials[i+5].SetTexture("_MainTex", fingernail);
			}

			string ring = Singleton<GameProgressData>.Instance.QueryHands(RoleKey, "Ring" + i);
			if(ring != string.Empty)
			{
				//戒指
				GameObject leftRingGo = WJUtils.FindGameObjectByNameInAllChildren(gameObject, "Bip001_L_Finger_ring0" + i);
				GameObject rightRingGo = WJUtils.FindGameObjectByNameInAllChildren(gameObject, "Bip001_R_Finger_ring0" + i);
				// The same ring prefab is attached to the matching finger of both hands.
				WJUtils.InstantiatePrefab(ring, leftRingGo, true);
				WJUtils.InstantiatePrefab(ring, rightRingGo, true);
			}
		}
	}
	
	protected void InitShadow()
	{
		// The shadow starts fully transparent, so it stays invisible until ShowShadow fades it in.
		mShadow = WJUtils.InstantiatePrefab ("Entities/Items/Prefab/shadow", gameObject, true);
		mShadow.transform.localScale = new Vector3 (1.2f, 1f, 1.6f);
		mShadow.renderer.material.color = new Color (1, 1, 1, 0);
	}

	///////////////////////////
	/// 辅助处理 start
	///////////////////////////
	/// <summary>
	/// E_DressUpType转比较类型
	/// </summary>
	/// <returns>The dress up to enum.</returns>
	/// <param name="type">Type.</param>
	public static E_DressUpType ConversionDressUpToEnum(string type)
	{
		// Case-sensitive and throws on unknown names; numeric strings also parse, so "3" gives
		// Eyelash, and "Count" parses but has no entry in mCurrentDresses.
		return (E_DressUpType)System.Enum.Parse(typeof(E_DressUpType), type);
	}
	
	/// <summary>
	/// E_DressUpType转string类型
	/// </summary>
	/// <returns>The dress up to string.</returns>
	/// <param name="type">Type.</param>
	public static string ConversionDressUpToString(E_DressUpType type)
	{
		// Gives the member name, which round-trips with ConversionDressUpToEnum and serves as the
		// key in plist and progress data.
		return type.ToString();
	}
	///////////////////////////
	/// 辅助处理 end
	///////////////////////////

}
