using System.IO;
using Player;
using UnityEngine;
using Xunit;

namespace Game.Tests {

	// The group photo scene: the three-heart entry, the two-level menu running its rows' events, walking the roles,
	// panning the camera, and the photo.
	public class PhotoTests : GameTest {

		const string Princess = "Art/Princess/princess";
		const string Prince = "Art/Prince/prince";

		// Enters with the three hearts it costs; the menu has faded in.
		static void Enter() {
			Singleton<GameProgressData>.Instance.SaveCollectHeart(3);
			Run("load PhotoScene", "wait 3.5");
		}

		static void Row(int row) { Run("tap Container2/DoubleItems/photo_0" + (row + 1) + "(clone)/Icon", "wait 0.6"); }

		static void Item(int row, int item) { Run("tap SubItems/photo" + (row + 1) + "_0" + (item + 1) + "(clone)/Icon", "wait 0.4"); }

		static string Icon(int row, int item) {
			return GameObject.Find("SubItems/photo" + (row + 1) + "_0" + (item + 1) + "(clone)/Icon").GetComponent<UISprite>().spriteName;
		}

		static int Eat(string path) { return GameObject.Find(path).GetComponent<Animator>().GetInteger("eat"); }

		static CustomSubScroll Sub() { return GameObject.Find("Container2").GetComponent<CustomDoubleScroll>().subScroll; }

		static Vector3 ScreenOf(string path) {
			Vector3 p;
			Assert.True(Touch.ScreenPoint(path, TextWriter.Null, out p));
			return p;
		}

		// A drag frame by frame, held still at its end for hold seconds; during is called after each frame.
		static void Drag(Vector3 from, Vector3 to, System.Action during = null, float hold = 0) {
			Input.FeedMouse(from, true);
			EngineLoop.Step();
			for (int i = 1; i <= 20 + hold * 60; i++) {
				Input.FeedMouse(Vector3.Lerp(from, to, i / 20f), true);
				EngineLoop.Step();
				if (during != null) during();
			}
			Input.FeedMouse(to, false);
			EngineLoop.Step();
		}

		[Fact]
		public void EntryTakesThreeHeartsOrWithFewerShowsTheHeartDialogAndTheCameraPushesInAndBack() {
			GameProgressData data = Singleton<GameProgressData>.Instance;
			data.SaveCollectHeart(2);
			Run("load PhotoScene", "wait 0.5");
			Assert.NotNull(GameObject.Find("UI Root/HeartInfoDialog(Clone)"));
			Assert.Equal(2, data.GetCollectHeart());
			// The dialog covers the scene: its menu takes no touches; its close goes back to Main.
			Run("wait 3", "tap Container2/DoubleItems/photo_01(clone)/Icon", "wait 0.6");
			Assert.Null(GameObject.Find("Container2/SubScroll"));
			Run("tap ButtonClose", "wait 3");
			Assert.Equal("Main", Application.loadedLevelName);

			data.SaveCollectHeart(3);
			Run("load PhotoScene", "wait 0.5");
			Assert.Null(GameObject.Find("UI Root/HeartInfoDialog(Clone)"));
			Assert.Equal(0, data.GetCollectHeart());

			// The camera pushes in (down 0.4, forward 1.5), then goes back while the menu fades in.
			Transform camera = GameObject.Find("Art/Camera").transform;
			UIPanel menu = GameObject.Find("Container2").GetComponent<UIPanel>();
			Run("wait 0.95");
			Assert.InRange(camera.localPosition.y, -0.4f, -0.38f);
			Assert.InRange(camera.localPosition.z, 1.45f, 1.5f);
			Assert.Equal(0f, menu.alpha);
			Run("wait 1.7");
			Assert.Equal(Vector3.zero, camera.localPosition);
			Assert.Equal(1f, menu.alpha);
		}

