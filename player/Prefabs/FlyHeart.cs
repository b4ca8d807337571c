// The flying heart (UI/Prefabs/FlyHeart): FlyHeart.CreateHeart adds the FlyHeart component; it looks up "Heart" and its "Trail".
using UnityEngine;

namespace Player {

	public static partial class Prefabs {
		[Prefab("UI/Prefabs/FlyHeart")]
		public static GameObject FlyHeart() {
			GameObject root = Build.Node("FlyHeart");
			root.layer = Build.UILayer;
			GameObject heart = Build.Node("Heart", root);
			Build.Add<UISprite>(heart, s => { s.spriteName = "heart"; s.depth = 50; });
			Build.Add<UISprite>(Build.Node("Trail", heart), s => { s.spriteName = "trail"; s.depth = 49; });
			return root;
		}
	}
}
