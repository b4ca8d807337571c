// Stand-in for the Unity engine (UnityEngine.Events.UnityEvent, Unity 4.6+): only constructed by the scripts; no listener is added or called.
namespace UnityEngine.Events {

	public class UnityEvent {
	}
}
