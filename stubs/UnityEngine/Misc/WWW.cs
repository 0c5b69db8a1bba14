// Stand-in for Unity's WWW: hands the download on to HttpClient; isDone turns true when the answer (or a failure) has come.
// A request goes to the server that the run names (WWW.server), keeping its path and query, whatever host the URL names.
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWW : CustomYieldInstruction, IDisposable
	{
		static readonly HttpClient client = new HttpClient();
		readonly CancellationTokenSource cancel = new CancellationTokenSource();
		readonly Task<byte[]> download;

		// The server that answers this run's requests, e.g. "http://127.0.0.1:8080" (the host's --online, a test); none by default.
		public static string server;

		public WWW(string url)
		{
			download = Task.Run(async () =>
			{
				if (server != null) url = new Uri(new Uri(server), new Uri(url).PathAndQuery).ToString();
				using (var answer = await client.GetAsync(url, cancel.Token))
				{
					answer.EnsureSuccessStatusCode();
					return await answer.Content.ReadAsByteArrayAsync(cancel.Token);
				}
			});
		}

		public bool isDone => download.IsCompleted;
		public float progress => isDone ? 1f : 0f;
		public override bool keepWaiting => !isDone;
		public byte[] bytes => isDone && download.Status == TaskStatus.RanToCompletion ? download.Result : new byte[0];
		public string text => System.Text.Encoding.UTF8.GetString(bytes);
		// As in Unity: null while loading or after a success, else what went wrong (e.g. the HTTP status).
		public string error => isDone && download.Status != TaskStatus.RanToCompletion ? download.Exception?.GetBaseException().Message ?? "cancelled" : null;
		public Texture2D texture { get { var t = new Texture2D(2, 2); t.LoadImage(bytes); return t; } }
		public void Dispose() { if (!isDone) cancel.Cancel(); }

		internal static void ResetStatics() { server = null; }
	}

	public static class Handheld
	{
		public static void Vibrate() { }
	}

	public static class Gizmos
	{
		public static void DrawLine(Vector3 from, Vector3 to) { }
	}
}
