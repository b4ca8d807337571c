// The home scene (MainScene): the UI Root with the anchors and the library root object that the base classes look up,
// the buttons into P001, P005, the photo and the dance scene, the four saved-dance slots, and a cloud in the sky.
using UnityEngine;

namespace Player {

	public static partial class Scenes {
		// A [Scene] method named Main would be a second entry point of the player, so the builder registers itself
		// under the scene's name.
		[System.Runtime.CompilerServices.ModuleInitializer]
		internal static void RegisterMainScene() {
			EngineLoop.RegisterScene("Main", MainScene);
		}

		public static void MainScene() {
			GameObject uiRoot = Build.UIRoot();
			Build.MainCamera(null, "Main Camera", 0, 0, 0);

			// The NGUI anchors under UI Root that the base classes and the ads offsets look up.
			Build.Anchor(uiRoot, "Screen_Top", UIAnchor.Side.Top);
			Build.BaseAnchors(uiRoot);
			Build.Anchor(uiRoot, "Screen_Center", UIAnchor.Side.Center);

			// The studio library's root object; LoadingScene.GotoScene takes it off its parent.
			Build.Node("_LBLibraryUnity_", uiRoot);

			// The way into each page that no other page leads to.
			string[] pages = { "P001", "P005", "PhotoScene", "DanceScene" };
			for (int i = 0; i < pages.Length; i++)
				Build.Button(uiRoot, pages[i], null, null, -300 + 200 * i, 100, 160, 120);

			// The saved dances' slots (MainScene shows the saved ones with their pictures).
			for (int i = 0; i < 4; i++) {
				GameObject slot = Build.Node("Video" + i, uiRoot, -300 + 200 * i, -200);
				Build.Add<UITexture>(slot, t => { t.width = 160; t.height = 120; t.depth = 5; });
				Build.Add<BoxCollider>(slot, c => c.size = new Vector3(160, 120, 1));
				Build.Add<UIButton>(slot);
			}

			// A cloud drifting across the sky, 10 units in front of the camera.
			GameObject cloud = Build.Node("cloud", Build.Node("Sky"), 0, 2, 10);
			Build.Renderer<MeshRenderer>(cloud);
			Build.Add<CloudMove>(cloud, c => { c.screenTimes = 1.2f; c.speed = 4; c.easeType = Holoville.HOTween.EaseType.Linear; });

			Build.Add<global::MainScene>(Build.Node("PBase"));
		}
	}
}
