// Stand-in for the Mobile Movie Texture plugin (MMT.MobileMovieTexture): once played, the movie runs for `length` seconds, then raises onFinished (no picture).
using UnityEngine;

namespace MMT {
	public class MobileMovieTexture : MonoBehaviour {
		public delegate void OnFinished(MobileMovieTexture sender);

		public event OnFinished onFinished;

		// The movie's length in seconds; the scene builder may set it.
		public float length = 5f;

		public bool isPlaying { get; private set; }
		public float playPosition { get; private set; }

		public void Play() {
			isPlaying = true;
			playPosition = 0f;
		}

		void Update() {
			if (!isPlaying) return;
			playPosition += Time.deltaTime;
			if (playPosition < length) return;
			isPlaying = false;
			if (onFinished != null) onFinished(this);
		}
	}
}
