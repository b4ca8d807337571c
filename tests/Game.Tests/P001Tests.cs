using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests {

	// The princess's make-up (P001Scene): items put on from the picker, brushes dragged onto her face's canvases (paint,
	// the tip, the camera zoom and the eyes), the heart bar, the painted canvases saved on leaving, and Next.
	public class P001Tests : GameTest {

		static float Bar() { return GameObject.Find("HeartProgressBar").GetComponent<UIProgressBar>().value; }
		static XMCanvas Canvas(string name) { return GameObject.Find("Art/princess/Bip001 Head/" + name).GetComponent<XMCanvas>(); }
		static Material Tip(int slot) { return GameObject.Find("Tips(Clone)").renderer.materials[slot]; }
		static AnimationState CameraClip(string name) { return GameObject.Find("Art/Camera").animation[name]; }
		static AnimatorEntity Eyes() { return GameObject.Find("Art/princess").GetComponent<P001Role>().OldAnimatorEntity; }
		string[] Pngs() { return Directory.GetFiles(DataDir, "*.png").Select(Path.GetFileName).OrderBy(f => f).ToArray(); }

		[Fact]
		public void AnItemIsPutOnSavedForTheRoleAndCountsOnce() {
			Run("load P001", "wait 2", "tap Brow_02", "wait 2");
			Assert.Equal("Brow_02", PlayerPrefs.GetString("[Role1001_DressBrow]"));
			Assert.Equal(0.1f, Bar(), 3);

			// Selected: a second tap takes it off; picking it again sends no second heart.
			Run("tap Brow_02", "wait 0.5");
			Assert.Equal("", PlayerPrefs.GetString("[Role1001_DressBrow]"));
			Run("tap Brow_02", "wait 2");
			Assert.Equal("Brow_02", PlayerPrefs.GetString("[Role1001_DressBrow]"));
			Assert.Equal(0.1f, Bar(), 3);
		}

		[Fact]
		public void ALockedItemOpensTheMiniStoreWhoseCloseClosesIt() {
			Run("load P001", "wait 2", "tap Brow_04", "wait 1");
			Assert.NotNull(GameObject.Find("UI Root/Screen_Center/MiniStore(Clone)/W_MakeUp"));
			Run("tap MiniStore(Clone)/Close", "wait 1");
			Assert.Null(GameObject.Find("MiniStore(Clone)"));
		}

		[Fact]
		public void ABrushPaintsItsCanvasAndCountsOnceButNotOffTheFace() {
			Run("load P001", "wait 2", "tap LipstickTab", "wait 0.5");

			// A tapped brush blinks the tip on its area (lips: slot 2), not on the others.
			Run("tap Lipstick_01", "wait 0.4");
			Assert.True(Tip(2).color.a > 0f);
			Assert.Equal(0f, Tip(0).color.a);

			Run("drag Lipstick_02 150,600", "wait 2");
			Assert.False(Canvas("lipstick").IsFinishDraw(0.01f));
			Assert.Equal(0f, Bar());

			Run("drag Lipstick_01 lipstick", "wait 2");
			Assert.True(Canvas("lipstick").IsFinishDraw(0.01f));
			Assert.False(Canvas("blusher_R").IsFinishDraw(0.01f));
			Assert.Equal(0.1f, Bar(), 3);
			Run("wait 0.5");
			Assert.Equal(0f, Tip(2).color.a);

			Run("drag Lipstick_01 lipstick", "wait 2");
			Assert.Equal(0.1f, Bar(), 3);
		}

		[Fact]
		public void EyeBrushesZoomToTheEyesShadowClosesThemAndAnotherTypeZoomsBack() {
			Run("load P001", "wait 2", "tap EyeshadowTab", "wait 0.3");
			Assert.True(Eyes().IsPlaying("aniClose_A"));

			Run("drag Eyeshadow_01 150,600");
			Assert.True(CameraClip("aniEyesPos").enabled);
			Assert.Equal(1f, CameraClip("aniEyesPos").speed);

			Run("wait 1", "tap LipstickTab", "wait 0.2");
			Assert.Equal(-1f, CameraClip("aniEyesPos").speed);
			Assert.True(Eyes().IsPlaying("aniClose_B"));

			Run("wait 1", "drag Lipstick_01 150,600");
			Assert.True(CameraClip("aniMouthPos").enabled);
		}

		// Each play reports its end once, though the state stays on: closing the eyes, then opening them, whose end
		// goes back to the idle.
		[Fact]
		public void AnEyeAnimationReportsItsEndOncePerPlay() {
			Run("load P001", "wait 2", "tap EyeshadowTab");
			int ends = 0;
			Eyes().OnAnimationCompleted += () => ends++;
			Run("wait 2");
			Assert.Equal(1, ends);

			Run("tap LipstickTab", "wait 3");
			Assert.Equal(3, ends);
			Assert.True(Eyes().IsPlaying("makeupIdle"));
		}

		[Fact]
		public void LeavingWritesOnlyThePaintedCanvasesAndTheNextVisitLoadsThem() {
			Run("load P001", "wait 2", "tap LipstickTab", "wait 0.5", "drag Lipstick_01 lipstick", "wait 1");
			Assert.Empty(Pngs());

			Run("tap Goback", "wait 1");
			Assert.Equal(new[] { "lipstick.png" }, Pngs());

			Run("load P001", "wait 2");
			Assert.Equal("lipstick", Canvas("lipstick").renderer.material.GetTexture("_MainTex").name);
			Assert.NotEqual("eyeline_R", Canvas("eyeline_R").renderer.material.GetTexture("_MainTex").name);
		}

		[Fact]
		public void AFullBarShowsNextWhichGoesToTheDressUp() {
			Run("load P001", "wait 2");
			foreach (string type in new[] { "Brow", "Eyes", "Eyelash" }) {
				Run("tap " + type + "Tab", "wait 0.4");
				for (int i = 1; i <= 3; i++) Run("tap " + type + "_0" + i, "wait 0.4");
			}
			Assert.Null(GameObject.Find("NextSceneBtn"));
			Run("tap SkinTab", "wait 0.4", "tap Skin_01", "wait 3");
			Assert.Equal(1f, Bar());
			Assert.Equal(1, PlayerPrefs.GetInt("RewardHeart", 0));

			Run("tap NextSceneBtn", "wait 3");
			Assert.Equal("P002", Application.loadedLevelName);
		}
	}
}
