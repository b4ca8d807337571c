// Stand-in for the Unity engine (UnityEngine enums KeyCode, HideFlags, WrapMode, SendMessageOptions, Space): Unity's names and values.
using System;

namespace UnityEngine {
	public enum KeyCode {
		None = 0,
		Backspace = 8,
		Tab = 9,
		Return = 13,
		Escape = 27,
		Space = 32,
		Mouse0 = 323,
		Mouse1 = 324,
		Mouse2 = 325
	}

	[Flags]
	public enum HideFlags {
		None = 0,
		HideInHierarchy = 1,
		HideInInspector = 2,
		DontSave = 4,
		NotEditable = 8,
		HideAndDontSave = 13
	}

	public enum WrapMode {
		Default = 0,
		Once = 1,
		Clamp = 1,
		Loop = 2,
		PingPong = 4,
		ClampForever = 8
	}

	public enum SendMessageOptions {
		RequireReceiver = 0,
		DontRequireReceiver = 1
	}

	public enum Space {
		World = 0,
		Self = 1
	}
}
