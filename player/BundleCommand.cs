// The player's `bundles` command: runs TORVILOR.AssetsBundleManager's update, version, load and clear, printing the progress.
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using TORVILOR;
using UnityEngine;

namespace Player {

	public static class BundleCommand {
		const string Usage = "usage: bundles update | update-web [HOST[:PORT]] | force | version | model BUNDLE OBJECT | clear";
		// Frames run until the update finishes, at most this long in real time (a download may take a while).
		static readonly TimeSpan Timeout = TimeSpan.FromSeconds(60);

		// `bundles update` (from Application.streamingAssetsPath/AssetsBundle), `bundles update-web [HOST[:PORT]]` (the bundle
		// web service; default 127.0.0.1, port from GAME_BUNDLE_PORT), `bundles force` (copy all from streaming assets),
		// `bundles version`, `bundles model BUNDLE OBJECT` (LoadModel), `bundles clear`. False for unknown arguments.
		public static bool Run(string args, TextWriter o) {
			string[] words = args.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			string verb = words.Length > 0 ? words[0] : "";
			bool finished = false;
			EventAssetsBundleUpdate progress = (index, total, name, error) =>
				o.WriteLine("bundle " + index + "/" + total + " " + name + (error == null ? "" : " error: " + error));
			EventAssetsBundleUpdateFinish finish = () => finished = true;
			switch (verb) {
				case "update":
					AssetsBundleManager.UpdateBundleFromStreamingAssets(progress, finish);
					break;
				case "update-web":
					if (words.Length > 1) AssetsBundleManager.UpdateBundleFromWebService(progress, finish, words[1]);
					else AssetsBundleManager.UpdateBundleFromWebService(progress, finish);
					break;
				case "force":
					AssetsBundleManager.ForceReplaceBundleFromStreamingAssets();
					o.WriteLine("bundles replaced; version " + AssetsBundleManager.GetVersionID());
					return true;
				case "version":
					o.WriteLine("version " + AssetsBundleManager.GetVersionID());
					return true;
				case "model":
					if (words.Length != 3) { o.WriteLine(Usage); return false; }
					GameObject model = AssetsBundleManager.LoadModel(words[1], words[2]);
					o.WriteLine(model ? "loaded " + model.name : "no object '" + words[2] + "' in bundle '" + words[1] + "'");
					return true;
				case "clear":
					AssetsBundleManager.ClearCache();
					o.WriteLine("bundles cleared; version " + AssetsBundleManager.GetVersionID());
					return true;
				default:
					o.WriteLine(Usage);
					return false;
			}
			Stopwatch clock = Stopwatch.StartNew();
			while (!finished && clock.Elapsed < Timeout) {
				EngineLoop.Step();
				if (!finished) Thread.Sleep(5);
			}
			o.WriteLine(finished ? "bundles finished; version " + AssetsBundleManager.GetVersionID() : "bundles: no finish within " + Timeout.TotalSeconds + " s");
			return finished;
		}
	}
}
