/*
 * Drives the dress-up scene through the shared GamePlayer commands and checks three results of
 * each pick: the "[Role1001_Dress<Type>]" PlayerPrefs key, which lower-case child of the princess
 * is active, and the picker item's ScrollItem state. The heart tests count distinct picks in
 * tenths of the bar. The last two tests call P002Role directly to write, read and delete a
 * role.plist folder inside the test's own data folder, which GameTest deletes afterwards.
 */
using System.Collections.Generic;
using System.IO;
using PlistCS;
using UnityEngine;
using Xunit;

namespace Game.Tests {

	// The princess's dress-up (P002Scene): the picker puts items on the princess and saves them per role, a locked
	// item opens the mini store, distinct picks fill the heart bar, and the outfit comes back on a new visit.
	public class P002Tests : GameTest {

		static float Bar() { return GameObject.Find("HeartProgressBar").GetComponent<UIProgressBar>().value; }

		/// <summary>
		/// An item counts as worn when the princess's child named by its lower-case resource name
		/// is active, so hidden defaults and unworn items read false.
		/// </summary>
		static bool Worn(string resName) { return GameObject.Find("princess").transform.Find(resName).gameObject.activeSelf; }

		static ScrollItem.State StateOf(string key) { return GameObject.Find(key).GetComponent<ScrollItem>().CurState; }

		[Fact]
		public void APickPutsTheDressOnAndSavesItAndASecondPickTakesItOff() {
			Run("load P002", "wait 2", "tap Dress_02", "wait 1.5");
			Assert.Equal("Dress_02", PlayerPrefs.GetString("[Role1001_DressDress]"));
			Assert.True(Worn("dress_02"));
			Assert.False(Worn("dress_01"));
			Assert.Equal(ScrollItem.State.Selected, StateOf("Dress_02"));

			Run("tap Dress_02", "wait 1.5");
			// The "none" fallback shows that taking an item off stores an empty string rather than
			// removing the key.
			Assert.Equal("", PlayerPrefs.GetString("[Role1001_DressDress]", "none"));
			Assert.False(Worn("dress_02"));
			Assert.True(Worn("dress_01"));	// the default dress
			Assert.Equal(ScrollItem.State.Normal, StateOf("Dress_02"));

			// Pulled out of the list to the left, an item is picked too.
			Run("drag Dress_03 700,384", "wait 1.5");
			Assert.Equal("Dress_03", PlayerPrefs.GetString("[Role1001_DressDress]"));
		}

		[Fact]
		public void ALockedItemOpensTheMiniStoreAndIsNotPutOn() {
			Run("load P002", "wait 2", "tap Dress_05", "wait 1");
			Assert.Equal(ScrollItem.State.Locked, StateOf("Dress_05"));
			Assert.NotNull(GameObject.Find("UI Root/Screen_Center/MiniStore(Clone)/W_Dress"));
			Assert.Equal("", PlayerPrefs.GetString("[Role1001_DressDress]", "none"));
		}

		[Fact]
		public void TheHeartBarFillsFromDistinctItemsOnlyAndShowsNextOnce() {
			// On, off, on: three taps of one item give a single tenth, so a repeat never adds to
			// the bar.
			Run("load P002", "wait 2", "tap Dress_01", "wait 0.5", "tap Dress_01", "wait 0.5", "tap Dress_01", "wait 3");
			Assert.Equal(0.1f, Bar(), 3);

			// Count so far: Dress_01 to Dress_03 make three. Two each of Hair, Crown and Earring
			// make nine. Earring_03 makes ten, which fills the bar (10 × 0.1 = 1).
			Run("tap Dress_02", "wait 0.5", "tap Dress_03", "wait 0.5");
			foreach (string type in new[] { "Hair", "Crown", "Earring" }) {
				Run("tap " + type + "Tab", "wait 1.2");
				Run("tap " + type + "_01", "wait 0.5", "tap " + type + "_02", "wait 0.5");
				if (type == "Hair") Assert.Null(GameObject.Find("NextSceneBtn"));
			}
			Run("tap Earring_03", "wait 3");
			Assert.Equal(1f, Bar());
			Assert.NotNull(GameObject.Find("NextSceneBtn"));
			Assert.Equal(1, PlayerPrefs.GetInt("RewardHeart", 0));

			// With the bar already full, further new picks leave the reward heart at one.
			Run("tap NecklaceTab", "wait 1.2", "tap Necklace_01", "wait 0.5", "tap Necklace_02", "wait 3");
			Assert.Equal(1, PlayerPrefs.GetInt("RewardHeart", 0));

			Run("tap NextSceneBtn", "wait 2");
			Assert.Equal("P003", Application.loadedLevelName);
		}

