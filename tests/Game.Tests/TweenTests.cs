using System.Collections.Generic;
using Player;
using UnityEngine;
using Xunit;

namespace Game.Tests {

	// The game's own tweened components (CloudMove on HOTween, P005Bubble on DOTween) on the engine's frame clock.
	public class TweenTests : GameTest {

		[Fact]
		public void ACloudCrossesToTheFarScreenEdgeJumpsBackAndLoops() {
			Transform cloud;
			Camera cam;
			using (EngineLoop.Defer()) {
				cam = Build.MainCamera(null, z: 0);
				cloud = Build.Node("cloud", null, 0, 2, 10).transform;
				Build.Add<CloudMove>(cloud.gameObject, c => { c.screenTimes = 1; c.speed = 4; c.easeType = Holoville.HOTween.EaseType.Linear; });
			}
			// The screen's half width 10 units in front of the camera (60 degree field of view, 4:3 screen).
			float edge = 10 * Mathf.Tan(30 * Mathf.Deg2Rad) * 4 / 3;
			float firstLeg = edge / 4, lap = 2 * edge / 4;

			var jumps = new List<float>();
			float prevX = cloud.position.x;
			while (Time.time < firstLeg + 2 * lap + 0.5f) {
				Wait(1f / 60);
				Vector3 p = cloud.position;
				Assert.True(p.x <= edge + 1e-3f);
				Assert.Equal(2f, p.y, 3);
				if (p.x < prevX) {
					jumps.Add(Time.time);
					Assert.InRange(cam.WorldToScreenPoint(new Vector3(prevX, 2, 10)).x, Screen.width - 10, Screen.width + 0.5f);
					Assert.InRange(cam.WorldToScreenPoint(p).x, -0.5f, 10);
				}
				prevX = p.x;
			}
			Assert.Equal(3, jumps.Count);
			Assert.InRange(jumps[0], firstLeg, firstLeg + 0.05f);
			Assert.InRange(jumps[1] - jumps[0], lap - 0.05f, lap + 0.05f);
			Assert.InRange(jumps[2] - jumps[1], lap - 0.05f, lap + 0.05f);
		}
	}
}
