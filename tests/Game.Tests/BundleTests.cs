/*
 * Tests for the asset-bundle update. The constructor builds a fresh streaming-assets folder with
 * two bundle files and a manifest, and points GAME_STREAMING_ASSETS at it. Dispose clears that
 * variable and GAME_BUNDLE_PORT, then deletes the folder. Each local update goes through
 * UpdateFromStreamingAssets, which records one "index/total name" line per progress callback and
 * then checks that the finish callback ran. The tests compare those lines, the files copied into
 * the data folder and the reported version. The web test serves the same folder over HTTP on a
 * free loopback port and runs the update-web command against it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using Player;
using TORVILOR;
using UnityEngine;
using Xunit;

namespace Game.Tests {

	// Asset bundles: a streaming-assets folder made by the test (GAME_STREAMING_ASSETS) holds AssetsBundle/ with the manifest
	// and the bundle files (text files naming their objects); the update brings them into the data folder's AssetsBundle/.
	public class BundleTests : GameTest {
		/// <summary>
		/// A GUID makes the folder name unique, so no two test instances share a source folder.
		/// </summary>
		readonly string Streaming;
		/// <summary>
		/// Holds one entry per progress callback. UpdateFromStreamingAssets clears it, so it only
		/// ever holds the latest run.
		/// </summary>
		readonly List<string> Progress = new List<string>();
		bool Finished;

		public BundleTests() {
			Streaming = Path.Combine(Path.GetTempPath(), "game-streaming-" + Guid.NewGuid().ToString("N"));
			Environment.SetEnvironmentVariable("GAME_STREAMING_ASSETS", Streaming);
			Source("Model/girl.assetbundle", "girl\nhat\n");
			Source("UI/ui_main.assetbundle", "ui_main\n");
			SourceManifest(("Model/girl.assetbundle", 2, "a1"), ("UI/ui_main.assetbundle", 3, "b1"));
		}

		public override void Dispose() {
			Environment.SetEnvironmentVariable("GAME_STREAMING_ASSETS", null);
			Environment.SetEnvironmentVariable("GAME_BUNDLE_PORT", null);
			base.Dispose();
			// If the folder can't be deleted, the IOException is swallowed, so cleanup never fails
			// a test.
			try { Directory.Delete(Streaming, true); } catch (IOException) { }
		}

		void Source(string path, string text) {
			string file = Path.Combine(Streaming, "AssetsBundle", path);
			Directory.CreateDirectory(Path.GetDirectoryName(file));
			File.WriteAllText(file, text);
		}

		void SourceManifest(params (string path, int version, string crc)[] entries) {
			var m = new AssetsBundleMainfest();
			// The same crc string is passed twice, once plain and once with "z" appended.
			// DataTests shows these are UncompressCRC and CompressCRC, so the two always differ.
			foreach (var e in entries) m.ResMainfest.Add(e.path, new AssetsBundleMainfest.ResVersion(e.crc, e.crc + "z", e.version));
			Source(AssetsBundleUpdater.MainfestFileName, m.ToJson());
		}

		string Local(string path) { return Path.Combine(DataDir, "AssetsBundle", path); }

		void OnProgress(int index, int total, string name, string error) { Progress.Add(index + "/" + total + " " + name + (error == null ? "" : " error")); }
		void OnFinish() { Finished = true; }

		void UpdateFromStreamingAssets() {
			Progress.Clear();
			Finished = false;
			AssetsBundleManager.UpdateBundleFromStreamingAssets(OnProgress, OnFinish);
			// The update is given half a second before Finished is checked.
			Wait(0.5f);
			Assert.True(Finished);
		}

		[Fact]
		public void FirstUpdateBringsAllThenOnlyTheChangedOne() {
			UpdateFromStreamingAssets();
			Assert.Equal(new[] { "1/2 Model/girl.assetbundle", "2/2 UI/ui_main.assetbundle" }, Progress);
			Assert.Equal("ui_main\n", File.ReadAllText(Local("UI/ui_main.assetbundle")));
			// The manifest versions are 2 and 3, so the reported version is the highest, 3.
			Assert.Equal(3, AssetsBundleManager.GetVersionID());

			UpdateFromStreamingAssets();
			// Nothing in the manifest changed, so the second run reports no bundle at all.
			Assert.Empty(Progress);

			Source("Model/girl.assetbundle", "girl\nhat\nshoe\n");
			// Only girl's crc changes (a1 to a2); its version stays 2. The local ui_main file is
			// overwritten with "kept" to prove it is not copied again.
			SourceManifest(("Model/girl.assetbundle", 2, "a2"), ("UI/ui_main.assetbundle", 3, "b1"));
			File.WriteAllText(Local("UI/ui_main.assetbundle"), "kept");
			UpdateFromStreamingAssets();
			Assert.Equal(new[] { "1/1 Model/girl.assetbundle" }, Progress);
			Assert.Equal("girl\nhat\nshoe\n", File.ReadAllText(Local("Model/girl.assetbundle")));
			Assert.Equal("kept", File.ReadAllText(Local("UI/ui_main.assetbundle")));
		}

		[Fact]
		public void AMissingBundleFileIsReportedAndTheUpdateGoesOn() {
			// The manifest names gone.assetbundle, but no such file exists in the source folder.
			// It is reported with an error and the update still copies ui_main. The version is 3,
			// not 5.
			SourceManifest(("Model/gone.assetbundle", 5, "c1"), ("UI/ui_main.assetbundle", 3, "b1"));
			UpdateFromStreamingAssets();
			Assert.Equal(new[] { "1/2 Model/gone.assetbundle error", "2/2 UI/ui_main.assetbundle" }, Progress);
			Assert.True(File.Exists(Local("UI/ui_main.assetbundle")));
			Assert.Equal(3, AssetsBundleManager.GetVersionID());
		}

		[Fact]
		public void VersionIsMinusOneWithoutAManifestAndTheHighestWithOne() {
			// Before any update there is no manifest, and the version is -1.
			Assert.Equal(-1, AssetsBundleManager.GetVersionID());
			var m = new AssetsBundleMainfest();
			m.ResMainfest.Add("Model/a.assetbundle", new AssetsBundleMainfest.ResVersion("1", "1", 7));
			m.ResMainfest.Add("Model/b.assetbundle", new AssetsBundleMainfest.ResVersion("2", "2", 4));
			// The manifest is written straight into the data folder, with versions 7 and 4.
			File.WriteAllText(AssetsBundleUpdater.MainfestFilePath, m.ToJson());
			Assert.Equal(7, AssetsBundleManager.GetVersionID());
			AssetsBundleManager.ClearCache();
			// After ClearCache the version reads as -1 again.
			Assert.Equal(-1, AssetsBundleManager.GetVersionID());
		}

		[Fact]
		public void LoadModelGivesAListedObjectAndNullOtherwise() {
			UpdateFromStreamingAssets();
			// The girl bundle's text lists "hat", so the object is found. Its name only has to
			// start with "hat".
			GameObject hat = AssetsBundleManager.LoadModel("girl.assetbundle", "hat");
			Assert.True(hat);
			Assert.StartsWith("hat", hat.name);
			// Both calls return null: one asks for an object the bundle doesn't list, the other
			// for a bundle that isn't there.
			Assert.Null(AssetsBundleManager.LoadModel("girl", "shoe"));
			Assert.Null(AssetsBundleManager.LoadModel("boy", "hat"));
		}

		[Fact]
		public void UpdateFromTheWebService() {
			int port;
			// Binding to port 0 lets the system pick a free port. The number is read and the
			// listener stopped, so the file server can take that port.
			var probe = new TcpListener(System.Net.IPAddress.Loopback, 0);
			probe.Start();
			port = ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			// Serving the streaming folder itself keeps the AssetsBundle/ paths the same as in the
			// local update.
			var server = Process.Start(new ProcessStartInfo("python3", "-m http.server " + port + " --bind 127.0.0.1 --directory \"" + Streaming + "\"") {
				RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false });
			// Reading both pipes asynchronously keeps the server from blocking on a full output
			// buffer.
			server.BeginOutputReadLine();
			server.BeginErrorReadLine();
			try {
				Stopwatch clock = Stopwatch.StartNew();
				// Polls every 50 ms and fails the test if no connection succeeds within 20 s.
				while (!Listening(port)) {
					Assert.True(clock.Elapsed < TimeSpan.FromSeconds(20), "the file server did not start");
					Thread.Sleep(50);
				}
				Environment.SetEnvironmentVariable("GAME_BUNDLE_PORT", port.ToString());
				var o = new StringWriter();
				// The command's written output becomes the failure message if it returns false.
				Assert.True(BundleCommand.Run("update-web", o), o.ToString());
				Assert.Equal("bundle 1/2 Model/girl.assetbundle\nbundle 2/2 UI/ui_main.assetbundle\nbundles finished; version 3\n",
					o.ToString().Replace("\r", ""));
				Assert.Equal("girl\nhat\n", File.ReadAllText(Local("Model/girl.assetbundle")));
			}
			finally {
				// This runs in finally, so the server is stopped even when an assertion fails. The
				// test then waits up to 5 s for it to exit.
				server.Kill();
				server.WaitForExit(5000);
			}
		}

		static bool Listening(int port) {
			// A completed connect means the server is listening; a SocketException means it isn't
			// yet.
			try { using (var c = new TcpClient("127.0.0.1", port)) return true; }
			catch (SocketException) { return false; }
		}
	}
}
