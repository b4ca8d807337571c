/*
 * Loads scene, model and UI asset bundles from per-type folders under the persistent data path,
 * and caches each bundle once it is loaded, behind static calls that all go to a single hidden
 * component. The first static call creates a GameObject carrying this component. Awake then adds
 * the updater component, keeps the object across scene loads and builds one cache dictionary per
 * bundle type. Each update, replace or clear call unloads every cached bundle first, so later
 * loads read the files from disk again. AssetsBundlePathSetting supplies the folder paths and
 * creates any missing folder when a path is read.
 */
using UnityEngine;
using System.IO;
using System.Collections.Generic;

using TORVILOR;

namespace TORVILOR
{
    public sealed class AssetsBundleManager : MonoBehaviour
    {
        private static AssetsBundleManager sInstance = null;
        /// <summary>
        /// Reading Instance is what creates the manager. AddComponent runs Awake at once, so the
        /// updater and the caches exist before the calling static method goes on.
        /// </summary>
        private static AssetsBundleManager Instance
        {
            get
            {
                if (sInstance == null)
                {
                    sInstance = new GameObject().AddComponent<AssetsBundleManager>();
                }
                return sInstance;
            }
        }


        public enum AssetBundleType : int
        {
            Model,
            Scene,
            UI,
            /// <summary>
            /// Quantity is the count of real types, and Awake builds caches only for values below
            /// it.
            /// </summary>
            Quantity,
        }

        private AssetsBundleUpdater mAssetsBundleUpdater = null;

        /// <summary>
        /// Holds one name-to-bundle cache per type, all created in Awake. LoadBundle indexes it
        /// directly without checking for the key.
        /// </summary>
        Dictionary<AssetBundleType, Dictionary<string, AssetBundle>> mAssetBundles = new Dictionary<AssetBundleType, Dictionary<string, AssetBundle>>();

        private AssetsBundleManager() { }

        public static int GetVersionID()
        {
            return Instance._GetVersionID();
        }

        public static void ClearCache()
        {
            Instance._ClearCache();
        }

        public static void UpdateBundleFromStreamingAssets(EventAssetsBundleUpdate processCallback
                                                            ,EventAssetsBundleUpdateFinish onFinishCallback)
        {
            Instance._UpdateBundleFromStreamingAssets(processCallback, onFinishCallback);
        }

        public static void UpdateBundleFromWebService(EventAssetsBundleUpdate processCallback
                                                       , EventAssetsBundleUpdateFinish onFinishCallback
                                                       ,string ipAddress = "127.0.0.1")
        {
            Instance._UpdateBundleFromWebService(processCallback,ipAddress,onFinishCallback);
        }

        //将本地的Bundle资源完整覆盖到persiste路径中
        public static void ForceReplaceBundleFromStreamingAssets()
        {
            Instance._ForceReplaceBundleFromStreamingAssets();
        }

        public static bool LoadScene(string sceneBundleName)
        {
            return Instance._LoadScene(sceneBundleName);
        }

        public static GameObject LoadModel(string modelBundleName, string objectName)
        {
            return Instance._LoadModel(modelBundleName, objectName);
        }
        public static UIAtlas LoadUIAtlas(string atlasName)
        {
            return Instance._LoadUIAtlas(atlasName);
        }

        /// <summary>
        /// Returns the highest Version among the manifest entries, or -1 when the manifest file is
        /// missing or lists nothing. With entries at versions 3 and 5 the result is 5.
        /// </summary>
        int _GetVersionID()
        {
            int maxVersionID = -1;
            if (File.Exists(AssetsBundleUpdater.MainfestFilePath))
            {
                AssetsBundleMainfest mfest = new AssetsBundleMainfest();
                mfest.Deserialize(File.ReadAllText(AssetsBundleUpdater.MainfestFilePath));
                foreach (KeyValuePair<string, AssetsBundleMainfest.ResVersion> entry in mfest.ResMainfest)
                {
                    maxVersionID = Mathf.Max(entry.Value.Version, maxVersionID);
                }
            }

            return maxVersionID;
        }

        void _ClearCache()
        {
            UnloadBundles();
            // Reading AssetsBundleRootPath creates the folder if it is missing, so the recursive
            // delete always finds a folder to remove.
            System.IO.Directory.Delete(AssetsBundlePathSetting.AssetsBundleRootPath, true);
        }

        void _UpdateBundleFromStreamingAssets(EventAssetsBundleUpdate processCallback
                                                        , EventAssetsBundleUpdateFinish onFinishCallback)
        {
            // Unloading first empties the caches, so a bundle whose file the updater replaces is
            // read again instead of being served from memory.
            UnloadBundles();
            mAssetsBundleUpdater.UpdateBundleFromStreamingAssets(processCallback, onFinishCallback);
        }

        void _UpdateBundleFromWebService(EventAssetsBundleUpdate processCallback, string ipAddress
                                                        , EventAssetsBundleUpdateFinish onFinishCallback)
        {
            UnloadBundles();
            mAssetsBundleUpdater.UpdateBundleFromWebService(ipAddress,processCallback, onFinishCallback);
        }

        //将本地的Bundle资源完整覆盖到persiste路径中
        void _ForceReplaceBundleFromStreamingAssets()
        {
            UnloadBundles();
            mAssetsBundleUpdater.ForceReplaceBundleFromStreamingAssets();
        }

        bool _LoadScene(string sceneBundleName)
        {
            // Only the bare name counts, so "Forest.assetbundle" and "Forest" both resolve to the
            // Forest scene bundle.
            sceneBundleName = Path.GetFileNameWithoutExtension(sceneBundleName);
            // Success means only that the bundle is loaded. The scene itself is not opened here.
            return LoadBundle(AssetBundleType.Scene, sceneBundleName) != null;
        }