		[Fact]
		public void ASubItemRunsThePickedRowsCommandAndEachRowKeepsItsChoice() {
			Enter();
			Row(0);
			Item(0, 2);
			Assert.True(GameObject.Find("Art/Building/carpet01").activeSelf);
			Assert.Equal("photo1_03_a", Icon(0, 2));

			// Another row: the sub list shows its items and they run its event (the princess's pose 1).
			Row(2);
			Assert.Equal("photo3_01", Icon(2, 0));
			Item(2, 1);
			Assert.Equal(206, Eat(Princess));
			Assert.Equal(100, Eat(Prince));
			Assert.Equal("photo3_02_a", Icon(2, 1));
			// The same item again puts the pose down and clears the row's choice.
			Item(2, 1);
			Assert.Equal(211, Eat(Princess));
			Assert.Equal("photo3_02", Icon(2, 1));
			Assert.Equal(-1, Sub().choseContent[2]);

			// Back to the first row: its choice shows pressed again.
			Row(0);
			Assert.Equal("photo1_03_a", Icon(0, 2));
			Assert.Equal(2, Sub().choseContent[0]);
		}

		[Fact]
		public void DraggingThePrincessWalksHerWithTheArrowBlinkingAndEndsTheGroupPose() {
			Enter();
			Row(3);
			Item(3, 1);
			Assert.Equal(12, Eat(Princess));
			Assert.Equal(12, Eat(Prince));
			Assert.Equal(1, Sub().choseContent[3]);

			Transform holder = GameObject.Find("Art/Princess").transform;
			NavMeshAgent agent = holder.GetComponent<NavMeshAgent>();
			Material arrow = GameObject.Find("Art/Princess/arrow").GetComponent<Renderer>().material;
			Vector3 start = holder.position;
			Vector3 target = new Vector3(300, 150, 0);
			float arrowMax = 0;
			Drag(ScreenOf(Princess), target, () => arrowMax = Mathf.Max(arrowMax, arrow.color.a));
			// While dragged she walked toward the floor point under the finger, the arrow fading in and out; the prince
			// left the group pose at once.
			Vector3 dest = agent.destination;
			Assert.True(arrowMax > 0.1f);
			Assert.True(Vector3.Distance(holder.position, dest) < Vector3.Distance(start, dest) - 0.5f);
			Assert.Equal(-1.86f, dest.y, 2);
			Assert.Equal(100, Eat(Prince));

			// Released: she stops and stands, the arrow is gone, the group choice is cleared and the sub list hides.
			Vector3 stopped = holder.position;
			Run("wait 1");
			Assert.False(agent.enabled);
			Assert.Equal(stopped, holder.position);
			Assert.Equal(0f, arrow.color.a);
			Assert.Equal(100, Eat(Princess));
			Assert.Equal(-1, Sub().choseContent[3]);
			Assert.Equal(-1, GroupPhototEvent.GetInstance().lastIndex);
			Assert.False(Sub().gameObject.activeSelf);
		}

		[Fact]
		public void AfterADragFromAPoseSheTakesThePoseAgain() {
			Enter();
			Row(2);
			Item(2, 3);
			Run("wait 2.5");
			Assert.Equal(203, Eat(Princess));

			Drag(ScreenOf(Princess), new Vector3(300, 150, 0), () => { });
			Assert.Equal(208, Eat(Princess));
		}

		// The pose taken again at a release is not kept: once it is put down, a later drag ends standing.
		[Fact]
		public void AfterThePoseTakenAgainIsPutDownADragEndsStanding() {
			Enter();
			foreach (int row in new[] { 2, 4 }) {
				string role = row == 2 ? Princess : Prince;
				Row(row);
				Item(row, 3);
				Run("wait 2.5");
				Drag(ScreenOf(role), new Vector3(row == 2 ? 150 : 850, 150, 0));
				Assert.Equal(208, Eat(role));
				Run("wait 2.5");
				Row(row);
				Item(row, 3);
				Run("wait 2");
				Assert.Equal(100, Eat(role));

				Drag(ScreenOf(role), new Vector3(row == 2 ? 150 : 850, 100, 0));
				Assert.Equal(100, Eat(role));
			}
		}

