// Stand-in for the Unity engine (UnityEngine.Input): the mouse and keys that the player feeds, seen frame by frame.
using System.Collections.Generic;

namespace UnityEngine {

	public static class Input {
		static Vector3 s_Pos, s_NextPos;
		static bool s_Down, s_NextDown, s_WasDown;
		static readonly HashSet<KeyCode> s_KeysDown = new HashSet<KeyCode>(), s_KeysUp = new HashSet<KeyCode>(), s_Fed = new HashSet<KeyCode>();

		public static Vector3 mousePosition { get { return s_Pos; } }
		public static bool GetMouseButton(int button) { return button == 0 && s_Down; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && s_Down && !s_WasDown; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && !s_Down && s_WasDown; }
		public static bool GetKeyUp(KeyCode key) { return s_KeysUp.Contains(key); }

		// The player's feed: the mouse state from the next frame on; a key goes down next frame and up the one after.
		public static void FeedMouse(Vector3 screenPos, bool down) { s_NextPos = screenPos; s_NextDown = down; }
		public static void FeedKey(KeyCode key) { s_Fed.Add(key); }

		internal static void NextFrame() {
			s_WasDown = s_Down;
			s_Down = s_NextDown;
			s_Pos = s_NextPos;
			s_KeysUp.Clear();
			s_KeysUp.UnionWith(s_KeysDown);
			s_KeysDown.Clear();
			s_KeysDown.UnionWith(s_Fed);
			s_Fed.Clear();
		}

		internal static void Reset() {
			s_Pos = s_NextPos = Vector3.zero;
			s_Down = s_NextDown = s_WasDown = false;
			s_KeysDown.Clear(); s_KeysUp.Clear(); s_Fed.Clear();
		}
	}
}
