using System.Collections.Generic;
using System.Linq;
using Player;
using UnityEngine;
using Xunit;

namespace Game.Tests {

	// The stores, the get-free and scene-lock panels and the info dialog, behind the billing stand-in (answers unpaid).
	public class StoreTests : GameTest {
		static readonly string[] Products = { "GetAll", "NoAds", "Spa", "Date", "W_Dress", "W_MakeUp", "M_Dress" };
		const string MainStore = "UI Root/Screen_Center/Store(Clone)";
		const string MiniStore = "UI Root/Screen_Center/MiniStore(Clone)";

		// Main holds the popups' parents: "UI Root" with its camera, and Screen_Center under it.
		static void PopupScene() {
			Run("load Main", "wait 0.1");
		}

		static GameObject Find(string path) { return GamePlayer.FindAny(path); }

		static bool Shows(string path) {
			GameObject go = Find(path);
			return go != null && go.activeInHierarchy;
		}

		static bool AnythingPurchased() {
			return Common.IsInAppPurchased() || Common.IsSpaPurchased() || Common.IsDatePurchased() || Common.IsW_DressPurchased()
				|| Common.IsW_MakeUpPurchased() || Common.IsM_DressPurchased() || WJUtils.IsAdsRemoved();
		}

		// The store lists every product with its price; buying answered unpaid unlocks nothing and the store stays open.
		[Fact]
		public void AnUnpaidPurchaseUnlocksNothingAndLeavesTheStoreOpen() {
			PopupScene();
			Store.ShowMainStore();
			Wait(0.5f);
			foreach (string p in Products) {
				Assert.Equal(p, Find(MainStore + "/" + p).GetComponent<UISprite>().spriteName);
				Assert.Equal("$1.99", Find(MainStore + "/" + p + "/Price").GetComponent<UILabel>().text);
				Assert.False(Shows(MainStore + "/" + p + "/Purchased"));
			}

			int calls = WJUtils.Calls.Count;
			Run("tap " + MainStore + "/GetAll", "tap " + MainStore + "/Spa");
			Wait(1.5f);

			Assert.Equal(new[] { "InAppPurchase(9002, iap.getall)", "InAppPurchase(9002, iap.spa)" },
				WJUtils.Calls.Skip(calls).Where(c => c.StartsWith("InAppPurchase")));
			Assert.False(AnythingPurchased());
			Assert.True(Shows(MainStore));
			foreach (string p in Products) {
				Assert.True(Find(MainStore + "/" + p).GetComponent<Collider>().enabled);
				Assert.True(Shows(MainStore + "/" + p + "/Price"));
				Assert.False(Shows(MainStore + "/" + p + "/Purchased"));
			}
		}

		// With the whole pack bought (by the test), its products show as purchased, and the store closes itself a second
		// after the next purchase result.
		[Fact]
		public void WithTheWholePackBoughtTheStoreMarksItAndClosesAfterAPurchaseResult() {
			WJUtils.SetInAppPurchased(StoreTemplate.Tem("GetAll").IapId, true);
			PopupScene();
			Store.ShowMainStore();
			Wait(0.5f);
			foreach (string p in Products.Where(p => p != "NoAds")) {
				Assert.True(Shows(MainStore + "/" + p + "/Purchased"));
				Assert.False(Shows(MainStore + "/" + p + "/Price"));
				Assert.False(Find(MainStore + "/" + p).GetComponent<Collider>().enabled);
			}
			// Ads are bought apart from the pack.
			Assert.True(Shows(MainStore + "/NoAds/Price"));

			Run("tap " + MainStore + "/NoAds");
			Wait(0.5f);
			Assert.True(Shows(MainStore));
			Wait(1f);
			Assert.Null(Find(MainStore));
		}

