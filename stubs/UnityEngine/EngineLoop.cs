// Stand-in for Unity's player loop: runs frames, resets the engine, holds the scene and prefab builders (UnityEngine)
using System;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class EngineLoop
	{
		public const float Step = 1f / 60f;
		public static Action<int> SceneBuilder;
		public static Func<string, Object> PrefabBuilder;
		internal static bool InFrame;

		public static void Frame()
		{
			InFrame = true;
			try
			{
				// A touch between frames stands for Unity's input handling inside a frame: what it destroyed is gone before this one.
				Engine.ProcessDestroys();
				Time.BeginFrame(Step);
				Engine.RunStarts();
				while (Time.NextFixedStep())
				{
					Time.inFixed = true;
					try { Engine.Pass("FixedUpdate"); Coroutines.Run(Phase.Fixed); }
					finally { Time.inFixed = false; }
					Engine.RunStarts();
				}
				Engine.Pass("Update");
				Invokes.Run();
				Coroutines.Run(Phase.Update);
				Engine.Pass("LateUpdate");
				Coroutines.Run(Phase.EndOfFrame);
				Engine.ProcessDestroys();
				SceneManager.EndOfFrame();
				Input.EndFrame();
				if (Application.quitRequested) Quit();
			}
			finally { InFrame = false; }
		}

		public static void Run(float seconds)
		{
			int n = (int)Math.Ceiling(seconds / Step - 1e-3);
			for (int i = 0; i < n; i++) Frame();
		}

		static bool quitSent;

		public static void Quit()
		{
			if (quitSent) return;
			quitSent = true;
			Engine.Broadcast("OnApplicationQuit");
		}

		public static void Reset()
		{
			Engine.Clear();
			Coroutines.Clear();
			Invokes.Clear();
			Time.Reset();
			quitSent = false;
			foreach (Type t in typeof(EngineLoop).Assembly.GetTypes())
				t.GetMethod("ResetStatics", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public, null, Type.EmptyTypes, null)?.Invoke(null, null);
			lock (Debug.errors) Debug.errors.Clear();
		}
	}
}
