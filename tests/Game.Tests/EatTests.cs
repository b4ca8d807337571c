using Player;
using UnityEngine;
using Xunit;

namespace Game.Tests {

	// The eat and tea scene: feeding the roles (eat animation, its events, the idle return), food let go beside the
	// table falling to the floor, the teapot's pour, and a tap's gesture.
	public class EatTests : GameTest {

		static T Role<T>(string path) where T : RoleBase { return GameObject.Find(path).GetComponent<T>(); }
		static int EatValue(RoleBase role) { return role.ani.animator.GetInteger("eat"); }

		[Fact]
		public void FeedingPlaysTheEatAnimationBlocksASecondFeedUntilIdleAndThenFeedsAgain() {
			Run("load EatScene", "wait 1");
			Princess princess = Role<Princess>("Art/Princess/princess");
			FingerTip finger = GameObject.Find("UI Root/finger").GetComponent<FingerTip>();
			DampBox box = GameObject.Find("Art/Table/box").GetComponent<DampBox>();
			Assert.True(finger.EnableTip);

			Run("drag Art/Table/Food1/cake Art/Princess/princess", "wait 0.5");
			Assert.Equal(1, EatValue(princess));
			Assert.True(princess.ani.getCurrentInfo().IsName("eat"));
			Assert.False(princess.canEat);
			Assert.False(box.isOpen);
			Assert.False(finger.EnableTip);
			// The Eat(1) event: fork and plate out, the food on the plate shrinking, the eat sound.
			Assert.True(princess.fork.activeSelf);
			Assert.True(princess.plate.activeSelf);
			GameObject eaten = princess.ObjInHand;
			Assert.Same(princess.plate.transform, eaten.transform.parent);
			Assert.True(eaten.transform.localScale.x < 1f);
			Assert.True(Common.IsPlaySoundEffect("P008:009"));

			// While she eats a second food is refused: it stays where it was dropped, uneaten.
			Run("drag Art/Table/Food2/cookie Art/Princess/princess");
			NormalFood cookie = GameObject.Find("Art/Table/Food2/cookie").GetComponent<NormalFood>();
			Assert.Equal(0, cookie.currentEatTime);
			Assert.Same(eaten, princess.ObjInHand);

			// The Eat(0) event and the end of the state: back to idle, the food gone, the box open, the hint back.
			for (int frames = 0; EatValue(princess) != 0 && frames < 300; frames++) EngineLoop.Step();
			Assert.Equal(0, EatValue(princess));
			Assert.False(princess.plate.activeSelf);
			Assert.False(princess.fork.activeSelf);
			Assert.True(eaten == null);
			Assert.True(box.isOpen);
			Assert.True(finger.EnableTip);
			Assert.False(princess.canEat);
			Run("wait 0.3");
			Assert.True(princess.canEat);
			Assert.True(princess.ani.getCurrentInfo().IsName("idle"));

			// The cake made again at its place is eaten now.
			Run("drag Art/Table/Food1 Art/Princess/princess", "wait 0.5");
			Assert.Equal(1, EatValue(princess));
			Assert.True(princess.plate.activeSelf);
		}

		[Fact]
		public void ARoleThatIsNotIdleIsNotFed() {
			Run("load EatScene", "wait 1", "tap Art/Princess/princess", "wait 0.2");
			Princess princess = Role<Princess>("Art/Princess/princess");
			Assert.True(EatValue(princess) >= 5);
			Assert.True(princess.canEat);

			Run("drag Art/Table/Food1/cake Art/Princess/princess");
			Food cake = GameObject.Find("Art/Table/Food1/cake").GetComponent<Food>();
			Assert.True(cake.gameObject.activeSelf);
			Assert.Equal(0, cake.currentEatTime);
			Assert.False(princess.plate.activeSelf);
			Assert.True(EatValue(princess) >= 5);
		}

