// Stand-in for the Unity engine (UnityEngine.Time): a clock of fixed 1/60 s frames driven by the player.
namespace UnityEngine {

	public static class Time {
		public const float FrameStep = 1f / 60f;
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float unscaledDeltaTime { get; internal set; }
		public static float realtimeSinceStartup { get; internal set; }
		public static float fixedTime { get { return time; } }
		public static float fixedDeltaTime { get; set; } = 0.02f;
		public static float timeScale { get; set; } = 1f;
		public static int frameCount { get; internal set; }
		// How many times the clock was started afresh (Reset).
		internal static int s_Runs;

		internal static void Advance() {
			unscaledDeltaTime = FrameStep;
			deltaTime = FrameStep * timeScale;
			time += deltaTime;
			realtimeSinceStartup += FrameStep;
			frameCount++;
		}

		internal static void Reset() {
			time = deltaTime = unscaledDeltaTime = realtimeSinceStartup = 0f;
			timeScale = 1f;
			fixedDeltaTime = 0.02f;
			frameCount = 0;
			s_Runs++;
		}
	}
}
