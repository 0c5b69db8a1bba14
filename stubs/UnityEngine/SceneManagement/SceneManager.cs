// Stand-in for Unity's SceneManager, Scene and AsyncOperation (UnityEngine.SceneManagement)
using System;

namespace UnityEngine
{
	public class AsyncOperation : YieldInstruction
	{
		internal int scene;
		internal bool started;
		bool allow = true;
		public bool isDone { get; internal set; }
		public float progress { get; internal set; }
		public int priority { get; set; }
		public bool allowSceneActivation { get { return allow; } set { allow = value; } }
		public event Action<AsyncOperation> completed;
		internal void Complete() { isDone = true; progress = 1f; completed?.Invoke(this); }
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public int buildIndex { get; internal set; }
		public string name { get { return "Scene" + buildIndex; } }
	}

	public static class SceneManager
	{
		static int current = -1, pending = -1;
		static AsyncOperation loading;
		static bool inLoad;

		public static Scene GetActiveScene() { return new Scene { buildIndex = current }; }

		public static void LoadScene(int sceneBuildIndex)
		{
			if (EngineLoop.InFrame || inLoad) pending = sceneBuildIndex;
			else Load(sceneBuildIndex);
		}

		public static AsyncOperation LoadSceneAsync(int sceneBuildIndex)
		{
			loading = new AsyncOperation { scene = sceneBuildIndex };
			return loading;
		}

		internal static void EndOfFrame()
		{
			if (loading != null)
			{
				if (!loading.started) { loading.started = true; loading.progress = 0.9f; }
				else if (loading.allowSceneActivation) { var op = loading; loading = null; Load(op.scene); op.Complete(); }
			}
			if (pending >= 0) { int i = pending; pending = -1; Load(i); }
		}

		static void Load(int index)
		{
			inLoad = true;
			try
			{
				Engine.UnloadScene();
				current = index;
				Engine.suspend++;
				try { EngineLoop.SceneBuilder?.Invoke(index); }
				catch (Exception e) { Debug.LogException(e); }
				finally { Engine.suspend--; }
				Engine.Wake(Engine.comps.ToArray());
			}
			finally { inLoad = false; }
		}

		internal static void ResetStatics() { current = pending = -1; loading = null; inLoad = false; }
	}
}
