using UnityEngine;

/// <summary>
/// One component of type T per scene: the one placed in the scene, or a new object carrying it
/// when the scene has none. It goes with its scene, so the next scene gets a fresh one.
/// </summary>
public class PrefabSingleton<T> : MonoBehaviour where T : MonoBehaviour {
	private static T sInstance;

	public static T Instance {
		get {
			if (sInstance == null) {
				sInstance = FindObjectOfType<T>();
				if (sInstance == null) {
					sInstance = new GameObject(typeof(T).Name).AddComponent<T>();
				}
			}
			return sInstance;
		}
	}
}
