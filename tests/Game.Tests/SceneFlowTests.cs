/*
 * Drives the title CG and scene changes through the test runner and checks the state they leave:
 * the Skip sprite's alpha, the loaded level, the LoadingScene overlay and its IsLoading flag. Most
 * tests end in AssertInMainWithTheOverlayGone, which counts a scene change as finished only once
 * Main is loaded and no LoadingScene object is left. The sound test registers its own templates in
 * SoundTemplate.Dic through Sound, and Dispose removes those keys after each test so they do not
 * reach the next one.
 */
using System.Linq;
using Player;
using UnityEngine;
using Xunit;

namespace Game.Tests {

	// The start and the scene flow: the title CG, its Skip, the loading overlay between scenes, and the sound
	// effects' mutex rule that the scenes play through.
	public class SceneFlowTests : GameTest {

		public override void Dispose() {
			SoundTemplate.Dic().Remove("Test:Music");
			SoundTemplate.Dic().Remove("Test:Voice");
			SoundTemplate.Dic().Remove("Test:Tip");
			base.Dispose();
		}

		static float SkipAlpha() { return GameObject.Find("Skip").GetComponent<UISprite>().alpha; }

		static void AssertInMainWithTheOverlayGone() {
			Assert.Equal("Main", Application.loadedLevelName);
			Assert.NotNull(GameObject.Find("UI Root/PopupMenu/but_menu_open"));
			Assert.Empty(Object.FindObjectsOfType<LoadingScene>());
			Assert.False(LoadingScene.IsLoading);
		}

		[Fact]
		public void ATapOnTheCoverTogglesSkipAndSkipGoesToMainThroughTheLoading() {
			Run("load TitleCg", "wait 0.5");
			Assert.Equal(0f, SkipAlpha());
			Run("tap EventCover", "wait 0.2");
			Assert.Equal(1f, SkipAlpha());
			Run("tap EventCover", "wait 0.2");
			Assert.Equal(0f, SkipAlpha());
			Run("tap EventCover", "wait 0.2", "tap Skip");

			// Right after the tap the load has begun but not finished: exactly one overlay exists
			// and the cover is already gone.
			Assert.True(LoadingScene.IsLoading);
			Assert.Single(Object.FindObjectsOfType<LoadingScene>());
			Assert.Null(GameObject.Find("EventCover"));
			Run("wait 2");
			AssertInMainWithTheOverlayGone();
			Assert.Equal(1, PlayerPrefs.GetInt("CG_Showed", 0));
		}

		[Fact]
		public void TheEndOfTheMovieGoesToMainByItself() {
			Run("load TitleCg");
			// Shortening the movie to 1 s lets its end come within the test; the level stays
			// TitleCg for that second and changes only in the 2 s after.
			GameObject.Find("MovieTexture").GetComponent<MMT.MobileMovieTexture>().length = 1f;
			Run("wait 1");
			Assert.Equal("TitleCg", Application.loadedLevelName);
			Run("wait 2");
			AssertInMainWithTheOverlayGone();
		}

		[Fact]
		public void AGotoSceneWhileALoadRunsIsIgnoredAndTheNextOneAfterItGoes() {
			Run("load Main", "wait 0.2");
			// This call starts a load to TitleCg; the next one, 0.3 s in, is dropped while that
			// load runs.
			LoadingScene.GotoScene("TitleCg");
			Wait(0.3f);
			LoadingScene.GotoScene("LoadingBlankScene");
			Wait(0.9f);
			// Still loading while the overlay fades out: the target is in, the overlay is still there.
			Assert.Equal("TitleCg", Application.loadedLevelName);
			Assert.True(LoadingScene.IsLoading);
			// Even with the target already in, a call while the overlay fades is dropped: no
			// second overlay appears and TitleCg stays.
			LoadingScene.GotoScene("LoadingBlankScene");
			Assert.Single(Object.FindObjectsOfType<LoadingScene>());
			Wait(0.6f);
			Assert.Equal("TitleCg", Application.loadedLevelName);
			Assert.Empty(Object.FindObjectsOfType<LoadingScene>());
			Assert.False(LoadingScene.IsLoading);

			LoadingScene.GotoScene("Main");
			Wait(2f);
			AssertInMainWithTheOverlayGone();
		}

		static int Interstitials() { return WJUtils.Calls.Count(c => c.StartsWith("ShowChartBoost(")); }

		[Fact]
		public void TheLoadingShowsAnInterstitialOnEveryThirdLevelAndCountsAgain() {
			Run("load Main");
			WJUtils.Calls.Clear();
			// Level 2 shows no interstitial and keeps its value; level 3 shows one and resets the
			// level to 0, from which the count starts again.
			GameProgressData.GameLevel = 2;
			LoadingScene.GotoScene("Main", "LoadingScene", 0.05f);
			Wait(0.6f);
			AssertInMainWithTheOverlayGone();
			Assert.Equal(0, Interstitials());
			Assert.Equal(2, GameProgressData.GameLevel);

			GameProgressData.GameLevel = 3;
			LoadingScene.GotoScene("Main", "LoadingScene", 0.05f);
			Wait(0.6f);
			AssertInMainWithTheOverlayGone();
			Assert.Equal(1, Interstitials());
			Assert.Equal(0, GameProgressData.GameLevel);

			// Level 0, where the count starts again, shows none.
			LoadingScene.GotoScene("Main", "LoadingScene", 0.05f);
			Wait(0.6f);
			AssertInMainWithTheOverlayGone();
			Assert.Equal(1, Interstitials());
		}

		static SoundTemplate Sound(string key, string mutex, string mutexAndStop, bool loop) {
			// Assigning by key replaces any earlier entry under that key.
			var tem = new SoundTemplate { key = key, MutexSoundID = mutex, MutexAndStopSoundID = mutexAndStop, Name = key.Replace(':', '_'), Delay = 0f, IsLoop = loop, Volume = 1f };
			SoundTemplate.Dic()[key] = tem;
			return tem;
		}

		static bool Playing(string key) {
			// Finds the sound by a GameObject named after its key; no such object counts as not
			// playing.
			GameObject go = GameObject.Find(key);
			return go != null && go.GetComponent<AudioSource>().isPlaying;
		}

		[Fact]
		public void ASoundStopsTheSoundItsMutexAndStopNamesAndIsHeldBackByTheOneItsMutexNames() {
			Sound("Test:Music", "", "", true);
			Sound("Test:Voice", "", "Test:Music", false);
			Sound("Test:Tip", "Test:Voice", "", false);

			Common.PlaySoundEffect("Test:Music");
			Wait(0.1f);
			Assert.True(Playing("Test:Music"));
			Common.PlaySoundEffect("Test:Voice");
			// Voice names Music as its MutexAndStop sound, so starting Voice stops Music at once.
			Assert.False(Playing("Test:Music"));
			Assert.True(Playing("Test:Voice"));

			// While the voice plays the tip is not played; once it has ended (clips last 1 s) it is.
			Common.PlaySoundEffect("Test:Tip");
			Assert.False(Playing("Test:Tip"));
			// Waiting 1.1 s lets the 1 s voice clip end, which lifts the hold that Tip's mutex put
			// on it.
			Wait(1.1f);
			Assert.False(Playing("Test:Voice"));
			Common.PlaySoundEffect("Test:Tip");
			Assert.True(Playing("Test:Tip"));
		}
	}
}
