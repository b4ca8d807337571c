using System;

using UnityEngine;

namespace PathologicalGames {
    // ==================================================================
    // PoolManager
    // ==================================================================

    /// <summary>Global access to a collection of SpawnPool GameObjects via a name lookup</summary>
    public static class PoolManager {
        #region PUBLIC INTERFACE
        /// <summary>
        /// A collection of SpawnPool instances accessible by name via a lookup syntax.
        /// </summary>
        public static readonly SpawnPoolsDict Pools = new SpawnPoolsDict();
        #endregion
    }

    // ==============================================================
    // Optional Override Delegates
    // ==============================================================
    // Optional delegates that can be overridden to redirect where
    // GameObjects are instantiated and destroyed.

    public static class InstanceHandler {

        // OPTIONAL - MUST ASSIGNED IN "PreInitialize" OF AT LEAST THE FIRST LOADED SCENE
        public static InstantiateDelegate InstantiateDelegates;
        /// <summary>
        /// DestroyInstance skips Object.Destroy whenever this is set. It must therefore fully
        /// remove what InstantiateDelegates created.
        /// </summary>
        public static DestroyDelegate DestroyDelegates;

        // This intermediary is used instead of Object.Instantiate()
        internal static GameObject InstantiatePrefab(GameObject prefab, Vector3 pos, Quaternion rot) {
            // Once assigned, the delegate fully replaces Object.Instantiate, and its result is
            // returned to the caller as is.
            if (InstantiateDelegates != null) {
                return InstantiateDelegates(prefab, pos, rot);
            }
            return (GameObject)GameObject.Instantiate(prefab, pos, rot);
        }

        public delegate GameObject InstantiateDelegate(GameObject prefab, Vector3 pos, Quaternion rot);

        /// <summary>
        /// OPTIONAL - MUST ASSIGNED IN "PreInitialize" OF AT LEAST THE FIRST LOADED SCENE
        /// 
        /// Delegate for customizing how instances are destroyed, if InstantiateDelegates
        /// have specialized instantiation.
        /// </summary>
        public delegate void DestroyDelegate(GameObject instance);

        // This intermediary is used instead of Object.Destroy()
        internal static void DestroyInstance(GameObject instance) {
            // Exactly one path runs, either the delegate or Object.Destroy, never both.
            if (DestroyDelegates != null) {
                DestroyDelegates(instance);
            } else {
                UnityEngine.Object.Destroy(instance);
            }
        }
    }
}
