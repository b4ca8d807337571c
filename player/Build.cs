// Helpers for the player's scene and prefab builders: named objects, components with their inspector values,
// the NGUI root and its camera, buttons, quads. Blank art only.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Player {

	// Marks a scene builder: a static method of Scenes named after the scene.
	[AttributeUsage(AttributeTargets.Method)]
	public sealed class SceneAttribute : Attribute { }

	// Marks a prefab builder: a static method of Prefabs that returns the prefab for a Resources path.
	[AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
	public sealed class PrefabAttribute : Attribute {
		public readonly string Path;
		public PrefabAttribute(string path) { Path = path; }
	}

	public static partial class Scenes {
		public static void RegisterAll() {
			foreach (MethodInfo m in typeof(Scenes).GetMethods(BindingFlags.Public | BindingFlags.Static))
				if (m.GetCustomAttribute<SceneAttribute>() != null)
					EngineLoop.RegisterScene(m.Name, (System.Action)Delegate.CreateDelegate(typeof(System.Action), m));
		}
	}

	public static partial class Prefabs {
		public static void RegisterAll() {
			foreach (MethodInfo m in typeof(Prefabs).GetMethods(BindingFlags.Public | BindingFlags.Static))
				foreach (PrefabAttribute p in m.GetCustomAttributes<PrefabAttribute>()) {
					MethodInfo method = m;
					Resources.Register(p.Path, () => (UnityEngine.Object)method.Invoke(null, null));
				}
		}
	}

	public static class Build {
		public const int UILayer = 5;

		// A named object under parent (or a root), at a local position.
		public static GameObject Node(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0) {
			var go = new GameObject(name);
			if (parent != null) {
				go.transform.SetParent(parent.transform, false);
				go.layer = parent.layer;
			}
			go.transform.localPosition = new Vector3(x, y, z);
			return go;
		}

		// A component with its inspector values.
		public static T Add<T>(GameObject go, Action<T> init = null) where T : Component {
			T c = go.AddComponent<T>();
			init?.Invoke(c);
			return c;
		}

		// "UI Root" with its NGUI camera ("Camera", orthographic, UI layer): 1 unit = 1 pixel of a 1024x768 screen.
		public static GameObject UIRoot(string name = "UI Root") {
			GameObject root = Node(name);
			root.layer = UILayer;
			root.transform.localScale = Vector3.one * (2f / 768f);
			GameObject camGo = Node("Camera", root);
			Camera cam = Add<Camera>(camGo, c => {
				c.orthographic = true;
				c.orthographicSize = 1f;
				c.nearClipPlane = -10f;
				c.farClipPlane = 10f;
				c.cullingMask = 1 << UILayer;
				c.depth = 1;
			});
			Add<UICamera>(camGo);
			return root;
		}

		// A main camera (tag MainCamera) for the 3D art, looking along +z.
		public static Camera MainCamera(GameObject parent, string name = "Camera", float x = 0, float y = 0, float z = -10) {
			GameObject go = Node(name, parent, x, y, z);
			go.tag = "MainCamera";
			return Add<Camera>(go, c => { c.cullingMask = ~(1 << UILayer); c.depth = 0; });
		}

		// An NGUI anchor under UI Root (the base classes look them up by name), at a local position.
		public static GameObject Anchor(GameObject uiRoot, string name, UIAnchor.Side side, float x = 0, float y = 0) {
			GameObject a = Node(name, uiRoot, x, y);
			Add<UIAnchor>(a, c => c.side = side);
			return a;
		}

		// The anchors the base classes look up in every scene (ads position, game menu, ads offsets).
		public static void BaseAnchors(GameObject uiRoot) {
			Anchor(uiRoot, "Screen_Bottom", UIAnchor.Side.Bottom);
			Anchor(uiRoot, "Screen_TopLeft", UIAnchor.Side.TopLeft);
			Anchor(uiRoot, "Screen_BottomLeft", UIAnchor.Side.BottomLeft);
			Anchor(uiRoot, "Screen_BottomRight", UIAnchor.Side.BottomRight);
		}

		// A mini-game's UI Root: the anchors at the screen's sides and centre (the base classes, the game menu, the ads
		// offsets and the mini store look them up), the heart bar under the top one and the Next button at the top right
		// (shown when the bar is full).
		public static GameObject MiniGameUI(float nextX, float nextY) {
			GameObject uiRoot = UIRoot();
			GameObject top = Anchor(uiRoot, "Screen_Top", UIAnchor.Side.Top, 0, 384);
			Anchor(uiRoot, "Screen_Bottom", UIAnchor.Side.Bottom, 0, -384);
			Anchor(uiRoot, "Screen_TopLeft", UIAnchor.Side.TopLeft, -512, 384);
			GameObject topRight = Anchor(uiRoot, "Screen_TopRight", UIAnchor.Side.TopRight, 512, 384);
			Anchor(uiRoot, "Screen_Center", UIAnchor.Side.Center);

			GameObject bar = Node("HeartProgressBar", top, 0, -60);
			Add<UIProgressBar>(bar, b => { b.width = 400; b.height = 40; b.depth = 10; });
			Add<ParticleSystem>(Node("EffectParticle", bar));
			Add<ParticleSystem>(Node("ThumbParticle", bar));
			Add<HeartProgressBar>(bar);
			Button(topRight, "NextSceneBtn", null, null, nextX, nextY).gameObject.SetActive(false);
			return uiRoot;
		}

		// A sprite widget with a box collider of its size (what NGUI's touches hit).
		public static UISprite Sprite(GameObject parent, string name, string sprite, float x = 0, float y = 0, int w = 100, int h = 100, int depth = 1) {
			GameObject go = Node(name, parent, x, y);
			UISprite s = Add<UISprite>(go, c => { c.spriteName = sprite; c.width = w; c.height = h; c.depth = depth; });
			Add<BoxCollider>(go, c => c.size = new Vector3(w, h, 1));
			return s;
		}

		// A button: sprite, collider and UIButton whose onClick calls target.method.
		public static UIButton Button(GameObject parent, string name, MonoBehaviour target = null, string method = null, float x = 0, float y = 0, int w = 100, int h = 100, int depth = 5) {
			UISprite s = Sprite(parent, name, name, x, y, w, h, depth);
			UIButton b = Add<UIButton>(s.gameObject);
			if (target != null) b.onClick.Add(new EventDelegate(target, method));
			return b;
		}

		// A label widget.
		public static UILabel Label(GameObject parent, string name, string text = "", float x = 0, float y = 0) {
			return Add<UILabel>(Node(name, parent, x, y), l => l.text = text);
		}

		// A w x h quad in the object's xy plane facing -z, with uv 0..1 (for mesh colliders and paint canvases).
		public static Mesh Quad(float w = 1, float h = 1) {
			var m = new Mesh();
			m.vertices = new[] { new Vector3(-w / 2, -h / 2, 0), new Vector3(w / 2, -h / 2, 0), new Vector3(w / 2, h / 2, 0), new Vector3(-w / 2, h / 2, 0) };
			m.uv = new[] { new Vector2(0, 0), new Vector2(1, 0), new Vector2(1, 1), new Vector2(0, 1) };
			m.triangles = new[] { 0, 2, 1, 0, 3, 2 };
			return m;
		}

		// A renderer with a blank material.
		public static T Renderer<T>(GameObject go, string materialName = null) where T : Renderer {
			T r = go.AddComponent<T>();
			var mat = new Material(Shader.Find("Diffuse"));
			mat.name = materialName ?? go.name;
			r.sharedMaterial = mat;
			return r;
		}
	}
}
