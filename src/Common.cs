using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The game's shared helpers: sound effects by SoundTemplate key, particles, banner ads and the
/// purchase queries (answered by the billing framework, WJUtils).
/// </summary>
public static class Common {
	public enum AdsPosition {
		Top,
		Bottom
	}

	#region Purchases
	// A product counts as bought when it or the whole pack ("GetAll") is; the ids are StoreTemplate's.
	private static bool IsBought(string storeType) {
		return WJUtils.IsInAppPurchased(StoreTemplate.Tem(storeType).IapId, StoreTemplate.Tem("GetAll").IapId);
	}

	/// <summary>
	/// The whole pack ("GetAll") is bought.
	/// </summary>
	public static bool IsInAppPurchased() {
		return IsBought("GetAll");
	}

	public static bool IsSpaPurchased() {
		return IsBought("Spa");
	}

	public static bool IsDatePurchased() {
		return IsBought("Date");
	}

	public static bool IsW_DressPurchased() {
		return IsBought("W_Dress");
	}

	public static bool IsW_MakeUpPurchased() {
		return IsBought("W_MakeUp");
	}

	public static bool IsM_DressPurchased() {
		return IsBought("M_Dress");
	}

	/// <summary>
	/// The platform store's price text; the billing stand-in has no price list, so every product
	/// shows the same one.
	/// </summary>
	public static string GetProductPriceByIapId(string iapId) {
		return "$1.99";
	}

	/// <summary>
	/// The reward-video get-free offer is on (the videos themselves come from WJUtils).
	/// </summary>
	public static bool IsEnableVideoGetFree() {
		return true;
	}
	#endregion

	#region Ads
	private static AdsPosition sLastAdsPos = AdsPosition.Bottom;

	public static void ShowAds(AdsPosition pos) {
		sLastAdsPos = pos;
		WJUtils.ShowAds(pos == AdsPosition.Top);
	}

	public static void ShowAdsLastPos() {
		ShowAds(sLastAdsPos);
	}

	public static bool IsAdsReallyVisible() {
		return WJUtils.IsAdsVisible();
	}

	/// <summary>
	/// The banner's size in screen pixels.
	/// </summary>
	public static Vector2 GetAdsRealSize() {
		return new Vector2(320f, 50f);
	}

	/// <summary>
	/// One step of moving the named anchors under "UI Root" clear of the banner: their pixel
	/// offset goes a third of the way toward the banner height (upward for a bottom banner,
	/// downward for a top one), or back toward 0 while no banner shows; within a pixel it snaps.
	/// </summary>
	public static void SetUIAnchorOffsetByAds(string[] anchorNames) {
		float target = IsAdsReallyVisible() ? GetAdsRealSize().y : 0f;
		if (sLastAdsPos == AdsPosition.Top) {
			target = -target;
		}
		foreach (string anchorName in anchorNames) {
			GameObject go = GameObject.Find("UI Root/" + anchorName);
			UIAnchor anchor = go != null ? go.GetComponent<UIAnchor>() : null;
			if (anchor == null) {
				continue;
			}
			Vector2 offset = anchor.pixelOffset;
			offset.y = Mathf.Lerp(offset.y, target, 1f / 3f);
			if (Mathf.Abs(offset.y - target) < 1f) {
				offset.y = target;
			}
			anchor.pixelOffset = offset;
		}
	}

	public static void ShowChartBoost(bool a, bool b = false, WJUtils.ChartboostLocation location = WJUtils.ChartboostLocation.Default) {
		WJUtils.ShowChartBoost(a, b, location);
	}
	#endregion

	#region Sound effects
	// One AudioSource per sound key, on a hidden object kept across scenes. The int id of a key is
	// its place in sSoundKeys.
	private static GameObject sSoundRoot;
	private static Dictionary<string, AudioSource> sSounds = new Dictionary<string, AudioSource>();
	private static List<string> sSoundKeys = new List<string>();

