using System;
using System.Diagnostics;
using System.Threading;
using System.IO;
using System.Reflection;
using UnityEngine;
using Debug = UnityEngine.Debug;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Game.Tests
{
    // Plays the game as its player: a run starts it the way the host does (a fresh process keeps its folder, nothing else).
    static class Player
    {
        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static void Start(string folder)
        {
            EngineLoop.Reset();
            ForgetGameStatics();
            Debug.echo = false;
            Application.persistentDataPath = folder;
            Scenes.Builder.Register();
            SceneManager.LoadScene(0);
        }

        public static int Scene { get { return SceneManager.GetActiveScene().buildIndex; } }

        // Runs frames until the condition holds, for at most ten seconds of the real clock that the game's wait timers read.
        public static bool RunUntil(Func<bool> condition)
        {
            var clock = Stopwatch.StartNew();
            while (!condition() && clock.Elapsed.TotalSeconds < 10)
            {
                EngineLoop.Frame();
                Thread.Sleep(1);
            }
            return condition();
        }

        // The scene is there once its objects have started.
        public static bool WaitForScene(int index)
        {
            bool loaded = RunUntil(() => Scene == index);
            EngineLoop.Run(0.1f);
            return loaded;
        }

        public static void Click(string name)
        {
            if (!PlayerInput.Click(name)) throw new InvalidOperationException("no active object named " + name);
        }

        public static string Label(string name) { return GameObject.Find(name).GetComponent<Text>().text; }

        public static bool Active(string name) { var go = GameObject.Find(name); return go != null && go.activeInHierarchy; }

        // From Home to stage 1 level 1, as the player taps it.
        public static void EnterLevel()
        {
            Xunit.Assert.True(WaitForScene((int)Manager.SceneState.Home));
            Click("ToMaps");
            Xunit.Assert.True(WaitForScene((int)Manager.SceneState.Maps));
            Click("Stage1Level1");
            Xunit.Assert.True(WaitForScene((int)Manager.SceneState.Level));
        }

        // Runs game time unpaced, a frame at a time, until the condition holds or the game seconds run out.
        public static bool Play(Func<bool> condition, float seconds)
        {
            for (int i = 0; i < seconds * 60 && !condition(); i++) EngineLoop.Frame();
            return condition();
        }

        // Raises a game event as its own class does.
        public static void Raise(Type type, string name, params object[] args)
        {
            ((Delegate)type.GetField(name, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null))?.DynamicInvoke(args);
        }

        // A new process starts with the game's static singletons and events empty.
        static void ForgetGameStatics()
        {
            foreach (Type type in typeof(Manager.GameManager).Assembly.GetTypes())
            {
                if (type.ContainsGenericParameters) continue;
                foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    if (field.IsLiteral || field.IsInitOnly) continue;
                    Type t = field.FieldType;
                    if (typeof(Delegate).IsAssignableFrom(t) || t == type || typeof(UnityEngine.Object).IsAssignableFrom(t))
                        field.SetValue(null, null);
                }
            }
        }
    }
}
