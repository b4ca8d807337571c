// The player's `tree [PATH]`: the active hierarchy with what a user would see (sprites, labels, alpha, positions).
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;

namespace Player {

	public static class Tree {
		/// <summary>
		/// With a non-empty path, only the subtree of the object GamePlayer.FindAny returns is
		/// printed, or a "no object" line when it returns null; with an empty path, the scene name
		/// comes first, then every root.
		/// </summary>
		public static void Print(string path, TextWriter o) {
			if (path.Length > 0) {
				GameObject go = GamePlayer.FindAny(path);
				if (go == null) { o.WriteLine("no object '" + path + "'"); return; }
				Write(go.transform, 0, o);
				return;
			}
			o.WriteLine("scene " + Application.loadedLevelName);
			// Each transform maps to its root, and Distinct keeps one entry per root; roots with
			// any hideFlags set are skipped.
			foreach (GameObject root in Object.FindObjectsOfType<Transform>().Select(t => t.root.gameObject).Distinct())
				if (root.hideFlags == HideFlags.None) Write(root.transform, 0, o);
		}

		static void Write(Transform t, int depth, TextWriter o) {
			// An inactive object prints only its name and "(inactive)", with none of its
			// components or children; the indent is two spaces per level.
			if (!t.gameObject.activeSelf) { o.WriteLine(new string(' ', depth * 2) + t.name + " (inactive)"); return; }
			o.WriteLine(new string(' ', depth * 2) + t.name + State(t));
			foreach (Transform c in t) Write(c, depth + 1, o);
		}

		/// <summary>
		/// Up to two decimals in the invariant culture, so output is the same under any device
		/// locale: 1.5f gives "1.5", 0.333f gives "0.33", 2f gives "2".
		/// </summary>
		static string F(float f) { return f.ToString("0.##", CultureInfo.InvariantCulture); }

		static string State(Transform t) {
			var sb = new StringBuilder();
			Vector3 p = t.localPosition;
			// A zero position and an identity rotation are left out; the rotation test uses the
			// quaternion, but the printed values are Euler angles.
			if (p != Vector3.zero) sb.Append(" pos(" + F(p.x) + "," + F(p.y) + "," + F(p.z) + ")");
			Vector3 e = t.localEulerAngles;
			if (t.localRotation != Quaternion.identity) sb.Append(" rot(" + F(e.x) + "," + F(e.y) + "," + F(e.z) + ")");
			foreach (Component c in t.GetComponents<Component>()) {
				if (c is Transform) continue;
				sb.Append(" [" + c.GetType().Name);
				if (c is Behaviour b && !b.enabled) sb.Append(" off");
				string detail = Detail(c);
				if (detail.Length > 0) sb.Append(" " + detail);
				sb.Append("]");
			}
			return sb.ToString();
		}

		static string Detail(Component c) {
			// UILabel, UISprite and UITexture must come before the UIWidget case, which would
			// otherwise catch them and print only alpha.
			switch (c) {
				case UILabel l: return "\"" + l.text + "\" a=" + F(l.alpha);
				case UISprite s: return "'" + s.spriteName + "' a=" + F(s.alpha) + (s.fillAmount < 1f ? " fill=" + F(s.fillAmount) : "");
				case UITexture x: return "'" + (x.mainTexture != null ? x.mainTexture.name : "") + "' a=" + F(x.alpha);
				case UIProgressBar b: return "value=" + F(b.value) + " a=" + F(b.alpha);
				case UIWidget w: return "a=" + F(w.alpha);
				case UIPanel p: return "a=" + F(p.alpha);
				case Collider col: return col.enabled ? "" : "off";
				case ParticleSystem ps: return ps.isPlaying ? "playing" : "";
				case Animator an when an.runtimeAnimatorController != null:
					// Prints the name of the controller state that layer 0 is currently in, or an
					// empty string when no listed state matches.
					return an.runtimeAnimatorController.states.Where(st => an.GetCurrentAnimatorStateInfo(0).IsName(st.name)).Select(st => st.name).FirstOrDefault() ?? "";
				// Prints materials comma-separated, "-" for an empty slot, with the main texture
				// name in parentheses.
				case Renderer r: return string.Join(",", r.sharedMaterials.Select(m => m == null ? "-" : m.name + (m.mainTexture != null ? "(" + m.mainTexture.name + ")" : "")));
				default: return "";
			}
		}

		public static string PathOf(Transform t) {
			string s = t.name;
			// Builds "root/child/leaf" by prepending each parent's name in turn.
			for (Transform p = t.parent; p != null; p = p.parent) s = p.name + "/" + s;
			return s;
		}
	}
}
