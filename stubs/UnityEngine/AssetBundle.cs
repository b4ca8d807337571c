// Stand-in for the Unity engine (UnityEngine.AssetBundle, Unity 4 API): a bundle file is a text file naming its objects, one a line.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {

	public sealed class AssetBundle : Object {
		readonly HashSet<string> m_Names = new HashSet<string>();
		readonly Dictionary<string, Object> m_Loaded = new Dictionary<string, Object>();

		// Null when there is no such file (Unity gives null for a bundle it cannot open).
		public static AssetBundle CreateFromFile(string path) {
			if (!File.Exists(path)) return null;
			AssetBundle bundle = new AssetBundle();
			bundle.name = Path.GetFileNameWithoutExtension(path);
			foreach (string line in File.ReadAllLines(path))
				if (line.Trim().Length > 0) bundle.m_Names.Add(line.Trim());
			return bundle;
		}

		// A blank placeholder of that name (an empty prefab, or one holding the asked component) when the bundle lists
		// the name; the same object on each call; null for a name it does not list.
		public Object Load(string name, Type type) {
			if (!m_Names.Contains(name)) return null;
			string key = name + "|" + type.FullName;
			if (m_Loaded.TryGetValue(key, out Object asset) && asset) return asset;
			using (EngineLoop.AssetMode()) {
				if (type == typeof(Object) || type == typeof(GameObject)) asset = new GameObject(name);
				else if (typeof(Component).IsAssignableFrom(type)) asset = new GameObject(name).AddComponent(type);
				else return null;
			}
			m_Loaded[key] = asset;
			return asset;
		}

		// The bundle is gone afterwards; with true, the objects loaded from it are destroyed too.
		public void Unload(bool unloadAllLoadedObjects) {
			if (unloadAllLoadedObjects)
				foreach (Object asset in m_Loaded.Values) DestroyImmediate(asset is Component c ? c.gameObject : asset);
			m_Loaded.Clear();
			DestroyImmediate(this);
		}
	}
}
