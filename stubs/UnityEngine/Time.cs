// Stand-in for Unity's Time (UnityEngine)
namespace UnityEngine
{
	public static class Time
	{
		static double scaledTime, fixedT, unscaled;
		static float dt;
		internal static bool inFixed;
		public static float timeScale { get; set; } = 1f;
		public static float fixedDeltaTime { get; set; } = 0.02f;
		public static float time { get { return (float)(inFixed ? fixedT : scaledTime); } }
		public static float deltaTime { get { return inFixed ? fixedDeltaTime : dt; } }
		public static float fixedTime { get { return (float)fixedT; } }
		public static float unscaledTime { get { return (float)unscaled; } }
		/// <summary>
		/// The sum of the steps passed to BeginFrame, not wall-clock time as in Unity.
		/// </summary>
		public static float realtimeSinceStartup { get { return unscaledTime; } }
		public static int frameCount { get; private set; }

		internal static void BeginFrame(float step)
		{
			frameCount++;
			unscaled += step;
			dt = step * timeScale;
			scaledTime += dt;
		}

		internal static bool NextFixedStep()
		{
			if (timeScale <= 0f || fixedT + fixedDeltaTime > scaledTime + 1e-6) return false;
			fixedT += fixedDeltaTime;
			return true;
		}

		internal static void Reset()
		{
			scaledTime = fixedT = unscaled = 0;
			dt = 0f;
			frameCount = 0;
			timeScale = 1f;
			fixedDeltaTime = 0.02f;
			inFixed = false;
		}
	}
}
