// Stand-in for Unity's SceneManager, Scene and AsyncOperation (UnityEngine.SceneManagement)
using System;

namespace UnityEngine
{
	public class AsyncOperation : YieldInstruction
	{
		internal int scene;
		internal bool started;
		public bool isDone { get; internal set; }
		public float progress { get; internal set; }
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public int buildIndex { get; internal set; }
	}

	public static class SceneManager
	{
		static int current = -1, pending = -1;
		static AsyncOperation loading;
		static bool inLoad;

		public static Scene GetActiveScene() { return new Scene { buildIndex = current }; }

		public static void LoadScene(int sceneBuildIndex)
		{
			// Outside a frame and outside another load, the scene is built at once; Unity's
			// LoadScene always completes in the next frame.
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
				else { var op = loading; loading = null; Load(op.scene); op.isDone = true; op.progress = 1f; }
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
