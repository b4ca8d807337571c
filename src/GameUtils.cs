using UnityEngine;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

/// <summary>
/// The game's helpers: static utilities (random picks, textures and XML files under
/// Application.persistentDataPath, widget moves), and, as the scene's one instance, named events
/// that one script registers and another raises.
/// </summary>
public class GameUtils : PrefabSingleton<GameUtils> {
	protected Dictionary<string, ED_Void> mEvents = new Dictionary<string, ED_Void>();

	#region Named events
	public void addEvent(string name, ED_Void call) {
		ED_Void old;
		mEvents.TryGetValue(name, out old);
		mEvents[name] = old + call;
	}

	public void invokEvent(string name) {
		ED_Void call;
		if (mEvents.TryGetValue(name, out call) && call != null) {
			call();
		}
	}
	#endregion

	#region Checks and randoms
	/// <summary>
	/// Logs the message when the condition fails and returns the condition. breakOnFail asked the
	/// editor to pause, which has no counterpart here.
	/// </summary>
	public static bool ASSERT(bool condition, string message, bool breakOnFail = false) {
		if (!condition) {
			Debug.LogError("ASSERT: " + message);
		}
		return condition;
	}

	public static bool floatEquals(float a, float b) {
		return Mathf.Abs(a - b) < 0.01f;
	}

	/// <summary>
	/// min inclusive, max exclusive.
	/// </summary>
	public static int RandomInt(int min, int max) {
		return UnityEngine.Random.Range(min, max);
	}

	/// <summary>
	/// Heads or tails.
	/// </summary>
	public static bool Hit() {
		return UnityEngine.Random.Range(0, 2) == 0;
	}

	/// <summary>
	/// A random element whose index is not in used yet; the index is added to used. Once every
	/// index has been used the set starts over.
	/// </summary>
	public static T RandomListNotRepeat<T>(List<T> list, HashSet<int> used) {
		if (list == null || list.Count == 0) {
			return default(T);
		}
		if (used.Count >= list.Count) {
			used.Clear();
		}
		List<int> free = new List<int>();
		for (int i = 0; i < list.Count; i++) {
			if (!used.Contains(i)) {
				free.Add(i);
			}
		}
		int index = free[UnityEngine.Random.Range(0, free.Count)];
		used.Add(index);
		return list[index];
	}

	/// <summary>
	/// Casts a ray from the camera through the touch (mouse) position and reports the hit on the
	/// collider named name.
	/// </summary>
	public static bool raycastHit(string name, bool useUICamera, out RaycastHit hit) {
		hit = new RaycastHit();
		Camera cam = useUICamera ? UICamera.mainCamera : Camera.main;
		if (cam == null) {
			return false;
		}
		Ray ray = cam.ScreenPointToRay(Input.mousePosition);
		foreach (RaycastHit h in Physics.RaycastAll(ray)) {
			if (h.collider != null && h.collider.name == name) {
				hit = h;
				return true;
			}
		}
		return false;
	}
	#endregion

	#region Transforms and widgets
	/// <summary>
	/// Puts target where source is (world position and rotation) with source's scale.
	/// </summary>
	public static void CopyTransform(GameObject target, GameObject source) {
		target.transform.position = source.transform.position;
		target.transform.rotation = source.transform.rotation;
		target.transform.localScale = source.transform.localScale;
	}

	/// <summary>
	/// Moves the widget under go, keeping where it is on screen.
	/// </summary>
	public static void ChangeWidget(GameObject go, UIWidget widget) {
		widget.transform.SetParent(go.transform, true);
		widget.gameObject.layer = go.layer;
	}

