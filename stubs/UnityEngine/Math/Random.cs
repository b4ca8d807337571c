// Stand-in for the Unity engine (UnityEngine.Random): random numbers from System.Random.
using System;

namespace UnityEngine {
	public sealed class Random {
		static readonly System.Random s_Random = new System.Random();

		// min and max both inclusive
		public static float Range(float min, float max) { return min + (max - min) * (float)s_Random.NextDouble(); }

		// max exclusive; min when the range is empty
		public static int Range(int min, int max) {
			if (max <= min) return min;
			return s_Random.Next(min, max);
		}

		public static float value { get { return (float)s_Random.NextDouble(); } }
	}
}
