/*
 * Tests for the heart counters in GameProgressData, template lookup by key, and the bundle
 * manifest's JSON round trip.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

namespace Game.Tests {

	public class DataTests : GameTest {
		[Fact]
		public void RewardHeartsRefuseANegativeTotal() {
			var data = GameProgressData.Instance;
			data.SaveRewardHeart(5);
			// 5 - 7 would be -2, so the change is refused and the total stays 5.
			Assert.False(data.ChangeRewardHeart(-7));
			Assert.Equal(5, data.GetRewardHeart());
			Assert.True(data.ChangeRewardHeart(-2));
			// 5 - 2 = 3 is accepted and stored under the "RewardHeart" preference.
			Assert.Equal(3, PlayerPrefs.GetInt("RewardHeart", 0));
		}

		[Fact]
		public void CollectedHeartsAreCappedAtThreeAndRefuseANegativeTotal() {
			var data = GameProgressData.Instance;
			data.SaveCollectHeart(2);
			// 2 + 4 = 6 is capped at 3, and the call still returns true.
			Assert.True(data.ChangeCollectHeart(4));
			Assert.Equal(3, data.GetCollectHeart());
			// 3 - 4 is refused, while 3 - 3 = 0 is allowed.
			Assert.False(data.ChangeCollectHeart(-4));
			Assert.Equal(3, data.GetCollectHeart());
			Assert.True(data.ChangeCollectHeart(-3));
			Assert.Equal(0, data.GetCollectHeart());
		}

		[Fact]
		public void TemplatesAreFoundByTheirKeyParts() {
			DressupTemplate dress = DressupTemplate.Tem("Hair_01");
			Assert.NotNull(dress);
			Assert.Equal("Hair", dress.Type);
			// Only the full key "Hair_01" finds a template; "Hair" alone returns null.
			Assert.Null(DressupTemplate.Tem("Hair"));

			SoundTemplate sound = SoundTemplate.Tem("Common", "button");
			Assert.Equal("button", sound.Name);
			Assert.Null(SoundTemplate.Tem("P008", 1));
		}

		[Fact]
		public void BundleManifestRoundTripsThroughJson() {
			var manifest = new AssetsBundleMainfest();
			// An empty manifest serializes to an empty string.
			Assert.Equal(string.Empty, manifest.ToJson());
			manifest.ResMainfest["Model/princess"] = new AssetsBundleMainfest.ResVersion("a1", "b2", 3);
			manifest.ResMainfest["UI/atlas"] = new AssetsBundleMainfest.ResVersion("c3", "d4", 7);

			var copy = new AssetsBundleMainfest();
			copy.Deserialize(manifest.ToJson());
			Assert.Equal(2, copy.ResMainfest.Count);
			Assert.Equal(7, copy.ResMainfest["UI/atlas"].Version);
			Assert.Equal("a1", copy.ResMainfest["Model/princess"].UncompressCRC);
			Assert.Equal("d4", copy.ResMainfest["UI/atlas"].CompressCRC);
		}
	}
}
