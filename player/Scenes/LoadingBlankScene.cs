// The blank scene the loading passes through, so the old scene is released before the target loads.
using UnityEngine;

namespace Player {

	public static partial class Scenes {
		[Scene]
		public static void LoadingBlankScene() {
			Build.MainCamera(null, "Main Camera");
		}
	}
}