	private static AudioSource GetSoundSource(string key, bool create) {
		if (sSoundRoot == null) {
			sSounds.Clear();
			sSoundKeys.Clear();
			if (!create) {
				return null;
			}
			sSoundRoot = new GameObject("Common_SoundEffects");
			sSoundRoot.hideFlags = HideFlags.HideInHierarchy;
			Object.DontDestroyOnLoad(sSoundRoot);
		}
		AudioSource source;
		if (sSounds.TryGetValue(key, out source) && source != null) {
			return source;
		}
		if (!create) {
			return null;
		}
		GameObject go = new GameObject(key);
		go.transform.parent = sSoundRoot.transform;
		source = go.AddComponent<AudioSource>();
		sSounds[key] = source;
		if (!sSoundKeys.Contains(key)) {
			sSoundKeys.Add(key);
		}
		return source;
	}

	// A sound waiting out its Delay is a running scheduleOnce on its source's object.
	private static bool IsDelayed(AudioSource source) {
		foreach (Schedule s in source.GetComponents<Schedule>()) {
			if (s.Run) {
				return true;
			}
		}
		return false;
	}

	private static void CancelDelayed(AudioSource source) {
		foreach (Schedule s in source.GetComponents<Schedule>()) {
			s.Run = false;
		}
	}

	/// <summary>
	/// Plays the SoundTemplate entry key: nothing while its MutexSoundID sound plays; its
	/// MutexAndStopSoundID sound is stopped first. One of the clips its Name lists (':'-separated,
	/// from Resources "Audio/"), after Delay seconds, looped if IsLoop, at Volume. Playing a key
	/// again restarts it.
	/// </summary>
	public static void PlaySoundEffect(string key) {
		SoundTemplate tem = SoundTemplate.Tem(key);
		if (tem == null) {
			Debug.LogWarning("PlaySoundEffect: no sound " + key);
			return;
		}
		if (!string.IsNullOrEmpty(tem.MutexSoundID) && IsPlaySoundEffect(tem.MutexSoundID)) {
			return;
		}
		if (!string.IsNullOrEmpty(tem.MutexAndStopSoundID) && IsPlaySoundEffect(tem.MutexAndStopSoundID)) {
			StopSoundEffect(tem.MutexAndStopSoundID);
		}

		AudioSource source = GetSoundSource(key, true);
		CancelDelayed(source);
		source.Stop();
		string[] clips = tem.Name.Split(':');
		source.clip = Resources.Load<AudioClip>("Audio/" + clips[Random.Range(0, clips.Length)]);
		source.loop = tem.IsLoop;
		source.volume = tem.Volume;
		if (tem.Delay > 0) {
			Schedule.scheduleOnce(source.gameObject, delegate(float time) {
				source.Play();
			}, tem.Delay);
		} else {
			source.Play();
		}
	}

	/// <summary>
	/// The key's sound is playing or waiting out its delay.
	/// </summary>
	public static bool IsPlaySoundEffect(string key) {
		AudioSource source = GetSoundSource(key, false);
		return source != null && (source.isPlaying || IsDelayed(source));
	}

	public static void StopSoundEffect(string key) {
		AudioSource source = GetSoundSource(key, false);
		if (source != null) {
			CancelDelayed(source);
			source.Stop();
		}
	}

	public static void StopSoundEffect(int soundId) {
		if (soundId >= 0 && soundId < sSoundKeys.Count) {
			StopSoundEffect(sSoundKeys[soundId]);
		}
	}
	#endregion

	#region Particles
	/// <summary>
	/// Instantiates the particle prefab at Resources path under parent and plays it. With a
	/// lifeTime above 0 it stops emitting after lifeTime seconds, or, with autoDestroy, is
	/// destroyed then; otherwise it plays on.
	/// </summary>
	public static ParticleSystem ShowParticles(string path, GameObject parent, float lifeTime = -1, bool autoDestroy = false) {
		ParticleSystem prefab = Resources.Load<ParticleSystem>(path);
		GameObject go = WJUtils.AddChild(parent, prefab.gameObject, true);
		ParticleSystem particle = go.GetComponent<ParticleSystem>();
		particle.Play(true);
		if (lifeTime > 0) {
			if (autoDestroy) {
				Object.Destroy(go, lifeTime);
			} else {
				Schedule.scheduleOnce(go, delegate(float time) {
					particle.Stop(true);
				}, lifeTime);
			}
		}
		return particle;
	}
	#endregion
}
