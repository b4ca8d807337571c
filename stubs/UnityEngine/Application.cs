// Stand-in for the Unity engine (UnityEngine.Application): paths and scene loading through the player's scene builders.
using System;
using System.IO;

namespace UnityEngine {

	public enum RuntimePlatform { OSXPlayer, WindowsPlayer, IPhonePlayer, Android, LinuxPlayer }

	public sealed class Application {
		public static string persistentDataPath {
			get {
				string dir = Environment.GetEnvironmentVariable("GAME_DATA_DIR");
				if (string.IsNullOrEmpty(dir)) dir = Path.Combine(AppContext.BaseDirectory, "data");
				Directory.CreateDirectory(dir);
				return Path.GetFullPath(dir);
			}
		}
		public static string streamingAssetsPath {
			get {
				string dir = Environment.GetEnvironmentVariable("GAME_STREAMING_ASSETS");
				if (string.IsNullOrEmpty(dir)) dir = Path.Combine(AppContext.BaseDirectory, "StreamingAssets");
				return Path.GetFullPath(dir);
			}
		}
		public static int targetFrameRate { get; set; } = 60;
		public static string loadedLevelName { get; internal set; } = "";

		public static void LoadLevelAdditive(string name) { EngineLoop.RequestLoad(name, true, null); }
		public static AsyncOperation LoadLevelAsync(string levelName) {
			var op = new AsyncOperation();
			EngineLoop.RequestLoad(levelName, false, op);
			return op;
		}
		/// <summary>
		/// This only saves PlayerPrefs and the program keeps running, unlike Unity, which closes
		/// the player.
		/// </summary>
		public static void Quit() { PlayerPrefs.Save(); }
	}
}