		[Fact]
		public void FoodLetGoBesideTheTableFallsToTheFloorAndIsMadeAgainAtItsPlace() {
			Run("load EatScene", "wait 1");
			GameObject cookie = GameObject.Find("Art/Table/Food2/cookie");
			Vector3 place = cookie.transform.position;

			Run("drag Art/Table/Food2/cookie 100,250");
			Assert.True(cookie.activeSelf);
			Run("wait 2");
			Assert.False(cookie.activeSelf);
			Assert.True(cookie.transform.position.y < -4f);
			// The one made again stays in its slot on the table.
			Transform again = GameObject.Find("Art/Table/Food2/cookie(Clone)").transform;
			Assert.Equal(place, again.position);
			Assert.Equal(Vector3.one, again.localScale);
		}

		[Fact]
		public void TheTeapotPoursOnlyIntoTheRolesCupWhoseDrinkIsUsedUp() {
			Run("load EatScene", "wait 1");
			DrinkTea cup1 = GameObject.Find("Art/Table/Cup1/cup").GetComponent<DrinkTea>();
			DrinkTea cup2 = GameObject.Find("Art/Table/Cup2/cup").GetComponent<DrinkTea>();
			TeaFood teapot = GameObject.Find("Art/Table/Teapot/teapot").GetComponent<TeaFood>();
			Vector3 home = teapot.transform.position;

			// The prince drinks his cup: it goes to his hand, its tea drains, and it is back empty.
			Run("drag Art/Table/Cup2/cup Art/Prince/prince", "wait 0.5");
			Assert.False(cup2.gameObject.activeSelf);
			Assert.True(Role<Prince>("Art/Prince/prince").ObjInHand.activeSelf);
			Run("wait 3.5");
			Assert.True(cup2.gameObject.activeSelf);
			Assert.Null(cup2.GetComponentInChildren<FluidCtrl>());
			Assert.Equal(1, cup2.currentEatTime);

			// On the princess, whose cup is full, the pot does not pour: it stays where it was dropped.
			Run("drag Art/Table/Teapot/teapot Art/Princess/princess", "wait 2");
			Assert.True(teapot.GetComponent<BoxCollider>().enabled);
			Assert.Single(cup1.GetComponentsInChildren<FluidCtrl>());
			Assert.NotEqual(home, teapot.transform.position);

			// On the prince it flies to his cup, pours (the cup full again, drinkable), and flies home.
			Run("drag Art/Table/Teapot/teapot Art/Prince/prince", "wait 0.5");
			Assert.False(teapot.GetComponent<BoxCollider>().enabled);
			Run("wait 1.5");
			FluidCtrl tea = cup2.GetComponentInChildren<FluidCtrl>();
			Assert.NotNull(tea);
			Assert.Equal(0, cup2.currentEatTime);
			Assert.Single(cup1.GetComponentsInChildren<FluidCtrl>());
			Run("wait 2");
			Assert.Equal(home, teapot.transform.position);
			Assert.True(teapot.GetComponent<BoxCollider>().enabled);
			Assert.True(tea.GetComponent<LBFluidWave>().BaseHeight > 0f);
		}

		[Fact]
		public void ATapOnTheIdlePrincePlaysAGestureThenIdle() {
			Run("load EatScene", "wait 1", "tap Art/Prince/prince", "wait 0.3");
			Prince prince = Role<Prince>("Art/Prince/prince");
			int index = EatValue(prince) - 4;
			Assert.Contains(index, new[] { 1, 2, 4, 5 });
			if (index == 5) {
				// The flower trick: no voice; halfway the flower turns into a bird, with the magic sound.
				Assert.True(prince.flower.activeSelf);
				Run("wait 2.2");
				Assert.False(prince.flower.activeSelf);
				Assert.NotNull(prince.transform.Find("Bird(Clone)"));
				Assert.True(Common.IsPlaySoundEffect("P008:011"));
			}
			else
				Assert.True(Common.IsPlaySoundEffect("P008:00" + (index + 2) + "_1"));
			Run("wait 4");
			Assert.Equal(0, EatValue(prince));
			Assert.True(prince.ani.getCurrentInfo().IsName("idle"));
		}
	}
}