	/// <summary>
	/// A new sprite under parent that looks like sprite (atlas, sprite, size, depth, colour, fill).
	/// withCollider gives it a box collider fitted to it; keepPlace puts it where sprite is on
	/// screen, else at parent's origin.
	/// </summary>
	public static UISprite CloneSprite(UISprite sprite, GameObject parent, bool withCollider, bool keepPlace) {
		GameObject go = new GameObject(sprite.name);
		go.layer = parent.layer;
		go.transform.parent = parent.transform;
		if (keepPlace) {
			go.transform.position = sprite.transform.position;
			go.transform.rotation = sprite.transform.rotation;
			go.transform.localScale = sprite.transform.localScale;
		} else {
			go.transform.localPosition = Vector3.zero;
			go.transform.localRotation = Quaternion.identity;
			go.transform.localScale = Vector3.one;
		}
		UISprite clone = go.AddComponent<UISprite>();
		clone.atlas = sprite.atlas;
		clone.spriteName = sprite.spriteName;
		clone.width = sprite.width;
		clone.height = sprite.height;
		clone.depth = sprite.depth;
		clone.color = sprite.color;
		clone.type = sprite.type;
		clone.fillDirection = sprite.fillDirection;
		clone.fillAmount = sprite.fillAmount;
		clone.invert = sprite.invert;
		if (withCollider) {
			NGUITools.UpdateWidgetCollider(go.AddComponent<BoxCollider>(), true);
		}
		return clone;
	}
	#endregion

	#region Files under Application.persistentDataPath
	protected static string PersistentPng(string name) {
		return Path.Combine(Application.persistentDataPath, name + ".png");
	}

	/// <summary>
	/// Writes tex as name.png under Application.persistentDataPath.
	/// </summary>
	public static bool SaveTextureToPersistent(Texture2D tex, string name) {
		if (tex == null) {
			return false;
		}
		try {
			File.WriteAllBytes(PersistentPng(name), tex.EncodeToPNG());
			return true;
		} catch (Exception e) {
			Debug.LogError("SaveTextureToPersistent " + name + ": " + e.Message);
			return false;
		}
	}

	public static void RemoveTextureToPersistent(string name) {
		string path = PersistentPng(name);
		if (File.Exists(path)) {
			File.Delete(path);
		}
	}

	/// <summary>
	/// The texture saved as name.png under Application.persistentDataPath; null when there is none.
	/// </summary>
	public static Texture2D GetTextureFrom(string name) {
		return GetTexture(PersistentPng(name));
	}

	/// <summary>
	/// The PNG file at path as a texture; null when there is none.
	/// </summary>
	public static Texture2D GetTexture(string path) {
		if (!File.Exists(path)) {
			return null;
		}
		Texture2D tex = new Texture2D(2, 2);
		if (!tex.LoadImage(File.ReadAllBytes(path))) {
			return null;
		}
		tex.name = Path.GetFileNameWithoutExtension(path);
		return tex;
	}

	/// <summary>
	/// A relative path is taken under Application.persistentDataPath; ".xml" is added when it has
	/// no extension.
	/// </summary>
	protected static string XmlPath(string filePath) {
		string path = Path.IsPathRooted(filePath) ? filePath : Path.Combine(Application.persistentDataPath, filePath);
		if (Path.GetExtension(path) == string.Empty) {
			path += ".xml";
		}
		return path;
	}

	public static void SaveToXml(string filePath, object obj) {
		string path = XmlPath(filePath);
		Directory.CreateDirectory(Path.GetDirectoryName(path));
		XmlSerializer serializer = new XmlSerializer(obj.GetType());
		using (FileStream stream = new FileStream(path, FileMode.Create)) {
			serializer.Serialize(stream, obj);
		}
	}

	/// <summary>
	/// The object saved by SaveToXml; null when the file is missing or unreadable.
	/// </summary>
	public static object LoadFromXml(string filePath, Type type) {
		string path = XmlPath(filePath);
		if (!File.Exists(path)) {
			return null;
		}
		try {
			XmlSerializer serializer = new XmlSerializer(type);
			using (FileStream stream = new FileStream(path, FileMode.Open)) {
				return serializer.Deserialize(stream);
			}
		} catch (Exception e) {
			Debug.LogError("LoadFromXml " + path + ": " + e.Message);
			return null;
		}
	}
	#endregion
}
