using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames {
	/// <summary>
	/// A pool of instances of its prefabs, registered in PoolManager.Pools under poolName (the
	/// object's name when empty) while it exists. Spawn hands out an instance that is not in use (an
	/// inactive one: its user deactivates it when done), or makes a new one under the pool.
	/// </summary>
	public class SpawnPool : MonoBehaviour {
		public string poolName = string.Empty;
		public List<Transform> prefabs = new List<Transform>();

		protected Dictionary<string, List<Transform>> mSpawned = new Dictionary<string, List<Transform>>();

		void Awake() {
			if (string.IsNullOrEmpty(poolName)) {
				poolName = gameObject.name;
			}
			PoolManager.Pools.Add(this);
		}

		void OnDestroy() {
			PoolManager.Pools.Remove(this);
		}

		public Transform Spawn(string prefabName) {
			List<Transform> spawned;
			if (!mSpawned.TryGetValue(prefabName, out spawned)) {
				spawned = new List<Transform>();
				mSpawned[prefabName] = spawned;
			}
			spawned.RemoveAll(t => t == null);
			foreach (Transform t in spawned) {
				if (!t.gameObject.activeSelf) {
					t.gameObject.SetActive(true);
					return t;
				}
			}
			Transform prefab = prefabs.Find(p => p != null && p.name == prefabName);
			if (prefab == null) {
				Debug.LogError("SpawnPool " + poolName + ": no prefab named " + prefabName);
				return null;
			}
			GameObject go = InstanceHandler.InstantiatePrefab(prefab.gameObject, transform.position, transform.rotation);
			go.name = prefabName;
			go.transform.parent = transform;
			spawned.Add(go.transform);
			return go.transform;
		}
	}
}
