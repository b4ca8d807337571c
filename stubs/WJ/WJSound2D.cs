// Stand-in for the studio framework's WJSound2D: background music and one-shot effects through the engine's AudioSource, on a hidden object kept across scenes.
using UnityEngine;

public static class WJSound2D {
	static GameObject sRoot;
	static AudioSource sMusic, sEffects;
	static string sMusicPath;

	static void Init() {
		if (sRoot != null) return;
		sRoot = new GameObject("WJSound2D");
		sRoot.hideFlags = HideFlags.HideInHierarchy;
		Object.DontDestroyOnLoad(sRoot);
		sMusic = sRoot.AddComponent<AudioSource>();
		sMusic.loop = true;
		sEffects = sRoot.AddComponent<AudioSource>();
		sMusicPath = null;
	}

	// The same music already playing goes on; another one replaces it.
	public static void PlayBackgroundMusic(string path, float volume = 1f) {
		Init();
		sMusic.volume = volume;
		if (path == sMusicPath && sMusic.isPlaying) return;
		sMusicPath = path;
		sMusic.clip = Resources.Load<AudioClip>(path);
		sMusic.Play();
	}

	public static void PlayEffectOneShot(string path, float volume = 1f) {
		Init();
		sEffects.PlayOneShot(Resources.Load<AudioClip>(path), volume);
	}

	public static void StopAllEffect() {
		if (sRoot != null) sEffects.Stop();
	}
}
