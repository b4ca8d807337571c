using UnityEngine;
using Xunit;

namespace Game.Tests {

	// The player's touches in the title CG (Input -> UICamera -> DragObject).
	public class TouchTests : GameTest {

		// NGUI does not hit a widget it does not draw: a tap where the title's hidden Skip sits reaches the cover under it.
		[Fact]
		public void ATapOnTheHiddenSkipShowsItInsteadOfSkipping() {
			Run("load TitleCg", "wait 0.5", "tap Skip", "wait 0.2");
			Assert.Equal(1f, GameObject.Find("Skip").GetComponent<UISprite>().alpha);
			Assert.False(LoadingScene.IsLoading);
			Assert.Equal("TitleCg", Application.loadedLevelName);
		}
	}
}
