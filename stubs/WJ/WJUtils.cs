// Stand-in for the studio framework's WJUtils: finds and makes objects, parses, randoms, screenshots as PNG files; ads, reward videos, analytics, sharing and billing only record the call (billing answers unpaid).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;

public static class WJUtils {
	public enum ChartboostLocation { Default }

	public delegate void RewardVideoCallbackDelegate(string getFreeLockKey, int rewarded);

	// Never raised: reward videos are never ready, so none is ever watched.
#pragma warning disable 0067
	public static event RewardVideoCallbackDelegate OnGetFreeRewardVideoClose;
#pragma warning restore 0067

	// Set by the game before OpenHuaWeiGiftCode; the stand-in never redeems a code, so it is never called.
	public static System.Action OnHuaWeiGiftCodeSuccessed;

	// Every call to an outside service (ads, analytics, share, mail, store, ...), e.g. "InAppPurchase(0x232a, com.x.getall)".
	public static List<string> Calls = new List<string>();

	internal static Texture2D sLastScreenshot;
	static bool sAdsVisible;
	static readonly Dictionary<string, float> sLastClick = new Dictionary<string, float>();
	static int sClickRun;

	static void Record(string call) {
		Calls.Add(call);
		Debug.Log("[WJUtils] " + call);
	}

	#region Objects
	// Depth-first search of root's descendants (inactive ones too) for the first object with that name.
	public static GameObject FindGameObjectByName(this GameObject root, string name) {
		if (root == null) return null;
		foreach (Transform child in root.transform) {
			if (child.name == name) return child.gameObject;
			GameObject found = FindGameObjectByName(child.gameObject, name);
			if (found != null) return found;
		}
		return null;
	}

	public static GameObject FindGameObjectByNameInAllChildren(this GameObject root, string name) {
		return FindGameObjectByName(root, name);
	}

	public static T FindComponent<T>(GameObject root, string name) where T : Component {
		GameObject go = FindGameObjectByName(root, name);
		return go != null ? go.GetComponent<T>() : null;
	}

	// Instantiates the Resources prefab under parent, keeping the prefab's local transform; changeLayer gives it the parent's layer.
	public static GameObject InstantiatePrefab(string path, GameObject parent, bool changeLayer = true) {
		return AddChild(parent, Resources.Load(path) as GameObject, changeLayer);
	}

	public static GameObject AddChild(GameObject parent, GameObject prefab, bool changeLayer) {
		if (prefab == null) return null;
		GameObject go = UnityEngine.Object.Instantiate(prefab) as GameObject;
		if (parent != null) {
			Transform t = go.transform;
			Vector3 pos = t.localPosition, scale = t.localScale;
			Quaternion rot = t.localRotation;
			t.parent = parent.transform;
			t.localPosition = pos;
			t.localRotation = rot;
			t.localScale = scale;
			if (changeLayer) go.layer = parent.layer;
		}
		return go;
	}
	#endregion

	#region Plain helpers
	// "(x, y, z)" (parentheses optional) to a Vector3.
	public static Vector3 ParseVector3String(string s) {
		string[] p = s.Trim().TrimStart('(').TrimEnd(')').Split(',');
		return new Vector3(float.Parse(p[0], CultureInfo.InvariantCulture), float.Parse(p[1], CultureInfo.InvariantCulture), float.Parse(p[2], CultureInfo.InvariantCulture));
	}

	public static int RandomInt(int max) { return UnityEngine.Random.Range(0, max); }

	public static bool CanClick(float interval) { return CanClick(string.Empty, interval); }

	// False while less than interval seconds (real time) have passed since the last accepted click of the key (clicks
	// from before the engine was started afresh do not count).
	public static bool CanClick(string key, float interval) {
		if (sClickRun != Time.s_Runs) {
			sLastClick.Clear();
			sClickRun = Time.s_Runs;
		}
		float now = Time.realtimeSinceStartup, last;
		if (sLastClick.TryGetValue(key, out last) && now - last < interval) return false;
		sLastClick[key] = now;
		return true;
	}

	// NGUI units (under "UI Root") to screen pixels, through the UI camera.
	public static float Ngui2Pixel(float nguiValue) {
		GameObject root = GameObject.Find("UI Root");
		Camera cam = UICamera.mainCamera;
		if (root == null || cam == null) return nguiValue;
		Vector3 a = cam.WorldToScreenPoint(root.transform.TransformPoint(Vector3.zero));
		Vector3 b = cam.WorldToScreenPoint(root.transform.TransformPoint(new Vector3(0f, nguiValue, 0f)));
		return b.y - a.y;
	}

	public static string GetThisAppVerName() { return "1.0"; }
	#endregion

	#region Screenshots
	// A screen-sized texture (blank: nothing is rendered); it becomes the last screenshot.
	public static Texture2D CaptureScreen(Camera camera) {
		sLastScreenshot = new Texture2D(Math.Max(1, Screen.width), Math.Max(1, Screen.height));
		return sLastScreenshot;
	}

	public static Texture2D CaptureScreen(bool isTransparent, int cullingMask) { return CaptureScreen(Camera.main); }

	public static Texture2D CaptureScreenWithWaterMark3D(string watermark, bool isTransparent) { return CaptureScreen(Camera.main); }