        GameObject _LoadModel(string modelBundleName, string objectName)
        {
			//动态资源不使用.assetbundle作为后缀小明，请使用“模型文件”的资源名
			//比如模型文件，ABC.x，那么加载该模型，传入的名字应该为：ABC
			modelBundleName = Path.GetFileNameWithoutExtension(modelBundleName);
            AssetBundle modelBundle = LoadBundle(AssetBundleType.Model, modelBundleName);
            if (modelBundle)
            {
                // Each successful call returns a new instance, while the asset stays with the
                // cached bundle. The result is null when the bundle file or the named object is
                // missing.
                Object modelObject = modelBundle.Load(objectName, typeof(GameObject));
                if (modelObject != null)
                {
                    return Object.Instantiate(modelObject) as GameObject;
                }
            }

            return null;
        }

        UIAtlas _LoadUIAtlas(string atlasName)
        {
            //UI资源不再打包出的.assetbundle后缀，请使用原始资源的名字
            //比如：图集文件，ui_login_atlas.Prefab,使用该函数加载时，传入的应该是：ui_login_atlas
            atlasName = Path.GetFileNameWithoutExtension(atlasName);
            AssetBundle uiBundle = LoadBundle(AssetBundleType.UI, atlasName);
            if (uiBundle)
            {
                // The atlas prefab must have the same name as its bundle. Every call instantiates
                // a new GameObject and returns its UIAtlas component, or null if it has none.
                Object uiObject = uiBundle.Load(atlasName, typeof(GameObject));
                if (uiObject != null)
                {
                    GameObject instance = Object.Instantiate(uiObject) as GameObject;
                    if (instance)
                    {
                        return instance.GetComponent <UIAtlas>();
                    }
                }
            }

            return null;
        }

        void UnloadBundles()
        {
            foreach (KeyValuePair<AssetBundleType, Dictionary<string, AssetBundle>> pair in mAssetBundles)
            {
                foreach (KeyValuePair<string, AssetBundle> bundle in pair.Value)
                {
                    // Unload(true) also unloads every asset already loaded from the bundle,
                    // including ones still in use.
                    bundle.Value.Unload(true);
                }
                pair.Value.Clear();
            }
        }

        AssetBundle LoadBundle(AssetBundleType type, string bundleName)
        {
            Dictionary<string, AssetBundle> bundles = mAssetBundles[type];
            // A cached bundle is returned without checking its file again.
            if (bundles.ContainsKey(bundleName))
            {
                return bundles[bundleName];
            }

            string path = string.Empty;
            // Builds the path from the type folder. For example, Model "Hero" becomes <persistent
            // data>/AssetsBundle/Model/Hero.assetbundle, and reading the folder property creates
            // that folder if it is absent.
            switch (type)
            {
                case AssetBundleType.Scene:
                    path = AssetsBundlePathSetting.ScenePath + "/" + bundleName + ".assetbundle";
                    break;
                case AssetBundleType.UI:
                    path = AssetsBundlePathSetting.UIPath + "/" + bundleName + ".assetbundle";
                    break;
                case AssetBundleType.Model:
                    path = AssetsBundlePathSetting.ModelPath + "/" + bundleName + ".assetbundle";
                    break;
            }

            if (File.Exists(path))
            {
                AssetBundle bundle = AssetBundle.CreateFromFile(path);
                if (bundle)
                {
                    // Only bundles that loaded are cached, so a missing file is looked for again
                    // on the next call.
                    bundles.Add(bundleName, bundle);
                    return bundle;
                }
            }

            return null;
        }

        void Awake()
        {
            gameObject.name = "_Assets_Bundle_Manager";
            // The object is hidden from the hierarchy and, after DontDestroyOnLoad, survives scene
            // changes, so the cache lasts for the whole run.
            gameObject.hideFlags = HideFlags.HideInHierarchy;

            mAssetsBundleUpdater = gameObject.AddComponent<AssetsBundleUpdater>();
            DontDestroyOnLoad(gameObject);

            for (int i = 0; i < (int)AssetBundleType.Quantity; ++i)
            {
                mAssetBundles.Add((AssetBundleType)i, new Dictionary<string,AssetBundle>());
            }
        }

        void OnDestroy()
        {
            // Clearing the static reference lets the next static call build a fresh manager.
            sInstance = null;
        }
    }
    /// <summary>
    /// Every folder property goes through EnsurePath, so reading a path creates its folder as a
    /// side effect.
    /// </summary>
    public class AssetsBundlePathSetting
    {
       
        public static string AssetsBundleRootPath
        {
            get
            {
                return EnsurePath(Application.persistentDataPath + "/AssetsBundle");
            }
        }

        public static string ConfigDataFilePath
        {
            get
            {
                // Only the root folder is created here. The file itself is not checked.
                return AssetsBundleRootPath + "/ConfigData.assetbundle";
            }
        }

        public static string ModelPath
        {
            get
            {
                return EnsurePath(AssetsBundleRootPath + "/Model");
            }
        }

        public static string ScenePath
        {
            get
            {
                return EnsurePath(AssetsBundleRootPath + "/Scene");
            }
        }

        public static string UIPath
        {
            get
            {
                return EnsurePath(AssetsBundleRootPath + "/UI");
            }
        }

        public static string EnsurePath(string path)
        {

            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            return path;
        }

        public static void EnsureAllPath()
        {
            // These reads are kept only for their side effect of creating the Model, UI and Scene
            // folders.
            string str = ModelPath;
            str = UIPath;
            str = ScenePath;
        }

    }

}
