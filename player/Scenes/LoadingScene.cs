// The loading overlay scene, opened additively over the current scene: LoadingScene with its NGUI art that
// LoadingFade01 fades.
using UnityEngine;

namespace Player {

	public static partial class Scenes {
		[Scene]
		public static void LoadingScene() {
			GameObject root = Build.Node("LoadingScene");
			root.layer = Build.UILayer;
			GameObject panel = Build.Node("Panel", root);
			Build.Add<UIPanel>(panel, p => p.depth = 1000);
			Build.Add<UISprite>(Build.Node("Background", panel), s => { s.spriteName = "loading_bg"; s.width = 1024; s.height = 768; s.color = Color.black; });
			Build.Add<global::LoadingScene>(root, l => l.LoadingFadeType = global::LoadingScene.FadeType.Fade_01);
		}
	}
}
