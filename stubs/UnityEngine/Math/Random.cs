// Stand-in for Unity's Random: one generator; Range(int,int) excludes max, Range(float,float) includes it.
using System;

namespace UnityEngine
{
	public static class Random
	{
		static System.Random rng = new System.Random();

		public static float value => (float)(rng.Next(0, 16777217) / 16777216.0);
		public static float Range(float min, float max) => min + (max - min) * value;
		public static int Range(int min, int max) => min < max ? min + rng.Next(max - min) : min > max ? min - rng.Next(min - max) : min;
		[Obsolete("Use Random.Range instead")] public static float RandomRange(float min, float max) => Range(min, max);
		[Obsolete("Use Random.Range instead")] public static int RandomRange(int min, int max) => Range(min, max);
	}
}
