// The home scene. Its own script is not in the code: the scene holds the UI Root with the anchors and the library
// root object that the base classes look up, and the popup menu as PBase.CreatePopupMenu adds it.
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
			Build.MainCamera(null, "Main Camera");

			// The NGUI anchors under UI Root that the base classes and the ads offsets look up.
			Build.Anchor(uiRoot, "Screen_Top", UIAnchor.Side.Top);
			Build.BaseAnchors(uiRoot);
			Build.Anchor(uiRoot, "Screen_Center", UIAnchor.Side.Center);

			// The studio library's root object; LoadingScene.GotoScene takes it off its parent.
			Build.Node("_LBLibraryUnity_", uiRoot);

			// PBase.CreatePopupMenu: the prefab under UI Root, named PopupMenu, without its home button.
			GameObject menu = NGUITools.AddChild(uiRoot, Resources.Load("UI/Base/Prefabs/PopupMenu") as GameObject);
			menu.name = "PopupMenu";
			Object.DestroyImmediate(menu.FindGameObjectByName("but_home"));
		}
	}
}
