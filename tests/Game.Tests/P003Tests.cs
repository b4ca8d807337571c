using System.IO;
using Player;
using UnityEngine;
using Xunit;

namespace Game.Tests {

	// The nail salon (P003Scene): behind the spa lock; once the pack is bought (by the test), shapes, decals and rings
	// dragged from the picker onto the fingers, polish painted on the nails and saved, the hand's gesture, and Next.
	public class P003Tests : GameTest {
		const string Lock = "UI Root/SceneLockPanel(Clone)";
		const string MiniStore = "UI Root/Screen_Center/MiniStore(Clone)";

		static GameObject Find(string path) { return GamePlayer.FindAny(path); }
		static GameObject Nail(int finger, int shape) { return Find("Art/Hand/P003_Hand/A_" + finger + "/shape_0" + shape); }
		static Texture Canvas(int finger, int shape) { return Nail(finger, shape).renderer.materials[1].GetTexture("_MainTex"); }
		static string Hands(string type) { return Singleton<GameProgressData>.Instance.QueryHands("1001", type); }

		// Drags a picker item of the type's tab onto an object of the hand.
		static void Put(string type, string key, string target) {
			Run("tap " + type + "Tab", "wait 0.4", "drag FingernailContainer/" + type + "Layer/ItemsList/" + key + " Art/Hand/P003_Hand/" + target, "wait 0.5");
		}

		// Enters unpaid (the lock comes up), buys the spa pack by the test's own call, closes the mini store; the lock
		// panel closes itself on its next refresh.
		static void EnterAndBuy() {
			Run("load P003", "wait 2.5");
			Assert.NotNull(Find(Lock));
			WJUtils.SetInAppPurchased(StoreTemplate.Tem("Spa").IapId, true);
			Run("tap " + MiniStore + "/Close", "wait 1.5");
			Assert.Null(Find(Lock));
		}

		[Fact]
		public void EnteringUnpaidPopsTheLockPanelThatCoversTheHandAndThePicker() {
			Run("load P003", "wait 2");
			Assert.NotNull(Find(Lock));

			Run("tap Art/Hand", "drag FingernailContainer/ShapeLayer/ItemsList/shape02 Art/Hand/P003_Hand/A_2/shape_01", "wait 1");
			Assert.True(Nail(2, 1).activeSelf);
			Assert.False(Nail(2, 2).activeSelf);
			Assert.True(Find("Art/Hand").GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("aniIdle"));

			Run("tap " + MiniStore + "/Close", "wait 0.5", "tap " + Lock + "/lock", "wait 0.5", "tap " + MiniStore + "/Spa", "wait 2");
			Assert.False(Common.IsSpaPurchased());
			Assert.NotNull(Find(Lock));
		}

		[Fact]
		public void AChartletOnFinger2sNailIsShownThereAndStored() {
			EnterAndBuy();
			Put("Chartlet", "chartlet02", "A_2/shape_01");
			Assert.Equal("chartlet_d_02", Nail(2, 1).renderer.materials[0].GetTexture("_MainTex").name);
			Assert.Equal("Entities/Character/Texture/chartlet_d_02", PlayerPrefs.GetString("[Role1001_HandsChartlet2]"));
			Assert.Null(Nail(3, 1).renderer.materials[0].GetTexture("_MainTex"));
			Assert.Equal("", Hands("Chartlet3"));
		}

		// A ring dropped on finger 2's ring puts its decoration on (after the ring itself) and stores it; another ring
		// replaces it.
		[Fact]
		public void ARingOnDummy003IsPutOnFinger2AndStored() {
			EnterAndBuy();
			Transform anchor = Find("Art/Hand/P003_Hand/Dummy003").transform;
			Put("Ring", "ring02", "Dummy003");
			Assert.Equal("ring_02(Clone)", anchor.GetChild(1).name);
			Assert.Equal("Entities/Character/Prefab/ring_02", Hands("Ring2"));

			Put("Ring", "ring03", "Dummy003");
			Assert.Equal(2, anchor.childCount);
			Assert.Equal("ring_03(Clone)", anchor.GetChild(1).name);
			Assert.Equal("Entities/Character/Prefab/ring_03", Hands("Ring2"));
			Assert.Equal("", Hands("Ring3"));
		}

		// Before any polish a finger's new shape keeps its own nail; polish is saved on release, and then a new shape takes
		// the saved nail.
		[Fact]
		public void AShapeChangeKeepsTheSavedNail() {
			EnterAndBuy();
			Texture own2 = Canvas(2, 3), own3 = Canvas(3, 3);
			Put("Shape", "shape01", "A_3/shape_01");
			Put("Polish", "polish01", "A_2/shape_01");
			Put("Shape", "shape01", "A_2/shape_01");
			Assert.False(Nail(2, 1).activeSelf);
			Assert.True(Nail(2, 3).activeSelf);
			Assert.True(Nail(3, 3).activeSelf);
			Assert.NotSame(own2, Canvas(2, 3));
			Assert.Same(own3, Canvas(3, 3));
		}

		[Fact]
		public void APolishReleaseSavesAllFiveNailsAndLeavingWritesThem() {
			EnterAndBuy();
			Put("Polish", "polish01", "A_2/shape_01");
			Run("tap Goback", "wait 1");
			for (int i = 0; i < 5; i++)
				Assert.True(File.Exists(Path.Combine(DataDir, "Fingernail" + i + ".png")));
		}

		[Fact]
		public void ATapOnTheHandPlaysAGesture() {
			EnterAndBuy();
			Animator hand = Find("Art/Hand").GetComponent<Animator>();
			Run("tap Art/Hand");
			AnimatorStateInfo state = hand.GetCurrentAnimatorStateInfo(0);
			Assert.True(state.IsName("aniGesture1") || state.IsName("aniGesture2"));
			Assert.Equal(0, hand.GetInteger("HandState"));
		}

		// Ten different items fill the heart bar and show Next; Next shows the princess with the new rings for 4.85 s, then
		// P004 loads.
		[Fact]
		public void NextShowsThePrincessAndGoesOnToP004() {
			EnterAndBuy();
			for (int i = 0; i < 5; i++) {
				Put("Shape", "shape0" + (i + 1), "A_" + i + "/shape_01");
				Put("Ring", "ring0" + (i + 1), "Dummy00" + (i + 1));
			}
			Run("wait 3");
			Assert.True(Find("NextSceneBtn").activeSelf);
			Assert.Equal(1, Singleton<GameProgressData>.Instance.GetRewardHeart());

			Run("tap NextSceneBtn");
			Assert.True(Find("UI Root/ShowUI").activeSelf);
			Assert.False(Find("Art/Hand").activeSelf);
			Assert.True(Find("UI Root/ShowUI/princess").GetComponent<Animator>().GetBool("IsShow"));
			Assert.Equal("ring_03(Clone)", Find("UI Root/ShowUI/princess").FindGameObjectByName("Bip001_L_Finger_ring02").transform.GetChild(0).name);
			Run("wait 4.6");
			Assert.False(LoadingScene.IsLoading);
			Run("wait 0.3");
			Assert.True(LoadingScene.IsLoading);
			Run("wait 3");
			Assert.Equal("P004", Application.loadedLevelName);
		}
	}
}