		[Fact]
		public void NextGoesHomeWithThreeRewardHearts() {
			// Starting with three reward hearts sends Next home instead of on to P003.
			Singleton<GameProgressData>.Instance.ChangeRewardHeart(3);
			Run("load P002", "wait 2");
			// Next is inactive at load and GameObject.Find skips inactive objects, so the button
			// is reached through its parent's transform and turned on by hand.
			GameObject.Find("UI Root").transform.Find("Screen_TopRight/NextSceneBtn").gameObject.SetActive(true);
			Run("tap NextSceneBtn", "wait 2");
			Assert.Equal("Main", Application.loadedLevelName);
		}

		[Fact]
		public void TheSavedOutfitComesBackOnANewLoad() {
			Run("load P002", "wait 2", "tap Dress_02", "wait 0.5", "tap Dress_03", "wait 0.5", "tap NecklaceTab", "wait 1.2", "tap Necklace_02", "wait 1");
			Run("load P002", "wait 2");
			Assert.True(Worn("dress_03"));
			Assert.False(Worn("dress_01"));
			Assert.True(Worn("necklace_02"));
			Assert.Equal(ScrollItem.State.Selected, StateOf("Dress_03"));
		}

		[Fact]
		public void DraggingThePrincessTurnsHerAndATabMovesTheCamera() {
			Run("load P002", "wait 2");
			Transform princess = GameObject.Find("princess").transform;
			Run("drag princess 700,300", "wait 0.5");
			// The drag turns her 58 degrees; localEulerAngles reports it as 360 − 58 = 302.
			Assert.Equal(360f - 58f, princess.localEulerAngles.y, 0);

			Run("tap CrownTab", "wait 1.5");
			Assert.Equal(GameObject.Find("Art/Camera_01").transform.position, GameObject.Find("Art/Camera").transform.position);
			Assert.Equal(0f, princess.localEulerAngles.y, 1);	// the type change turns her back
			Run("tap ShoesTab", "wait 1.5");
			Assert.Equal(GameObject.Find("Art/Camera_02").transform.position, GameObject.Find("Art/Camera").transform.position);
		}

		[Fact]
		public void SaveAndLoadRolePListRoundTripAnOutfit() {
			Run("load P002", "wait 2");
			P002Role role = GameObject.Find("princess").GetComponent<P002Role>();
			role.PutonDress(PrincessRole.E_DressUpType.Dress, "Dress_05");
			role.PutonDress("Necklace", "Necklace_03");
			var lip = new Texture2D(4, 4);
			// A saved lipstick texture is what SaveRolePList lists under "Lipstick" and copies
			// into the folder as lipstick.png.
			GameUtils.SaveTextureToPersistent(lip, "lipstick");
			string dir = Path.Combine(DataDir, "Role0");
			role.SaveRolePList(dir);

			// Plist arrays come back as List<object>, so the lipstick entry is compared with one.
			var dict = (Dictionary<string, object>)Plist.readPlist(dir + "/role.plist");
			Assert.Equal("1001", dict["RoleKey"]);
			Assert.Equal("Dress_05", dict["Dress"]);
			Assert.Equal("Necklace_03", dict["Necklace"]);
			Assert.Equal(new List<object> { "lipstick" }, dict["Lipstick"]);
			Assert.False(dict.ContainsKey("Crown"));	// nothing worn there
			Assert.True(File.Exists(dir + "/lipstick.png"));

			// Both items are taken off first, so only LoadRolePList can bring them back on.
			role.TakeoffDress("Dress");
			role.TakeoffDress("Necklace");
			Assert.False(Worn("dress_05"));
			role.LoadRolePList(dir);
			Assert.True(Worn("dress_05"));
			Assert.False(Worn("dress_01"));
			Assert.True(Worn("necklace_03"));

			role.DeleteRolePList(dir);
			Assert.False(Directory.Exists(dir));
		}

		[Fact]
		public void ALoadedOutfitIsWhatTheCrownFollowsAndWhatASecondSaveWrites() {
			Run("load P002", "wait 2", "tap HairTab", "wait 1.2", "tap Hair_02", "wait 0.5", "tap CrownTab", "wait 1.2", "tap Crown_01", "wait 0.5");
			P002Role role = GameObject.Find("princess").GetComponent<P002Role>();
			string dir = Path.Combine(DataDir, "Role0"), again = Path.Combine(DataDir, "Role1");
			role.SaveRolePList(dir);
			// The hair changes after the save, so the load has to undo it.
			Run("tap HairTab", "wait 1.2", "tap Hair_03", "wait 0.5");

			role.LoadRolePList(dir);
			Run("wait 0.1");
			Transform crown = GameObject.Find("princess").transform.Find("Bip001 Head/location_crown");
			// The crown sits under the slot named for the hair; only the loaded Hair_02's slot
			// holds it.
			Assert.Equal(1, crown.Find("_02").childCount);	// on the loaded hair
			Assert.Equal(0, crown.Find("_03").childCount);
			role.SaveRolePList(again);
			// The second save writes the loaded hair, not Hair_03, which was worn before the load.
			Assert.Equal("Hair_02", ((Dictionary<string, object>)Plist.readPlist(again + "/role.plist"))["Hair"]);
		}
	}
}
