// Stand-in for Unity's Application (UnityEngine)
using System.IO;

namespace UnityEngine
{
	public enum RuntimePlatform { IPhonePlayer, Android }
	public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		static string dataPath = Path.Combine(Path.GetTempPath(), "unity-persistent");
		public static string persistentDataPath
		{
			get { Directory.CreateDirectory(dataPath); return dataPath; }
			set { dataPath = value; }
		}
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		// Offline unless the run says otherwise (the host's --online, a test): this machine reaches no network but package
		// registries and the servers a run starts here (see WWW.server).
		public static NetworkReachability internetReachability { get; set; }
		public static bool quitRequested { get; private set; }

		public static void Quit() { Debug.Log("Application.Quit"); quitRequested = true; }
		// The last link opened, kept so that a test can see it.
		public static string openedURL { get; private set; }
		public static void OpenURL(string url) { Debug.Log("Application.OpenURL: " + url); openedURL = url; }

		internal static void ResetStatics() { quitRequested = false; openedURL = null; internetReachability = NetworkReachability.NotReachable; }
	}
}
