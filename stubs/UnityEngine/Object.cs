// Stand-in for the Unity engine (UnityEngine.Object): names, "fake null" once destroyed, Destroy, Instantiate, object lookup.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		private string m_Name = "";
		internal bool m_Destroyed;

		public virtual string name { get { return m_Name; } set { m_Name = value; } }
		public HideFlags hideFlags { get; set; }

		/// <summary>
		/// The type name is written without its namespace here; Unity writes the full name, as in
		/// "Cube (UnityEngine.GameObject)".
		/// </summary>
		public override string ToString() { return name + " (" + GetType().Name + ")"; }

		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.m_Destroyed; }

		public static implicit operator bool(Object exists) { return !IsNull(exists); }
		public static bool operator ==(Object a, Object b) {
			bool an = IsNull(a), bn = IsNull(b);
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object other) { return other is Object o ? this == o : (other == null && IsNull(this)); }
		public override int GetHashCode() { return base.GetHashCode(); }

		// Destroy happens at the end of the frame (at once when no frame is running).
		public static void Destroy(Object obj) { Destroy(obj, 0f); }
		public static void Destroy(Object obj, float t) {
			if (IsNull(obj)) return;
			EngineLoop.QueueDestroy(obj, Time.time + t);
		}
		public static void DestroyObject(Object obj) { Destroy(obj); }
		public static void DestroyImmediate(Object obj) { DestroyImmediate(obj, false); }
		/// <summary>
		/// allowDestroyingAssets is ignored, so an asset is destroyed whatever it is set to; Unity
		/// refuses to destroy an asset unless it is true.
		/// </summary>
		public static void DestroyImmediate(Object obj, bool allowDestroyingAssets) { EngineLoop.DestroyNow(obj); }

		public static void DontDestroyOnLoad(Object target) {
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (go != null) go.transform.root.gameObject.m_DontDestroy = true;
		}

		public static T FindObjectOfType<T>() where T : Object { return FindObjectsOfType<T>().FirstOrDefault(); }
		public static Object FindObjectOfType(Type type) { return FindObjectsOfType(type).FirstOrDefault(); }
		public static T[] FindObjectsOfType<T>() where T : Object { return FindObjectsOfType(typeof(T)).Cast<T>().ToArray(); }
		public static Object[] FindObjectsOfType(Type type) {
			var list = new List<Object>();
			foreach (GameObject go in GameObject.s_All.ToArray()) {
				if (!go.activeInHierarchy) continue;
				if (type.IsInstanceOfType(go)) list.Add(go);
				foreach (Component c in go.m_Components)
					if (type.IsInstanceOfType(c) && !c.m_Destroyed) list.Add(c);
			}
			return list.ToArray();
		}

		public static Object Instantiate(Object original) {
			if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			if (original is GameObject go) return Cloner.CloneGameObject(go, null);
			if (original is Component comp) {
				GameObject copy = Cloner.CloneGameObject(comp.gameObject, null, out var map);
				return (Object)map[comp];
			}
			Object clone = original.CloneAsset();
			clone.name = original.name + "(Clone)";
			return clone;
		}
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			Object o = Instantiate(original);
			Transform t = (o as GameObject)?.transform ?? (o as Component)?.transform;
			if (t != null) { t.position = position; t.rotation = rotation; }
			return o;
		}
		public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }

		// Assets (materials, textures, meshes, ...) copy their fields; engine types may refine this.
		internal virtual Object CloneAsset() {
			Object o = (Object)MemberwiseClone();
			o.m_Destroyed = false;
			return o;
		}

		internal virtual void OnDestroyInternal() { m_Destroyed = true; }
	}

	// Deep copy of a hierarchy as Unity's Instantiate does: serialized fields are copied, references into the copied
	// hierarchy are remapped, references outside it (assets, scene objects) are kept.
	internal static class Cloner {
		public static GameObject CloneGameObject(GameObject original, Transform parent) {
			return CloneGameObject(original, parent, out _);
		}

		public static GameObject CloneGameObject(GameObject original, Transform parent, out Dictionary<object, object> map) {
			map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			GameObject root;
			using (EngineLoop.Defer()) {
				root = CreateShells(original, parent, map);
				root.name = original.name + "(Clone)";
				var visited = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
				foreach (var pair in map.ToArray()) {
					if (pair.Key is Component src && !(src is Transform))
						CopyFields(src, (Component)pair.Value, map, visited);
				}
				if (parent == null) {
					root.transform.localPosition = original.transform.localPosition;
					root.transform.localRotation = original.transform.localRotation;
					root.transform.localScale = original.transform.localScale;
				}
			}
			return root;
		}

		static GameObject CreateShells(GameObject src, Transform parent, Dictionary<object, object> map) {
			var go = new GameObject(src.name);
			map[src] = go;
			map[src.transform] = go.transform;
			go.m_ActiveSelf = src.m_ActiveSelf;
			go.layer = src.layer;
			go.tag = src.tag;
			Transform t = go.transform;
			if (parent != null) t.SetParentRaw(parent);
			t.localPosition = src.transform.localPosition;
			t.localRotation = src.transform.localRotation;
			t.localScale = src.transform.localScale;
			foreach (Component c in src.m_Components) {
				if (c is Transform || c.m_Destroyed) continue;
				Component nc = (Component)Activator.CreateInstance(c.GetType(), true);
				go.AttachComponent(nc);
				map[c] = nc;
			}
			foreach (Transform child in src.transform.m_Children.ToArray())
				CreateShells(child.gameObject, t, map);
			return go;
		}

		static readonly HashSet<Type> s_CoreTypes = new HashSet<Type> { typeof(Object), typeof(Component), typeof(Behaviour), typeof(MonoBehaviour) };

		static void CopyFields(Component src, Component dst, Dictionary<object, object> map, Dictionary<object, object> visited) {
			for (Type t = src.GetType(); t != null && !s_CoreTypes.Contains(t); t = t.BaseType) {
				bool engineType = t.Assembly == typeof(Object).Assembly;
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					if (!IsSerialized(f, engineType)) continue;
					object v = CopyValue(f.GetValue(src), map, visited, engineType);
					if (v != Skip) f.SetValue(dst, v);
				}
			}
			if (src is Behaviour b) ((Behaviour)dst).m_Enabled = b.m_Enabled;
		}

		static bool IsSerialized(FieldInfo f, bool engineType) {
			if (f.IsInitOnly || f.IsLiteral || f.IsNotSerialized) return false;
			if (typeof(Delegate).IsAssignableFrom(f.FieldType)) return false;
			if (engineType) return true;
			// A private field marked [SerializeField] is not copied here; Unity serializes such
			// fields and so carries them over to the clone.
			return f.IsPublic;
		}

		static object CopyValue(object v, Dictionary<object, object> map, Dictionary<object, object> visited, bool engineType) {
			if (v == null) return null;
			if (v is Object uo) return map.TryGetValue(uo, out object m) ? m : uo;
			Type t = v.GetType();
			if (t.IsPrimitive || t.IsEnum || v is string || t.IsValueType) return v;
			if (v is Delegate) return Skip;
			// An object reached twice maps to one copy here, so shared references stay shared in
			// the clone; Unity's serializer gives each field its own copy of a plain serializable
			// object.
			if (visited.TryGetValue(v, out object done)) return done;
			if (v is Array arr) {
				Array na = Array.CreateInstance(t.GetElementType(), arr.Length);
				visited[v] = na;
				for (int i = 0; i < arr.Length; i++) { object c = CopyValue(arr.GetValue(i), map, visited, engineType); na.SetValue(c == Skip ? null : c, i); }
				return na;
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) {
				IList nl = (IList)Activator.CreateInstance(t);
				visited[v] = nl;
				foreach (object e in (IList)v) { object c = CopyValue(e, map, visited, engineType); nl.Add(c == Skip ? null : c); }
				return nl;
			}
			if (t.IsSerializable || t.GetCustomAttribute<SerializableAttribute>() != null || t.Assembly == typeof(Object).Assembly) {
				// A serializable dictionary, or any collection other than an array or List<T>, is
				// shared with the original here; Unity does not serialize these, so its copy keeps
				// what the field initializer made.
				if (v is IDictionary || v is ICollection) return v;
				object copy = Activator.CreateInstance(t, true);
				visited[v] = copy;
				// Inside a copied object, every instance field is copied, private and
				// [NonSerialized] ones included; only constants and delegates are left out. Unity
				// copies only the fields it serializes.
				for (Type ct = t; ct != null && ct != typeof(object); ct = ct.BaseType)
					foreach (FieldInfo f in ct.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						if (f.IsLiteral || typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
						object c = CopyValue(f.GetValue(v), map, visited, engineType);
						if (c != Skip) f.SetValue(copy, c);
					}
				return copy;
			}
			return engineType ? v : Skip;
		}

		// A value Unity would not serialize: the copy keeps what its own field initializer made.
		static readonly object Skip = new object();
	}
}
