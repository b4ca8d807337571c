using UnityEngine;
using Xunit;

namespace Game.Tests {

	// The prince's bath (P005Scene): the tray's tools carried onto the prince pop bubbles, dry drops and run the
	// perfume; each counts toward the heart bar, and a full bar shows Next.
	public class P005Tests : GameTest {

		static float Bar() { return GameObject.Find("HeartProgressBar").GetComponent<UIProgressBar>().value; }

		static GameObject Item(string name) { return GameObject.Find("Art/" + (name.StartsWith("Bubble") ? "Bubbles/" : "WaterDrops/") + name); }

		static UISprite TimeProgress() {
			return GameObject.Find("UI Root/Screen_Bottom/TrayContainer/ControlRoot/Perfume").transform.Find("TimeProgress").GetComponent<UISprite>();
		}

		[Fact]
		public void TheToolsWashThePrinceAndAFullBarShowsNext() {
			Run("load P005", "wait 2");
			Assert.True(GameObject.Find("UI Root/Screen_Bottom/TrayContainer/ControlRoot/Razor").GetComponent<Collider>().enabled);

			Run("drag Razor Bubble01", "wait 0.3");
			Assert.Null(Item("Bubble01"));
			Run("wait 2");
			Assert.Equal(0.1f, Bar(), 3);

			Run("drag HairDry WaterDrop02");
			Assert.False(Item("WaterDrop02").GetComponent<Collider>().enabled);
			Run("wait 0.5");
			Assert.Null(Item("WaterDrop02"));

			Run("drag Perfume Art/Prince/prince", "wait 4");
			Assert.True(TimeProgress().gameObject.activeSelf);
			Assert.True(TimeProgress().fillAmount > 0f);
			Run("wait 1.2");
			Assert.Equal(0f, TimeProgress().fillAmount);

			foreach (string bubble in new[] { "Bubble02", "Bubble03", "Bubble04", "Bubble05", "Bubble06" })
				if (Item(bubble) != null) Run("drag Razor " + bubble, "wait 0.3");
			foreach (string drop in new[] { "WaterDrop01", "WaterDrop03" })
				if (Item(drop) != null) Run("drag HairDry " + drop, "wait 0.5");
			Assert.Empty(Object.FindObjectsOfType<P005Bubble>());
			Assert.Empty(Object.FindObjectsOfType<P005WaterDrop>());
			Assert.Null(GameObject.Find("NextSceneBtn"));

			Run("wait 3");
			Assert.Equal(1f, Bar());
			Assert.NotNull(GameObject.Find("NextSceneBtn"));
			Assert.Equal(1, PlayerPrefs.GetInt("RewardHeart", 0));
		}

		// A heart reports the bar once its value is in; a landed heart is not called again by later changes.
		[Fact]
		public void ALandedHeartIsNotCalledByLaterChanges() {
			Run("load P005", "wait 2");
			int reports = 0;
			FlyHeart.CreateHeart(0.1f, value => reports++);
			Run("wait 2");
			Assert.Equal(1, reports);

			Run("drag Razor Bubble01", "wait 2");
			Assert.Equal(0.2f, Bar(), 3);
			Assert.Equal(1, reports);
		}

		[Fact]
		public void ABubblePopsOnlyForTheRazorHairWaterAndCleanser() {
			Run("load P005", "wait 2");

			Run("drag HairDry Bubble05", "drag Perfume Bubble05", "wait 0.5");
			Assert.NotNull(Item("Bubble05"));
			Assert.True(Item("Bubble05").GetComponent<Collider>().enabled);

			Run("drag HairWater Bubble05", "wait 0.3");
			Assert.Null(Item("Bubble05"));
			Run("drag Cleanser Bubble02", "wait 0.3");
			Assert.Null(Item("Bubble02"));
		}

		[Fact]
		public void ThePerfumeFinishesOnce() {
			Run("load P005", "wait 2", "drag Perfume Art/Prince/prince", "wait 7");
			Assert.Equal(0f, TimeProgress().fillAmount);
			Assert.Equal(0.1f, Bar(), 3);

			Run("drag Perfume Art/Prince/prince", "wait 7");
			Assert.Equal(0f, TimeProgress().fillAmount);
			Assert.Equal(0.1f, Bar(), 3);
		}

		// A tool dragged off the tray follows the touch; let go away from the prince, it glides back to its place.
		[Fact]
		public void ADraggedToolGoesBackToTheTray() {
			Run("load P005", "wait 2");
			Transform razor = GameObject.Find("UI Root/Screen_Bottom/TrayContainer/ControlRoot/Razor").transform;
			Vector3 home = razor.localPosition;
			Run("drag Razor 300,500");
			// 0.1 s after the release it is on its way back; by 0.3 s it is home.
			Assert.True(razor.localPosition.y > home.y + 100);
			Run("wait 0.25");
			Assert.Equal(home.x, razor.localPosition.x, 2);
			Assert.Equal(home.y, razor.localPosition.y, 2);
		}

		[Fact]
		public void TheTraysToolsAreInertUntilItHasMovedIn() {
			Run("load P005", "wait 0.3", "drag Razor Bubble01", "wait 1");
			Assert.NotNull(Item("Bubble01"));
			Assert.True(Item("Bubble01").GetComponent<Collider>().enabled);
		}
	}
}
