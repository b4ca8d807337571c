// The player's touches: `tap PATH` and `drag PATH TO_PATH|x,y`, fed through Input as the mouse, frame by frame.
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

namespace Player {

	public static class Touch {
		/// <summary>
		/// Each press is held for exactly one EngineLoop.Step, so the press and the release land on
		/// separate frames. EngineLoop.Run(0.1f) then runs before the method returns.
		/// </summary>
		public static void Tap(string path, TextWriter o) {
			if (!ScreenPoint(path, o, out Vector3 p)) return;
			o.WriteLine("tap " + path + " at " + Show(p) + Under(p));
			Input.FeedMouse(p, true);
			EngineLoop.Step();
			Input.FeedMouse(p, false);
			EngineLoop.Run(0.1f);
		}

		public static void Drag(string args, TextWriter o) {
			string[] parts = args.Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries);
			if (parts.Length != 2) { o.WriteLine("usage: drag PATH TO_PATH  or  drag PATH x,y"); return; }
			if (!ScreenPoint(parts[0], o, out Vector3 from)) return;
			Vector3 to;
			string[] xy = parts[1].Split(',');
			// The second argument counts as a screen point only if it splits into exactly two
			// invariant-culture floats: "512,384" becomes (512, 384, 0). Anything else is looked
			// up as an object path.
			if (xy.Length == 2 && float.TryParse(xy[0], NumberStyles.Float, CultureInfo.InvariantCulture, out float x)
				&& float.TryParse(xy[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float y)) to = new Vector3(x, y, 0);
			else if (!ScreenPoint(parts[1], o, out to)) return;
			o.WriteLine("drag " + parts[0] + " from " + Show(from) + " to " + Show(to) + Under(to));
			Input.FeedMouse(from, true);
			EngineLoop.Step();
			// After the press frame, the mouse moves in 20 equal steps of one frame each. From
			// (100,0) to (300,0), step 1 is at (110,0) and step 20 at (300,0), where the release
			// happens.
			const int steps = 20;
			for (int i = 1; i <= steps; i++) {
				Input.FeedMouse(Vector3.Lerp(from, to, i / (float)steps), true);
				EngineLoop.Step();
			}
			Input.FeedMouse(to, false);
			EngineLoop.Run(0.1f);
		}

		// The screen point of an object: its collider's (or its own) centre seen through the camera that renders its layer.
		public static bool ScreenPoint(string path, TextWriter o, out Vector3 p) {
			p = Vector3.zero;
			GameObject go = GamePlayer.FindAny(path);
			if (go == null) { o.WriteLine("no object '" + path + "'"); return false; }
			Camera cam = CameraFor(go);
			if (cam == null) { o.WriteLine("no camera sees '" + path + "'"); return false; }
			Collider col = go.GetComponent<Collider>();
			Vector3 world = go.transform.position;
			// When the collider reports bounds, their centre replaces the transform's position.
			if (col != null && col.WorldBounds(out Vector3 min, out Vector3 max)) world = (min + max) * 0.5f;
			p = cam.WorldToScreenPoint(world);
			p.z = 0;
			return true;
		}

		static Camera CameraFor(GameObject go) {
			// Among enabled cameras whose cullingMask includes the object's layer, the highest
			// depth wins. The result is null if none match, which ScreenPoint reports.
			return Object.FindObjectsOfType<Camera>().Where(c => c.enabled && (c.cullingMask & (1 << go.layer)) != 0)
				.OrderByDescending(c => c.depth).FirstOrDefault();
		}

		// What a ray from each camera hits at that point, nearest camera first (for the reader only).
		static string Under(Vector3 p) {
			foreach (Camera c in Object.FindObjectsOfType<Camera>().Where(c => c.enabled).OrderByDescending(c => c.depth)) {
				RaycastHit hit;
				// Only the first camera with a hit is reported, and its cullingMask limits the
				// raycast. The text only goes to the log.
				if (Physics.Raycast(c.ScreenPointToRay(p), out hit, float.PositiveInfinity, c.cullingMask)) return " (over " + Tree.PathOf(hit.collider.transform) + ")";
			}
			return " (over nothing)";
		}

		static string Show(Vector3 p) { return "(" + p.x.ToString("0", CultureInfo.InvariantCulture) + "," + p.y.ToString("0", CultureInfo.InvariantCulture) + ")"; }
	}
}
