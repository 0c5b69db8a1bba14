// Stand-in for Unity's Input: the host presses mouse buttons and keys for a frame (UnityEngine)
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// The members take the values 0 to 15 in declared order here, unlike Unity, where Escape is 27
	/// and Alpha0 is 48.
	/// </summary>
	public enum KeyCode { None, Escape, B, X, LeftShift, RightShift, Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9 }

	public static class Input
	{
		static readonly HashSet<int> held = new HashSet<int>(), down = new HashSet<int>();
		const int Mouse = 1000;

		public static Vector3 mousePosition { get; set; }
		public static bool GetMouseButton(int button) { return held.Contains(Mouse + button); }
		public static bool GetMouseButtonDown(int button) { return down.Contains(Mouse + button); }
		public static bool GetKey(KeyCode key) { return held.Contains((int)key); }
		public static bool GetKeyDown(KeyCode key) { return down.Contains((int)key); }

		public static void PressMouse(int button, Vector3 screenPosition) { mousePosition = screenPosition; Press(Mouse + button); }
		public static void ReleaseMouse(int button) { Release(Mouse + button); }
		public static void PressKey(KeyCode key) { Press((int)key); }
		public static void ReleaseKey(KeyCode key) { Release((int)key); }
		static void Press(int k) { if (held.Add(k)) down.Add(k); }
		static void Release(int k) { held.Remove(k); }

		internal static void EndFrame() { down.Clear(); }
		internal static void ResetStatics() { held.Clear(); EndFrame(); mousePosition = Vector3.zero; }
	}
}
