using System;
using System.IO;
using Player;
using UnityEngine;
using Xunit;

// Tests share the engine's static state: they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests {

	// Each test starts the engine afresh with its own data folder (PlayerPrefs and saved files).
	public abstract class GameTest : IDisposable {
		protected readonly string DataDir;

		protected GameTest() {
			DataDir = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(DataDir);
			Environment.SetEnvironmentVariable("GAME_DATA_DIR", DataDir);
			GamePlayer.Setup();
		}

		protected static void Wait(float seconds) { EngineLoop.Run(seconds); }

		protected static string Run(params string[] commands) {
			var o = new StringWriter();
			foreach (string c in commands) GamePlayer.Execute(c, o);
			return o.ToString();
		}

		// The game's statics go back to their start values: a test may end mid-load (a scene's GotoScene) or in a scene
		// that counts levels, entries or the dance to replay, and the next one starts afresh.
		public virtual void Dispose() {
			EngineLoop.Reset();
			LoadingScene.IsLoading = false;
			GameProgressData.CurrentVideoIndex = -1;
			GameProgressData.GameLevel = 0;
			GameProgressData.SceneIndex = 10;
			PMiniGame.sGameEnterTimes = 0;
			WJUtils.Calls.Clear();
			try { Directory.Delete(DataDir, true); } catch (IOException) { }
		}
	}
}
