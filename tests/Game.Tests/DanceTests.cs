using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

namespace Game.Tests {

	// The dance scene: the manual mode (a routine of moves, the effects tapped while it is danced, the fireworks and
	// the saved routine), and the auto mode's replay of a saved routine with pause and resume (the entry's heart cost: MainTests).
	public class DanceTests : GameTest {

		static int Dance(string holder) { return GameObject.Find("Art/" + holder + "/1001").GetComponent<Animator>().GetInteger("Dance"); }
		static ParticleSystem Effect(string name) { return GameObject.Find("Art/Effects/" + name).GetComponent<ParticleSystem>(); }
		// The moves danced so far (each positive "Dance" value once as it starts).
		static void Moves(List<int> moves, string holder) {
			int d = Dance(holder);
			if (d > 0 && (moves.Count == 0 || moves[moves.Count - 1] != d)) moves.Add(d);
		}
		// Enters with the three hearts it costs (with fewer the heart dialog covers the scene).
		static void Enter(params string[] then) {
			Singleton<GameProgressData>.Instance.SaveCollectHeart(3);
			Run("load DanceScene");
			Run(then);
		}
		static Schedule Clock(string director) { return GameObject.Find("PBase/" + director).GetComponent<Schedule>(); }

		// A routine saved as slot 0: moves 2 then 1, Heart at 0.5 s and Star at 1.2 s of the routine's clock.
		void SaveRoutine() {
			Run("load DanceScene", "wait 0.5");
			GameObject.Find("Art/Princess").GetComponent<UserControlAI>().SaveDress(GameProgressData.DressName + 0);
			var saved = new SavedType();
			saved.orderList.AddRange(new[] { 2, 1 });
			saved.typeList.Add(new SavedType.InnerType(0.5f, "Heart"));
			saved.typeList.Add(new SavedType.InnerType(1.2f, "Star"));
			GameUtils.SaveToXml(GameProgressData.VideoName + 0, saved);
			GameProgressData.CurrentVideoIndex = 0;
		}

		[Fact]
		public void AManualRoutineIsDancedInOrderWithItsTappedEffectsThenFireworksAndItIsSaved() {
			Enter("wait 1", "tap Move3", "wait 2", "tap Move1", "wait 2");
			Assert.Equal("dance_move_3", GameObject.Find("UI Root/Manual/SlotBar/Slot1/Icon").GetComponent<UISprite>().spriteName);
			Run("tap Start");

			// Both dance the slots' moves in order, each slot's slider counting down while its move plays.
			var moves = new List<int>();
			var princeMoves = new List<int>();
			UISprite ring1 = GameObject.Find("UI Root/Manual/SlotBar/Slot1/Slider").GetComponent<RadioSlider>().forground;
			float heartFrom = -1, heartTo = -1;
			for (int frames = 0; frames < 900 && GameObject.Find("UI Root/Manual/Next") == null; frames++) {
				EngineLoop.Step();
				Moves(moves, "Princess");
				Moves(princeMoves, "Prince");
				// Halfway through the first move (its slider half empty) the Heart effect is tapped.
				if (heartFrom < 0 && Dance("Princess") == 3 && ring1.gameObject.activeSelf && ring1.fillAmount < 0.5f) {
					heartFrom = Clock("SceneManual/DirectorManual").time;
					Run("tap UI Root/Manual/EffectBar/Heart");
					heartTo = Clock("SceneManual/DirectorManual").time;
					Assert.True(Effect("Heart").isPlaying);
				}
			}
			Assert.Equal(new List<int> { 3, 1, 10 }, moves);
			Assert.Equal(moves, princeMoves);
			Assert.True(heartFrom > 0);

			// The fireworks: the view switched to the firework camera, a tap there shoots one from the pool.
			Assert.True(GameObject.Find("Art/FireworkCamera").activeSelf);
			Assert.Null(GameObject.Find("Art/CameraRig/FollowCamera"));
			Run("tap Art/FireworkCamera/Firework", "wait 0.2");
			Assert.NotNull(GameObject.Find("Art/FireworkPool/ParamoveEntity"));

			// Saved in slot 0: the order and the timed effect, the outfit, the capture; the next save goes to slot 1.
			Assert.Equal(1, PlayerPrefs.GetInt("SavedVideo"));
			Assert.True(File.Exists(Path.Combine(DataDir, "SavedDress0/role.plist")));
			Assert.True(File.Exists(Path.Combine(DataDir, "SavedVideo0.png")));
			var saved = (SavedType)GameUtils.LoadFromXml("SavedVideo0", typeof(SavedType));
			Assert.Equal(new List<int> { 3, 1 }, saved.orderList);
			Assert.Single(saved.typeList);
			Assert.Equal("Heart", saved.typeList[0].location);
			Assert.InRange(saved.typeList[0].time, heartFrom, heartTo);
		}