		// The mini store shows the one product it was opened for; "buy all" swaps it for the main store; close removes the
		// store, raises Store.OnHide and brings back the banner that showed before.
		[Fact]
		public void TheMiniStoreSwapsForTheMainStoreWhichClosesWithOnHideAndTheBannerBack() {
			int hides = 0;
			Store.EventStore onHide = () => hides++;
			Store.OnHide += onHide;
			try {
				PopupScene();
				Common.ShowAds(Common.AdsPosition.Bottom);
				Store.ShowMiniStore(Store.StoreType.W_Dress);
				Wait(0.5f);
				Assert.False(WJUtils.IsAdsVisible());
				Assert.Equal("W_Dress", Find(MiniStore + "/W_Dress").GetComponent<UISprite>().spriteName);
				Assert.Equal("$1.99", Find(MiniStore + "/W_Dress/Price").GetComponent<UILabel>().text);

				Run("tap " + MiniStore + "/BuyAll");
				Wait(0.5f);
				Assert.Null(Find(MiniStore));
				Assert.True(Shows(MainStore + "/M_Dress"));
				Assert.Equal(0, hides);

				Run("tap " + MainStore + "/Close");
				Wait(0.5f);
				Assert.Null(Find(MainStore));
				Assert.Equal(1, hides);
				Assert.True(WJUtils.IsAdsVisible());
			} finally {
				Store.OnHide -= onHide;
			}
		}

		// The scene-lock panel opens the spa mini store after a second and stays while unpaid; once the spa pack is
		// bought (by the test) it closes itself on its next refresh.
		[Fact]
		public void TheSceneLockPanelStaysUnpaidAndClosesOnceTheSpaPackIsBought() {
			PopupScene();
			SceneLockPanel.Popup("P003");
			Wait(1.2f);
			Assert.True(Shows(MiniStore + "/Spa"));
			Assert.True(Find("UI Root/SceneLockPanel(Clone)/lock").GetComponent<Collider>().enabled);
			Run("tap " + MiniStore + "/Spa");
			Wait(2f);
			Assert.False(Common.IsSpaPurchased());
			Assert.True(Shows("UI Root/SceneLockPanel(Clone)"));

			WJUtils.SetInAppPurchased(StoreTemplate.Tem("Spa").IapId, true);
			Wait(1.4f);
			Assert.Null(Find("UI Root/SceneLockPanel(Clone)"));
		}

		// The get-free panel shows the watched videos (PlayerPrefs GETFREE_VIDEO_TIMES) against the template's
		// GetfreeTimes; at the goal "get" unlocks the key and spends one goal's worth, carrying the rest over.
		[Fact]
		public void TheGetFreePanelCountsWatchedVideosTowardTheGoalAndSpendsThemOnGet() {
			int gets = 0;
			ED_Void onGet = () => gets++;
			GetFreePanel.OnGetFreeCallback += onGet;
			try {
				PlayerPrefs.SetInt("GETFREE_VIDEO_TIMES", 2);
				PopupScene();
				GetFreePanel.Popup("P003");
				Wait(0.5f);
				const string panel = "UI Root/GetFreePanel(Clone)";
				Assert.Equal("2/3", Find(panel + "/Times").GetComponent<UILabel>().text);
				Assert.Equal(2f / 3f, Find(panel + "/schedule").GetComponent<UISprite>().fillAmount, 3);
				// No reward video is ever ready: connecting, no watch button, no get button.
				Assert.True(Shows(panel + "/connecting"));
				Assert.False(Shows(panel + "/watch"));
				Assert.False(Shows(panel + "/get"));

				PlayerPrefs.SetInt("GETFREE_VIDEO_TIMES", 5);
				Wait(1f);
				Assert.Equal("3/3", Find(panel + "/Times").GetComponent<UILabel>().text);
				Assert.True(Shows(panel + "/get"));
				Assert.False(Shows(panel + "/connecting"));
				Assert.False(GetFreePanel.IsUnlock("P003"));

				Run("tap " + panel + "/get");
				Wait(0.5f);
				Assert.Null(Find(panel));
				Assert.Equal(2, PlayerPrefs.GetInt("GETFREE_VIDEO_TIMES"));
				Assert.True(GetFreePanel.IsUnlock("P003"));
				Assert.Equal(1, gets);
			} finally {
				GetFreePanel.OnGetFreeCallback -= onGet;
			}
		}

		// The info dialog's buttons reach their services by name; close removes it.
		[Fact]
		public void TheInfoDialogOpensSendsMailAndCloses() {
			PopupScene();
			InfoDialog.ShowDialog();
			Wait(0.5f);
			Assert.True(Shows("UI Root/InfoDialog(Clone)"));
			int calls = WJUtils.Calls.Count;
			Run("tap UI Root/InfoDialog(Clone)/ButtonEmail");
			Assert.StartsWith("SendEMail(contact@torvilor.com|", WJUtils.Calls.Skip(calls).Single());

			Run("tap UI Root/InfoDialog(Clone)/ButtonClose");
			Wait(0.5f);
			Assert.Null(Find("UI Root/InfoDialog(Clone)"));
		}
	}
}
