using System.Collections.Generic;
using UnityEngine;
using Xunit;

namespace Game.Tests {

	// The home scene (MainScene): the reward hearts of the mini-games collected on coming home and spent on the dance
	// scene, a saved dance's slot that replays it, Escape and the menu's camera, and the cloud in its sky.
	public class MainTests : GameTest {

		static int CollectHeart() { return Singleton<GameProgressData>.Instance.GetCollectHeart(); }

		// From Main: the prince's bath to its full bar (one reward heart), then Escape home.
		static void Bath() {
			Run("tap P005", "wait 3", "drag Perfume Art/Prince/prince", "wait 6");
			foreach (string item in new[] { "Bubble01", "Bubble02", "Bubble03", "Bubble04", "Bubble05", "Bubble06" })
				if (GameObject.Find(item) != null) Run("drag Razor " + item, "wait 0.3");
			foreach (string item in new[] { "WaterDrop01", "WaterDrop02", "WaterDrop03" }) Run("drag HairDry " + item, "wait 0.5");
			Run("wait 3");
			Assert.Equal(1, Singleton<GameProgressData>.Instance.GetRewardHeart());
			Run("key escape", "wait 3");
			Assert.Equal("Main", Application.loadedLevelName);
			Assert.Equal(0, Singleton<GameProgressData>.Instance.GetRewardHeart());
		}

		static Animator Princess() { return GameObject.Find("Art/Princess/1001").GetComponent<Animator>(); }

		// The moves the princess dances until the routine is done (each positive "Dance" value once as it starts).
		static List<int> DancedMoves(System.Func<bool> done) {
			var moves = new List<int>();
			for (int frames = 0; frames < 1200 && !done(); frames++) {
				EngineLoop.Step();
				int d = Princess().GetInteger("Dance");
				if (d > 0 && (moves.Count == 0 || moves[moves.Count - 1] != d)) moves.Add(d);
			}
			return moves;
		}

		[Fact]
		public void HeartsEarnedByPlayingPayForTheDanceWhoseSavedSlotReplaysIt() {
			Run("load Main", "wait 1");
			Assert.Null(GameObject.Find("UI Root/Video0"));

			// Without hearts the dance scene is behind the heart dialog, whose close goes home.
			Run("tap DanceScene", "wait 3");
			Assert.NotNull(GameObject.Find("UI Root/HeartInfoDialog(Clone)"));
			Run("tap ButtonClose", "wait 3");
			Assert.Equal("Main", Application.loadedLevelName);

			Bath();
			Bath();
			Assert.Equal(2, CollectHeart());
			Bath();
			Assert.Equal(3, CollectHeart());

			// A new routine (manual mode) for the three hearts, saved in slot 0.
			Run("tap DanceScene", "wait 3");
			Assert.Equal(0, CollectHeart());
			Assert.NotNull(GameObject.Find("PBase/SceneManual"));
			Run("tap Move3", "wait 2", "tap Move1", "wait 2", "tap Start");
			Assert.Equal(new List<int> { 3, 1, 10 }, DancedMoves(() => GameObject.Find("UI Root/Manual/Next") != null));
			Run("key escape", "wait 3");

			Assert.Equal("SavedVideo0", GameObject.Find("UI Root/Video0").GetComponent<UITexture>().mainTexture.name);
			Assert.Null(GameObject.Find("UI Root/Video1"));
			Bath();
			Bath();
			Bath();
			Run("tap Video0", "wait 1");
			Assert.NotNull(GameObject.Find("PBase/SceneAuto"));
			Assert.Null(GameObject.Find("PBase/SceneManual"));
			Assert.Equal(new List<int> { 3, 1 }, DancedMoves(() => Princess().GetInteger("Dance") == -4));
		}

		[Fact]
		public void EscapeCallsTheStudioActionAndTheMenusCameraShowsTheSnapshot() {
			Run("load Main", "wait 1", "key escape");
			Assert.Contains("CallAction_Void(16, )", WJUtils.Calls);
			Assert.Equal("Main", Application.loadedLevelName);

			Run("tap but_menu_open", "wait 0.5", "tap but_take_photo", "wait 0.5");
			Assert.NotNull(LBSnapshot.Current.texture);
			Assert.True(GameObject.Find("Snapshot/ButtonClose").activeSelf);
		}

		[Fact]
		public void TheCloudCrossesPastTheFarScreenEdgeJumpsBackAndLoops() {
			float start = Time.time;
			Run("load Main");
			Transform cloud = GameObject.Find("Sky/cloud").transform;
			// The screen's half width 10 units in front of the camera (60 degree field of view, 4:3 screen), times 1.2.
			float far = 1.2f * 10 * Mathf.Tan(30 * Mathf.Deg2Rad) * 4 / 3;
			float firstLeg = far / 4, lap = 2 * far / 4;

			var jumps = new List<float>();
			float prevX = cloud.position.x;
			while (Time.time < start + firstLeg + 2 * lap + 0.5f) {
				Wait(1f / 60);
				Vector3 p = cloud.position;
				Assert.True(p.x <= far + 1e-3f);
				Assert.Equal(2f, p.y, 3);
				if (p.x < prevX) {
					jumps.Add(Time.time - start);
					Assert.InRange(prevX, far - 0.1f, far);
					Assert.InRange(p.x, -far, -far + 0.1f);
				}
				prevX = p.x;
			}
			Assert.Equal(3, jumps.Count);
			Assert.InRange(jumps[0], firstLeg, firstLeg + 0.05f);
			Assert.InRange(jumps[1] - jumps[0], lap - 0.05f, lap + 0.05f);
			Assert.InRange(jumps[2] - jumps[1], lap - 0.05f, lap + 0.05f);
		}
	}
}
