// Stand-in for the Unity engine (YieldInstruction, WaitForSeconds, AsyncOperation): what coroutines wait on.
namespace UnityEngine {

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction {
		internal readonly float m_Seconds;
		public WaitForSeconds(float seconds) { m_Seconds = seconds; }
	}

	public class AsyncOperation : YieldInstruction {
		internal bool m_Done;
		public bool isDone { get { return m_Done; } }
		public float progress { get { return m_Done ? 1f : 0f; } }
	}
}