		// The pool hands the burst firework out again: after its second burst it is put back (inactive) for the next shot.
		[Fact]
		public void AFireworkShotAgainFromThePoolGoesBackToThePoolAfterItsBurst() {
			Enter("wait 1", "tap Move1", "wait 2", "tap Start");
			for (int frames = 0; frames < 900 && GameObject.Find("UI Root/Manual/Next") == null; frames++) EngineLoop.Step();
			Run("tap Art/FireworkCamera/Firework", "wait 3", "tap Art/FireworkCamera/Firework", "wait 0.2");
			GameObject entity = GameObject.Find("Art/FireworkPool/ParamoveEntity");
			Run("wait 3");
			Assert.False(entity.activeSelf);
		}

		// Time is frozen while the snapshot panel is shown; a close before that second passes leaves it running.
		[Fact]
		public void ClosingTheSnapshotWithinASecondLeavesTimeRunning() {
			Enter("wait 1", "tap UI Root/Screen_TopLeft/GameMenu/Photo", "wait 0.5", "tap UI Root/Snapshot/ButtonClose", "wait 1");
			Assert.Equal(1f, Time.timeScale);
		}

		[Fact]
		public void APreviewLightsTheRimUntilTheMoveEndsAndEffectsWaitForTheRoutinesClock() {
			Enter("wait 1", "tap Start", "wait 0.5");
			// No moves, no routine.
			Assert.NotNull(GameObject.Find("UI Root/Manual/MoveBar"));

			Run("tap Move2", "wait 0.6");
			Material body = GameObject.Find("Art/Princess/1001/princess_01").GetComponent<Renderer>().sharedMaterials[0];
			Assert.Equal(1.2f, body.GetFloat("_Rim"), 2);
			Assert.Equal(2, Dance("Prince"));
			Run("wait 1.2");
			Assert.Equal(0f, body.GetFloat("_Rim"), 2);
			Assert.Equal(-4, Dance("Princess"));

			// During the intro the effect bar is still hidden: there is no routine clock to record against.
			Run("tap Start", "wait 0.5");
			Assert.Null(GameObject.Find("UI Root/Manual/EffectBar"));
			Run("wait 2.5");
			Assert.NotNull(GameObject.Find("UI Root/Manual/EffectBar"));
		}

		[Fact]
		public void AReplayDancesTheSavedOrderAndFiresEachEffectOnceAtItsTime() {
			SaveRoutine();
			Enter("wait 0.1");
			Assert.NotNull(GameObject.Find("PBase/SceneAuto"));
			Assert.Null(GameObject.Find("PBase/SceneManual"));

			var moves = new List<int>();
			var fired = new List<string>();
			Schedule clock = null;
			for (int frames = 0; frames < 600 && Dance("Princess") != -4; frames++) {
				EngineLoop.Step();
				Moves(moves, "Princess");
				clock = clock ?? Clock("SceneAuto/DirectorAuto");
				foreach (string name in new[] { "Heart", "Star" }) {
					if (Effect(name).isPlaying) {
						fired.Add(name + "@" + clock.time.ToString("0.0"));
						Effect(name).Stop();
					}
				}
			}
			Assert.Equal(new List<int> { 2, 1 }, moves);
			Assert.Equal(new List<string> { "Heart@0.5", "Star@1.2" }, fired);

			// Back leaves the routine: the next entry is the manual mode.
			Run("tap UI Root/Screen_TopLeft/GameMenu/Goback");
			Assert.Equal(-1, GameProgressData.CurrentVideoIndex);
		}

		[Fact]
		public void PausingHoldsTheReplayAndResumingRestartsOnlyMarkedParticles() {
			SaveRoutine();
			Enter();
			for (int frames = 0; frames < 300 && Clock("SceneAuto/DirectorAuto") == null; frames++) EngineLoop.Step();
			Schedule clock = Clock("SceneAuto/DirectorAuto");
			Assert.True(Effect("StageLight").isPlaying);
			Run("tap UI Root/Auto/Pause");
			float at = clock.time;
			Assert.True(at < 0.5f);
			Run("wait 2");
			Assert.Equal(at, clock.time);
			Assert.False(Effect("StageLight").isPlaying);
			Assert.False(Effect("Heart").isPlaying);
			Assert.Equal(0f, GameObject.Find("Art/Princess/1001").GetComponent<Animator>().speed);

			// Heart fires once the clock goes on; a resume then plays only the marked-open stage light.
			Run("tap UI Root/Auto/Resume", "wait 0.5");
			Assert.True(Effect("Heart").isPlaying);
			Assert.True(clock.time > at);
			Run("tap UI Root/Auto/Pause", "tap UI Root/Auto/Resume");
			Assert.True(Effect("StageLight").isPlaying);
			Assert.False(Effect("Heart").isPlaying);
			Assert.Equal(1f, GameObject.Find("Art/Princess/1001").GetComponent<Animator>().speed);
		}
	}
}
