// The console player's commands: scenes, load, wait, tap, drag, key, tree, prefs, files, quit.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;

namespace Player {

	public static class GamePlayer {
		public const string FirstScene = "TitleCg";
		static bool s_Setup;

		// Scene and prefab builders registered, screen set; the engine starts from nothing.
		public static void Setup() {
			// Reset runs before the guard, so every Setup call restarts the engine empty, while
			// the screen and registrations happen only on the first call.
			EngineLoop.Reset();
			if (s_Setup) return;
			s_Setup = true;
			Screen.SetResolution(1024, 768, true);
			Scenes.RegisterAll();
			Prefabs.RegisterAll();
		}

		public static void Start(TextWriter output) {
			Setup();
			output.WriteLine("player started; loading " + FirstScene);
			// Loading is followed by one Step, as the load command does too, so the first scene
			// gets one engine frame before any command runs.
			EngineLoop.LoadScene(FirstScene);
			EngineLoop.Step();
		}

		// Runs one command line; false once the player should stop.
		public static bool Execute(string line, TextWriter o) {
			// Splitting into at most two parts keeps everything after the verb whole, so "tap UI
			// Root/Camera" yields the verb "tap" and the argument "UI Root/Camera".
			string[] words = line.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) return true;
			// The remainder can keep leading spaces when words are separated by several blanks,
			// hence the second Trim.
			string arg = words.Length > 1 ? words[1].Trim() : "";
			switch (words[0]) {
				case "scenes":
					o.WriteLine("loaded: " + Application.loadedLevelName);
					foreach (string s in EngineLoop.SceneNames.OrderBy(x => x)) o.WriteLine("  " + s);
					break;
				case "load":
					if (!EngineLoop.LoadScene(arg)) o.WriteLine("no scene named '" + arg + "': an empty scene is loaded");
					else o.WriteLine("loaded " + arg);
					EngineLoop.Step();
					break;
				case "wait":
					// Invariant culture makes "0.5" parse on any locale; negative or unparsable
					// values print the usage and run nothing.
					if (!float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out float secs) || secs < 0) { o.WriteLine("usage: wait SECONDS"); break; }
					EngineLoop.Run(secs);
					o.WriteLine("time " + Time.time.ToString("0.00", CultureInfo.InvariantCulture));
					break;
				case "tap": Touch.Tap(arg, o); break;
				case "drag": Touch.Drag(arg, o); break;
				case "key":
					if (!Enum.TryParse(arg, true, out KeyCode key)) { o.WriteLine("no key named '" + arg + "'"); break; }
					Input.FeedKey(key);
					// A tenth of a second of frames runs after feeding the key, so scripts get
					// frames to notice it.
					EngineLoop.Run(0.1f);
					o.WriteLine("key " + key);
					break;
				case "tree": Tree.Print(arg, o); break;
				case "bundles": BundleCommand.Run(arg, o); break;
				case "prefs":
					foreach (var kv in PlayerPrefs.All.OrderBy(k => k.Key, StringComparer.Ordinal))
						o.WriteLine(kv.Key + " = " + Convert.ToString(kv.Value, CultureInfo.InvariantCulture));
					break;
				case "files":
					string dir = Application.persistentDataPath;
					o.WriteLine(dir);
					foreach (string f in Directory.GetFiles(dir, "*", SearchOption.AllDirectories).OrderBy(x => x, StringComparer.Ordinal))
						o.WriteLine("  " + Path.GetRelativePath(dir, f) + " (" + new FileInfo(f).Length + " bytes)");
					break;
				case "quit":
					return false;
				default:
					o.WriteLine("unknown command '" + words[0] + "' (scenes, load, wait, tap, drag, key, tree, prefs, files, bundles, quit)");
					break;
			}
			return true;
		}

		// An object by name or path, inactive ones too; null when there is none.
		public static GameObject FindAny(string path) {
			// GameObject.Find misses inactive objects, so on null the path is resolved by hand
			// below.
			GameObject go = GameObject.Find(path);
			if (go) return go;
			string[] segs = path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
			if (segs.Length == 0) return null;
			// Distinct keeps each root once even though many of its transforms map to it.
			foreach (GameObject root in UnityEngine.Object.FindObjectsOfType<Transform>().Select(t => t.root.gameObject).Distinct()) {
				// First the path from a root named after the first segment, e.g. "UI Root/Camera"
				// resolves Camera under root "UI Root".
				Transform t = root.name == segs[0] ? (segs.Length == 1 ? root.transform : root.transform.Find(string.Join("/", segs.Skip(1)))) : null;
				if (t != null) return t.gameObject;
				// Otherwise any descendant, inactive ones included, whose name matches the first
				// segment, with the rest of the path found under it.
				foreach (Transform c in root.GetComponentsInChildren<Transform>(true))
					if (c.name == segs[0] && (t = segs.Length == 1 ? c : c.Find(string.Join("/", segs.Skip(1)))) != null) return t.gameObject;
			}
			return null;
		}
	}
}