		// A drag begun in the pose's one-shot clip walks the role until the release; the clip's end does not put it in
		// the hold.
		[Fact]
		public void ADragBegunInThePoseClipKeepsWalkingUntilTheRelease() {
			Enter();
			foreach (int row in new[] { 2, 4 }) {
				string role = row == 2 ? Princess : Prince;
				Row(row);
				Item(row, 1);
				Assert.Equal(206, Eat(role));
				bool held = false;
				Drag(ScreenOf(role), new Vector3(row == 2 ? 150 : 850, 150, 0), () => held |= Eat(role) == 201, 2.5f);
				Assert.False(held);
				Assert.Equal(206, Eat(role));
				Run("wait 2.5");
			}
		}

		// A drag in the group pose's rest ends the group photo: both stand and stay standing.
		[Fact]
		public void ADragInTheGroupRestLeavesBothStanding() {
			Enter();
			Row(3);
			Item(3, 2);
			Run("wait 4.5");
			for (int i = 0; i < 300 && Eat(Princess) >= 0; i++) EngineLoop.Step();
			Assert.Equal(-13, Eat(Princess));
			Assert.Equal(-13, Eat(Prince));

			Drag(ScreenOf(Princess), new Vector3(150, 150, 0));
			Run("wait 3");
			Assert.Equal(100, Eat(Princess));
			Assert.Equal(100, Eat(Prince));
		}

		[Fact]
		public void DraggingTheWallPansTheCameraWithinItsLimitsAndItSpringsBackNearTheEnds() {
			Enter();
			Transform camera = GameObject.Find("Art/Camera").transform;
			Vector3 right = new Vector3(1000, 600, 0), left = new Vector3(250, 600, 0);
			float most = 0;
			System.Action watch = () => most = Mathf.Max(most, Mathf.Abs(camera.position.x));

			// A finger moving left pans right by a thousandth of its way; a release short of 2.7 stays where it is.
			Drag(right, left, watch, 1.2f);
			float first = camera.position.x;
			Assert.Equal(0.75f, first, 2);
			Drag(right, left, watch, 1.2f);
			Drag(right, left, watch, 1.2f);
			Run("wait 0.6");
			Assert.Equal(3 * first, camera.position.x, 2);
			// The next pan would pass 2.8: it stops there and, released near the end, comes back to 2.3.
			Drag(right, left, watch, 1.2f);
			Assert.Equal(2.8f, most, 2);
			Run("wait 0.6");
			Assert.Equal(2.3f, camera.position.x, 3);

			// The same at the other end.
			for (int i = 0; i < 8 && Mathf.Abs(camera.position.x + 2.3f) > 0.001f; i++) {
				Drag(left, right, watch, 1.2f);
				Run("wait 0.6");
			}
			Assert.Equal(-2.3f, camera.position.x, 3);
			Assert.Equal(2.8f, most, 2);
		}

		[Fact]
		public void ThePhotoButtonShowsThePhotoWithItsWatermarkAndSaveWritesItsSlot() {
			Enter();
			Run("tap UI Root/Screen_TopLeft/GameMenu/Photo", "wait 0.3");
			Assert.NotNull(LBSnapshot.Current.texture);
			Assert.NotNull(GameObject.Find("UI Root").transform.Find("SnapshotWaterMark1"));
			// The photo shown is the capture with the watermark template over it.
			Assert.Equal("SnapshotWaterMark1", LBSnapshot.Current.texture.name);

			Run("tap UI Root/Snapshot/ButtonSave", "wait 0.3", "tap NormalPopupBox(Clone)/Ok", "wait 0.3");
			Assert.True(File.Exists(Path.Combine(DataDir, "SavedPhoto0.png")));
			Assert.Equal(1, GameProgressData.PhotoIndex);
		}
	}
}
