// Stand-in for Unity's Application (UnityEngine)
using System.IO;

namespace UnityEngine
{
	public enum RuntimePlatform { IPhonePlayer, Android }
	public enum NetworkReachability { NotReachable }

	public static class Application
	{
		static string dataPath = Path.Combine(Path.GetTempPath(), "unity-persistent");
		public static string persistentDataPath
		{
			get { Directory.CreateDirectory(dataPath); return dataPath; }
			set { dataPath = value; }
		}
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		// The phone this stands for is offline: this machine reaches no network but package registries.
		public static NetworkReachability internetReachability { get { return NetworkReachability.NotReachable; } }
		public static bool quitRequested { get; private set; }

		public static void Quit() { Debug.Log("Application.Quit"); quitRequested = true; }
		public static void OpenURL(string url) { Debug.Log("Application.OpenURL: " + url); }

		internal static void ResetStatics() { quitRequested = false; }
	}
}
