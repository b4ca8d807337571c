using Player;
using UnityEngine;
using Xunit;

namespace Game.Tests {

	// The prince's dress-up: picks put on and saved for role 1002, a second tap takes off, the saved outfit on a new
	// load, turning the prince, the heart bar and Next.
	public class P004Tests : GameTest {

		static GameObject Prince() { return GameObject.Find("Art/prince"); }
		// The body's material slots: 0 skin, 1 shirt, 2 chest.
		static Material Body(int slot) { return GameObject.Find("Art/prince/prince").GetComponent<Renderer>().sharedMaterials[slot]; }
		static GameObject Part(string name) { return Prince().transform.Find(name).gameObject; }

		[Fact]
		public void APickPutsTheShirtOnAndSavesItForThePrinceATapAgainTakesItOff() {
			Run("load P004", "wait 2", "tap ShirtTab", "wait 0.5");
			Assert.StartsWith("shirt_01", Body(1).name);

			Run("tap Shirt02", "wait 0.5");
			Assert.StartsWith("shirt_02", Body(1).name);
			Assert.Equal("Shirt02", PlayerPrefs.GetString("[Role1002_DressShirt]"));
			Assert.False(PlayerPrefs.HasKey("[Role1001_DressShirt]"));

			// Off again: the default shirt is back and nothing is saved, so the default comes back on the next load too.
			Run("tap Shirt02", "wait 0.5");
			Assert.StartsWith("shirt_01", Body(1).name);
			Assert.Equal("", PlayerPrefs.GetString("[Role1002_DressShirt]", null));
		}

		[Fact]
		public void TheSavedOutfitComesBackOnANewLoad() {
			Run("load P004", "wait 2", "tap CoatTab", "wait 0.5", "tap Coat02", "wait 0.5",
				"tap ShadeTab", "wait 0.5", "tap shade01", "wait 0.5", "tap Skin_MTab", "wait 0.5", "tap Skin_M02", "wait 0.5");

			Run("load P004", "wait 1");
			// Coat02 is the coat_04 model; the glasses and the skin are textures.
			Assert.True(Part("coat_04").activeSelf);
			Assert.False(Part("coat_02").activeSelf);
			Assert.True(Part("shade").activeSelf);
			Assert.Equal("deco_d_01", Part("shade").GetComponent<Renderer>().sharedMaterial.mainTexture.name);
			Assert.Equal("prince_01_d_02", Body(0).mainTexture.name);
			// Types never picked wear the role's defaults.
			Assert.True(Part("hair_01").activeSelf);
			Assert.StartsWith("shirt_01", Body(1).name);
		}

		[Fact]
		public void ALockedItemOpensTheMiniStoreWhoseCloseClosesIt() {
			Run("load P004", "wait 2", "tap Hair_M04", "wait 1");
			Assert.NotNull(GameObject.Find("UI Root/Screen_Center/MiniStore(Clone)/M_Dress"));
			Run("tap MiniStore(Clone)/Close", "wait 1");
			Assert.Null(GameObject.Find("MiniStore(Clone)"));
		}

		[Fact]
		public void DraggingThePrinceTurnsHim() {
			Run("load P004", "wait 2");
			Run("drag Art/prince 300,400", "wait 0.5");
			float turned = Prince().transform.localEulerAngles.y;
			Assert.InRange(turned, 20f, 90f);
			Assert.Equal(-0.3f, Prince().transform.position.x, 3);
		}

		[Fact]
		public void TenNewItemsFillTheBarAndNextGoesToP001() {
			Run("load P004", "wait 2");
			string[] picks = { "Hair_M01", "Hair_M02", "Hair_M03", "Shirt01", "Shirt02", "Shirt03", "Coat01", "Coat02", "Coat03" };
			foreach (string key in picks) {
				Run("tap " + key.Substring(0, key.Length - 2) + "Tab", "wait 0.5", "tap " + key, "wait 0.5");
			}
			// Off and on again: an item already used sends no second heart.
			Run("tap Coat03", "wait 0.5", "tap Coat03", "wait 3");
			Assert.Equal(0.9f, GameObject.Find("HeartProgressBar").GetComponent<UIProgressBar>().value, 3);
			Assert.Null(GameObject.Find("NextSceneBtn"));

			Run("tap ChestTab", "wait 0.5", "tap Chest01", "wait 3");
			Assert.NotNull(GameObject.Find("NextSceneBtn"));
			Assert.Equal(1, PlayerPrefs.GetInt("RewardHeart", 0));

			Run("tap NextSceneBtn", "wait 4");
			Assert.Equal("P001", Application.loadedLevelName);
		}

		[Fact]
		public void WithThreeRewardHeartsNextGoesToMain() {
			PlayerPrefs.SetInt("RewardHeart", 3);
			Run("load P004", "wait 2");
			GameObject.Find("UI Root/Screen_TopRight").transform.Find("NextSceneBtn").gameObject.SetActive(true);
			Run("tap NextSceneBtn", "wait 4");
			Assert.Equal("Main", Application.loadedLevelName);
		}
	}
}
