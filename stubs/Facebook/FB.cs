// Stand-in for the Facebook SDK (Facebook.Unity.FB): initialises at once and reports every share as posted; nothing calls out.
using System;

namespace Facebook.Unity
{
	public delegate void InitDelegate();
	public delegate void FacebookDelegate<T>(T result) where T : IResult;

	public static class FB
	{
		public static bool IsInitialized { get; private set; }

		public static void Init(InitDelegate onInitComplete = null)
		{
			IsInitialized = true;
			if (onInitComplete != null) onInitComplete();
		}

		public static void ActivateApp() { }

		public static void ShareLink(Uri contentURL = null, FacebookDelegate<IShareResult> callback = null)
		{
			if (callback != null) callback(new ShareResult());
		}
	}
}
