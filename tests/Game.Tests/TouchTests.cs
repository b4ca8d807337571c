using System.Collections.Generic;
using System.Linq;
using Player;
using UnityEngine;
using Xunit;

namespace Game.Tests {

	// P005Perfume's countdown on the tweens, and the game's DragObject fed by the player's touches (Input -> UICamera -> DragObject).
	public class TouchTests : GameTest {

		// A perfume with its TimeProgress fill below it, as the P005 prefab has it.
		static P005Perfume Perfume(out UISprite fill) {
			P005Perfume perfume;
			using (EngineLoop.Defer()) {
				GameObject root = Build.UIRoot();
				GameObject go = Build.Node("Perfume", root);
				fill = Build.Sprite(Build.Node("Bottle", go), "TimeProgress", "progress");
				fill.gameObject.SetActive(false);
				perfume = Build.Add<P005Perfume>(go);
			}
			return perfume;
		}

		[Fact]
		public void APerfumeDrainsItsFillOverFiveSecondsThenFinishesOnce() {
			P005Perfume perfume = Perfume(out UISprite fill);
			int finished = 0;
			perfume.OnPerfumeFinish += p => { Assert.Same(perfume, p); finished++; };

			perfume.SetPerfumeEnable(true);
			Assert.True(fill.gameObject.activeSelf);
			Assert.Equal(1f, fill.fillAmount);
			Wait(2.5f);
			Assert.InRange(fill.fillAmount, 0.48f, 0.52f);
			perfume.SetPerfumeEnable(true);	// already on: the countdown goes on, not over
			Assert.InRange(fill.fillAmount, 0.48f, 0.52f);
			Wait(2.4f);
			Assert.InRange(fill.fillAmount, 0.01f, 0.03f);
			Assert.Equal(0, finished);
			Wait(0.15f);
			Assert.Equal(0f, fill.fillAmount);
			Assert.Equal(1, finished);
			Wait(3f);
			Assert.Equal(1, finished);
		}

		[Fact]
		public void APerfumeSwitchedOffMidwayResetsAndNeverFinishes() {
			P005Perfume perfume = Perfume(out UISprite fill);
			int finished = 0;
			perfume.OnPerfumeFinish += p => finished++;

			perfume.SetPerfumeEnable(true);
			Wait(3f);
			perfume.SetPerfumeEnable(false);
			Assert.Equal(1f, fill.fillAmount);
			Assert.False(fill.gameObject.activeSelf);
			Wait(4f);
			Assert.Equal(1f, fill.fillAmount);
			Assert.Equal(0, finished);

			// Switched on again, it counts the full five seconds afresh.
			perfume.SetPerfumeEnable(true);
			Wait(4.9f);
			Assert.Equal(0, finished);
			Wait(0.15f);
			Assert.Equal(1, finished);
		}

		// A 100 x 100 sprite "Piece" with a DragObject at the screen's centre (512, 384) under the UI camera; every event
		// it raises is logged ("Moving" once for a run of moves), with the sum of the move deltas.
		class Piece {
			public DragObject Drag;
			public Camera Cam;
			public List<string> Log = new List<string>();
			public Vector2 Moved;
			public Vector3 ScreenAtMoveEnd;
			public bool TakeDrop;

			public Piece() {
				using (EngineLoop.Defer()) {
					GameObject root = Build.UIRoot();
					Cam = root.GetComponentInChildren<Camera>();
					Drag = Build.Add<DragObject>(Build.Sprite(root, "Piece", "piece").gameObject);
				}
				Drag.OnTouchBegin += s => Note("TouchBegin");
				Drag.OnMoveBegin += s => Note("MoveBegin");
				Drag.OnMoving += (s, d) => { Moved += d; if (Log.LastOrDefault() != "Moving") Note("Moving"); return false; };
				Drag.OnMoveEnd += s => { ScreenAtMoveEnd = Cam.WorldToScreenPoint(s.transform.position); return Note("MoveEnd"); };
				Drag.OnTouchEnd += s => { Note("TouchEnd"); return TakeDrop; };
				Drag.OnGoBack += s => Note("GoBack");
				Drag.OnClick += s => Note("Click");
				EngineLoop.Step();
			}

			bool Note(string e) { Log.Add(e); return false; }

			public Vector3 Screen { get { return Cam.WorldToScreenPoint(Drag.transform.position); } }
		}

		[Fact]
		public void ADraggedPieceRaisesItsEventsInOrderFollowsTheTouchAndGoesBack() {
			var piece = new Piece();

			string said = Run("drag Piece 700,384");
			Assert.Contains("from (512,384) to (700,384)", said);
			Assert.Equal(new[] { "TouchBegin", "MoveBegin", "Moving", "MoveEnd", "TouchEnd", "GoBack" }, piece.Log);
			Assert.Equal(188f, piece.Moved.x, 2);
			Assert.Equal(0f, piece.Moved.y, 2);
			// Where the touch let go (lifted 10 px by the touch effect).
			Assert.Equal(700f, piece.ScreenAtMoveEnd.x, 1);
			Assert.Equal(394f, piece.ScreenAtMoveEnd.y, 1);

			// 0.1 s after the release it is on its way back; by 0.3 s it is home, at its own size and angle.
			Assert.InRange(piece.Screen.x, 513f, 650f);
			Wait(0.25f);
			Assert.Equal(512f, piece.Screen.x, 1);
			Assert.Equal(384f, piece.Screen.y, 1);
			Assert.Equal(Vector3.one, piece.Drag.transform.localScale);
			Assert.Equal(0f, piece.Drag.transform.eulerAngles.z, 2);
		}

		[Fact]
		public void ATakenDropStaysWhereItWasLetGo() {
			var piece = new Piece { TakeDrop = true };

			Run("drag Piece 300,200");
			Wait(0.5f);
			Assert.Equal(new[] { "TouchBegin", "MoveBegin", "Moving", "MoveEnd", "TouchEnd" }, piece.Log);
			Assert.Equal(300f, piece.Screen.x, 1);
			Assert.Equal(210f, piece.Screen.y, 1);
		}

		public override void Dispose() {
			LoadingScene.IsLoading = false;
			base.Dispose();
		}

		// NGUI does not hit a widget it does not draw: a tap where the title's hidden Skip sits reaches the cover under it.
		[Fact]
		public void ATapOnTheHiddenSkipShowsItInsteadOfSkipping() {
			Run("load TitleCg", "wait 0.5", "tap Skip", "wait 0.2");
			Assert.Equal(1f, GameObject.Find("Skip").GetComponent<UISprite>().alpha);
			Assert.False(LoadingScene.IsLoading);
			Assert.Equal("TitleCg", Application.loadedLevelName);
		}

		[Fact]
		public void ATapClicksAndLeavesThePieceInPlace() {
			var piece = new Piece();

			Run("tap Piece");
			Wait(0.2f);
			Assert.Equal(new[] { "TouchBegin", "TouchEnd", "Click" }, piece.Log);
			Assert.Equal(512f, piece.Screen.x, 1);
			Assert.Equal(384f, piece.Screen.y, 1);
			Assert.Equal(Vector3.one, piece.Drag.transform.localScale);
		}
	}
}
