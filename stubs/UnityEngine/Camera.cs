// Stand-in for the Unity engine (UnityEngine.Camera, Screen): real perspective/orthographic projection over the whole screen, whose size the player sets.
using System;

namespace UnityEngine {

	public sealed class Screen {
		public static int width { get; private set; } = 1024;
		public static int height { get; private set; } = 768;

		public static void SetResolution(int width, int height, bool fullscreen) {
			Screen.width = width;
			Screen.height = height;
		}
	}

	// Looks down its transform's forward (+z); the viewport is always the full screen. Rendering does nothing.
	public class Camera : Behaviour {
		public float fieldOfView { get; set; } = 60f;
		public float nearClipPlane { get; set; } = 0.3f;
		public float farClipPlane { get; set; } = 1000f;
		public bool orthographic { get; set; }
		public float orthographicSize { get; set; } = 5f;
		public float depth { get; set; }
		public int cullingMask { get; set; } = -1;

		public float aspect { get { return (float)Screen.width / Screen.height; } }

		// The first enabled camera on an active object tagged "MainCamera".
		public static Camera main {
			get {
				foreach (Camera c in FindObjectsOfType<Camera>())
					if (c.enabled && c.CompareTag("MainCamera")) return c;
				return null;
			}
		}

		// Half extents of the view at distance z (world units).
		void HalfExtents(float z, out float hx, out float hy) {
			if (orthographic) hy = orthographicSize;
			else hy = z * (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
			hx = hy * aspect;
		}

		// x, y in pixels from the bottom-left; z the distance in front of the camera.
		public Vector3 WorldToScreenPoint(Vector3 position) {
			Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			float hx, hy;
			HalfExtents(local.z, out hx, out hy);
			float nx = hx != 0f ? local.x / hx : 0f, ny = hy != 0f ? local.y / hy : 0f;
			return new Vector3((nx + 1f) * 0.5f * Screen.width, (ny + 1f) * 0.5f * Screen.height, local.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 position) {
			float hx, hy;
			HalfExtents(position.z, out hx, out hy);
			float nx = position.x / Screen.width * 2f - 1f, ny = position.y / Screen.height * 2f - 1f;
			return transform.position + transform.rotation * new Vector3(nx * hx, ny * hy, position.z);
		}

		// From the near plane through the screen point.
		public Ray ScreenPointToRay(Vector3 position) {
			Vector3 origin = ScreenToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
			Vector3 dir = orthographic ? transform.rotation * Vector3.forward
				: ScreenToWorldPoint(new Vector3(position.x, position.y, 1f)) - transform.position;
			return new Ray(origin, dir);
		}
	}
}
