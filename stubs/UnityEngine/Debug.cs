// Stand-in for Unity's Debug: prints to the console and keeps the errors it printed (UnityEngine)
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Debug
	{
		public static readonly List<string> errors = new List<string>();
		public static bool echo = true;

		static void Print(string kind, object message, bool error)
		{
			string line = kind + (message == null ? "Null" : message.ToString());
			if (error) lock (errors) errors.Add(line);
			if (echo) (error ? Console.Error : Console.Out).WriteLine(line);
		}

		public static void Log(object message) { Print("", message, false); }
		public static void LogWarning(object message) { Print("Warning: ", message, false); }
		public static void LogError(object message) { Print("Error: ", message, true); }
		public static void LogException(Exception exception) { Print("Exception: ", exception, true); }
		/// <summary>
		/// These draw nothing in this stub, while Unity draws the line or ray in the Scene view.
		/// </summary>
		public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration = 0f, bool depthTest = true) { }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration = 0f, bool depthTest = true) { }
	}
}
