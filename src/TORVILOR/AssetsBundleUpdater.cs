using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using UnityEngine;

namespace TORVILOR
{
    public delegate void EventAssetsBundleUpdateFinish();

    /// <summary>
    /// Brings bundles into AssetsBundlePathSetting.AssetsBundleRootPath from a source laid out the same way:
    /// Application.streamingAssetsPath + "/AssetsBundle", or http://ip[:port]/AssetsBundle on the bundle web service
    /// (a plain file server). The source's manifest (MainfestFileName) names each bundle by its path under that root,
    /// e.g. "Model/girl.assetbundle". A bundle is brought when the local manifest lacks it or its Version or a CRC
    /// differs; one bundle a frame, each reported through the process callback (1-based index), then the finish callback.
    /// </summary>
    public class AssetsBundleUpdater : MonoBehaviour
    {
        public const string MainfestFileName = "AssetsBundleMainfest.json";
        private const string SourceFolder = "AssetsBundle";

        private static HttpClient sHttp = new HttpClient() { Timeout = TimeSpan.FromSeconds(30) };

        public static string MainfestFilePath
        {
            get
            {
                return AssetsBundlePathSetting.AssetsBundleRootPath + "/" + MainfestFileName;
            }
        }

        /// <summary>
        /// Port of the bundle web service when the address names none: the setting GAME_BUNDLE_PORT, else 80.
        /// </summary>
        private static string WebServicePort
        {
            get
            {
                string port = Environment.GetEnvironmentVariable("GAME_BUNDLE_PORT");
                return string.IsNullOrEmpty(port) ? "80" : port;
            }
        }

        public void UpdateBundleFromStreamingAssets(EventAssetsBundleUpdate processCallback, EventAssetsBundleUpdateFinish onFinishCallback)
        {
            StartCoroutine(UpdateBundles(FromStreamingAssets, processCallback, onFinishCallback, false));
        }

        public void UpdateBundleFromWebService(string ipAddress, EventAssetsBundleUpdate processCallback, EventAssetsBundleUpdateFinish onFinishCallback)
        {
            string root = "http://" + (ipAddress.Contains(":") ? ipAddress : ipAddress + ":" + WebServicePort) + "/" + SourceFolder + "/";
            StartCoroutine(UpdateBundles(path => sHttp.GetByteArrayAsync(root + path), processCallback, onFinishCallback, false));
        }

        /// <summary>
        /// Copies every bundle of the streaming assets' manifest, changed or not, before returning.
        /// </summary>
        public void ForceReplaceBundleFromStreamingAssets()
        {
            IEnumerator copy = UpdateBundles(FromStreamingAssets, null, null, true);
            while (copy.MoveNext()) { }
        }

        static Task<byte[]> FromStreamingAssets(string path)
        {
            try
            {
                return Task.FromResult(File.ReadAllBytes(Application.streamingAssetsPath + "/" + SourceFolder + "/" + path));
            }
            catch (Exception e)
            {
                return Task.FromException<byte[]>(e);
            }
        }

        IEnumerator UpdateBundles(Func<string, Task<byte[]>> fetch, EventAssetsBundleUpdate processCallback
                                   , EventAssetsBundleUpdateFinish onFinishCallback, bool all)
        {
            Task<byte[]> mainfestTask = fetch(MainfestFileName);
            while (!mainfestTask.IsCompleted)
            {
                yield return null;
            }

            if (mainfestTask.IsCompletedSuccessfully)
            {
                AssetsBundleMainfest source = new AssetsBundleMainfest();
                source.Deserialize(Encoding.UTF8.GetString(mainfestTask.Result));
                AssetsBundleMainfest local = new AssetsBundleMainfest();
                if (File.Exists(MainfestFilePath))
                {
                    local.Deserialize(File.ReadAllText(MainfestFilePath));
                }

                List<string> changed = new List<string>();
                foreach (KeyValuePair<string, AssetsBundleMainfest.ResVersion> res in source.ResMainfest)
                {
                    AssetsBundleMainfest.ResVersion old;
                    if (all || !local.ResMainfest.TryGetValue(res.Key, out old) || old.Version != res.Value.Version
                        || old.UncompressCRC != res.Value.UncompressCRC || old.CompressCRC != res.Value.CompressCRC)
                    {
                        changed.Add(res.Key);
                    }
                }

                for (int i = 0; i < changed.Count; ++i)
                {
                    yield return null;
                    Task<byte[]> bundleTask = fetch(changed[i]);
                    while (!bundleTask.IsCompleted)
                    {
                        yield return null;
                    }

                    string error = null;
                    if (bundleTask.IsCompletedSuccessfully)
                    {
                        string path = AssetsBundlePathSetting.AssetsBundleRootPath + "/" + changed[i];
                        AssetsBundlePathSetting.EnsurePath(Path.GetDirectoryName(path));
                        File.WriteAllBytes(path, bundleTask.Result);
                    }
                    else
                    {
                        // A bundle that failed keeps its old entry (or none), so the next update tries it again.
                        error = bundleTask.Exception.InnerException.Message;
                        AssetsBundleMainfest.ResVersion old;
                        source.ResMainfest.Remove(changed[i]);
                        if (local.ResMainfest.TryGetValue(changed[i], out old))
                        {
                            source.ResMainfest.Add(changed[i], old);
                        }
                    }

                    if (processCallback != null)
                    {
                        processCallback(i + 1, changed.Count, changed[i], error);
                    }
                }

                // ToJson gives an empty string for no entries, which is no manifest at all.
                string json = source.ToJson();
                if (json.Length > 0)
                {
                    File.WriteAllText(MainfestFilePath, json);
                }
                else
                {
                    File.Delete(MainfestFilePath);
                }
            }
            else
            {
                Debug.LogError("AssetsBundleUpdater: no manifest: " + mainfestTask.Exception.InnerException.Message);
            }

            if (onFinishCallback != null)
            {
                onFinishCallback();
            }
        }
    }
}
