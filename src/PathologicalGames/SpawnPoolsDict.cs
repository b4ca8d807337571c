/*
 * Maps pool names to SpawnPool instances; the indexer throws KeyNotFoundException when the name is
 * absent or its pool has been destroyed.
 */
using System.Collections.Generic;

namespace PathologicalGames {
	/// <summary>
	/// The SpawnPools that exist, by pool name.
	/// </summary>
	public class SpawnPoolsDict {
		protected Dictionary<string, SpawnPool> mPools = new Dictionary<string, SpawnPool>();

		public SpawnPool this[string key] {
			get {
				SpawnPool pool;
				if (!mPools.TryGetValue(key, out pool) || pool == null) {
					throw new KeyNotFoundException("No SpawnPool named " + key);
				}
				return pool;
			}
		}

		internal void Add(SpawnPool pool) {
			mPools[pool.poolName] = pool;
		}

		internal void Remove(SpawnPool pool) {
			SpawnPool current;
			// Add overwrites by name, so the entry is removed only while it still points at this
			// pool.
			if (mPools.TryGetValue(pool.poolName, out current) && current == pool) {
				mPools.Remove(pool.poolName);
			}
		}
	}
}
