// Prefab UI/Base/Prefabs/InfoDialog: the info popup (InfoDialog) whose buttons all call its OnButtonClick,
// which tells them apart by name. Blank art.
using UnityEngine;

namespace Player {

	public static partial class Prefabs {
		[Prefab("UI/Base/Prefabs/InfoDialog")]
		public static GameObject InfoDialog() {
			GameObject root = StoreParts.Bare("InfoDialog", 100);
			global::InfoDialog dialog = Build.Add<global::InfoDialog>(root);
			Build.Button(root, "ButtonClose", dialog, "OnButtonClick", 300, 220, 80, 80);
			Build.Button(root, "ButtonFacebook", dialog, "OnButtonClick", -200, -150, 120, 80);
			Build.Button(root, "ButtonEmail", dialog, "OnButtonClick", -60, -150, 120, 80);
			Build.Button(root, "ButtonRate", dialog, "OnButtonClick", 80, -150, 120, 80);
			Build.Button(root, "ButtonConvert", dialog, "OnButtonClick", 220, -150, 120, 80);
			return root;
		}
	}
}
