// The title CG scene: the movie on the TV, the cover over it that a tap toggles "Skip" with, and Skip (TitleCgScene).
using UnityEngine;

namespace Player {

	public static partial class Scenes {
		[Scene]
		public static void TitleCg() {
			GameObject uiRoot = Build.UIRoot();
			Camera main = Build.MainCamera(null, "Main Camera");

			GameObject tv = Build.Node("TV", null, 0, 0, 0);
			Build.Renderer<MeshRenderer>(tv);
			GameObject movie = Build.Node("MovieTexture", tv);
			Build.Renderer<MeshRenderer>(movie);
			// The CG lasts 6 s: past it the movie ends and the scene goes on to Main by itself.
			Build.Add<MMT.MobileMovieTexture>(movie, m => m.length = 6f);

			// The cover over the whole screen (above the event mask that TitleCgScene leaves at depth 0).
			GameObject cover = Build.Node("EventCover", uiRoot);
			Build.Add<UIWidget>(cover, w => { w.width = 1024; w.height = 768; w.depth = 1; });
			Build.Add<BoxCollider>(cover, c => c.size = new Vector3(1024, 768, 1));
			Build.Add<DragObject>(cover, d => { d.NoTouchEffect = true; d.CanDragMove = false; });

			// TitleCgScene adds its DragObject and hides it.
			Build.Sprite(uiRoot, "Skip", "Skip", 420, -320, 140, 70, 2);

			Build.Add<TitleCgScene>(Build.Node("TitleCg"));
		}
	}
}
