// Stand-in for the Unity engine (UnityEngine.Resources): assets the player registered by path, else blank placeholders.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public sealed class Resources {
		static readonly Dictionary<string, Func<Object>> s_Factories = new Dictionary<string, Func<Object>>();
		static readonly Dictionary<string, Object> s_Loaded = new Dictionary<string, Object>();

		// The player registers a builder for a path; it runs once, in asset mode (no lifecycle, not in the scene).
		public static void Register(string path, Func<Object> factory) {
			s_Factories[path] = factory;
			s_Loaded.Remove(path);
		}

		public static Object Load(string path) { return Load(path, typeof(Object)); }
		public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
		public static Object Load(string path, Type systemTypeInstance) {
			string key = path + "|" + systemTypeInstance.FullName;
			if (s_Loaded.TryGetValue(key, out Object cached) && cached) return cached;
			Object asset = null;
			if (s_Factories.TryGetValue(path, out var factory)) {
				using (EngineLoop.AssetMode()) asset = factory();
				if (asset is GameObject go && typeof(Component).IsAssignableFrom(systemTypeInstance)) asset = go.GetComponent(systemTypeInstance);
				if (asset != null && !systemTypeInstance.IsInstanceOfType(asset)) asset = null;
			}
			if (asset == null) asset = Placeholder(path, systemTypeInstance);
			if (asset != null) s_Loaded[key] = asset;
			return asset;
		}

		// Missing art is a blank placeholder of the asked type, named after the path's last part.
		static Object Placeholder(string path, Type type) {
			string name = path.Substring(path.LastIndexOf('/') + 1);
			using (EngineLoop.AssetMode()) {
				Object o;
				if (type == typeof(Object) || type == typeof(GameObject)) o = new GameObject(name);
				else if (typeof(Component).IsAssignableFrom(type)) o = new GameObject(name).AddComponent(type);
				else if (type == typeof(Texture) || type == typeof(Texture2D)) o = new Texture2D(4, 4);
				else if (type == typeof(Material)) o = new Material(Shader.Find("Diffuse"));
				else {
					try { o = (Object)Activator.CreateInstance(type, true); }
					catch (MissingMethodException) { return null; }
				}
				o.name = name;
				return o;
			}
		}

		public static void UnloadAsset(Object assetToUnload) { }

		internal static void Reset() { s_Loaded.Clear(); }
	}
}