	// The capture taken again with the template over it: a new texture, named after the template (nothing is rendered).
	public static void AppendWatermarkTemplate(GameObject watermark, System.Action<Texture2D> callback) {
		Texture2D tex = CaptureScreen(Camera.main);
		tex.name = watermark.name;
		if (callback != null) callback(tex);
	}

	public static void ReleaseLastScreenshot() { sLastScreenshot = null; }

	// Writes the last screenshot as a PNG in Application.persistentDataPath and returns its path ("" when there is none).
	public static string SaveLastScreenshot(bool toAlbum) {
		return WritePng(Application.persistentDataPath, "LastScreenshot.png");
	}

	// The desktop's "album": a numbered PNG in a folder of that name under Application.persistentDataPath.
	public static void SaveLastScreenshotToSystemAlbum(string album) {
		string dir = Path.Combine(Application.persistentDataPath, album);
		Directory.CreateDirectory(dir);
		Record("SaveLastScreenshotToSystemAlbum(" + album + ") -> " + WritePng(dir, "Photo" + Directory.GetFiles(dir).Length + ".png"));
	}

	static string WritePng(string dir, string file) {
		if (sLastScreenshot == null) return string.Empty;
		Directory.CreateDirectory(dir);
		string path = Path.Combine(dir, file);
		File.WriteAllBytes(path, sLastScreenshot.EncodeToPNG());
		return path;
	}
	#endregion

	#region Ads, analytics, sharing (record only)
	public static bool IsAdsVisible() { return sAdsVisible; }

	public static void ShowAds(bool top = false) {
		Record("ShowAds(" + top + ")");
		sAdsVisible = !IsAdsRemoved();
	}

	public static void HideAds() {
		Record("HideAds()");
		sAdsVisible = false;
	}

	public static void RemoveAds() {
		Record("RemoveAds()");
		sAdsVisible = false;
	}

	public static bool IsAdsRemoved() { return PlayerPrefs.GetInt("WJ_AdsRemoved", 0) == 1; }

	public static void SetAdsRemoved(bool removed) {
		PlayerPrefs.SetInt("WJ_AdsRemoved", removed ? 1 : 0);
		PlayerPrefs.Save();
	}

	public static void ShowChartBoost(bool a, bool b = false, ChartboostLocation location = ChartboostLocation.Default) {
		Record("ShowChartBoost(" + a + ", " + b + ", " + location + ")");
	}

	public static bool IsGetFreeRewardVideoReady(bool b) { return false; }

	public static void PlayGetFreeRewardVideo(string key, bool b = false) { Record("PlayGetFreeRewardVideo(" + key + ", " + b + ")"); }

	// Set by the game after a watched video; kept in PlayerPrefs.
	public static bool IsGetFreeUnlocked(string key) { return PlayerPrefs.GetInt("WJ_GetFreeUnlocked_" + key, 0) == 1; }

	public static void SetGetFreeUnlocked(string key, bool unlocked) {
		PlayerPrefs.SetInt("WJ_GetFreeUnlocked_" + key, unlocked ? 1 : 0);
		PlayerPrefs.Save();
	}

	public static void UmengEvent(string eventId) { Record("UmengEvent(" + eventId + ")"); }
	public static void CallAction_Void(int action, string param) { Record("CallAction_Void(" + action + ", " + param + ")"); }
	public static void SharePhoto(string path, string text, string appId) { Record("SharePhoto(" + path + ", " + text + ", " + appId + ")"); }
	public static void SendEMail(string content) { Record("SendEMail(" + content + ")"); }
	public static void OpenURL(string url) { Record("OpenURL(" + url + ")"); }
	public static void PromptForRating(string title, string message, string url, bool b) { Record("PromptForRating(" + url + ")"); }
	public static bool IsMoreGameEnabled() { return true; }
	public static void ShowMoreGameDialog(string a, string b) { Record("ShowMoreGameDialog(" + a + ", " + b + ")"); }
	public static void GameCenterShowLeaderBoard() { Record("GameCenterShowLeaderBoard()"); }
	public static void OpenHuaWeiGiftCode() { Record("OpenHuaWeiGiftCode()"); }
	#endregion

	#region Billing (answers unpaid)
	// callbackValue "F": the purchase failed / nothing was restored (a restore that restored something would answer "R").
	public static void InAppPurchase(int tag, string iapId, System.Action<int, string> callback) {
		Record("InAppPurchase(" + tag + ", " + iapId + ")");
		if (callback != null) callback(tag, "F");
	}

	public static void InAppRestore(int tag, System.Action<int, string> callback) {
		Record("InAppRestore(" + tag + ")");
		if (callback != null) callback(tag, "F");
	}

	// The purchased set lives in PlayerPrefs; only SetInAppPurchased writes it (no purchase or restore ever does).
	public static bool IsInAppPurchased(string iapId, string iapIdUnlockAll) {
		return PlayerPrefs.GetInt("WJ_IAP_" + iapId, 0) == 1 || PlayerPrefs.GetInt("WJ_IAP_" + iapIdUnlockAll, 0) == 1;
	}

	public static void SetInAppPurchased(string iapId, bool purchased) {
		PlayerPrefs.SetInt("WJ_IAP_" + iapId, purchased ? 1 : 0);
		PlayerPrefs.Save();
	}
	#endregion
}
