// The program that plays Unity's part: starts the engine stand-in, loads the first scene, runs frames paced to the
// wall clock, and turns typed commands into the player's touches. It holds no game logic.
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static class Program
{
	static int Main(string[] args)
	{
		string data = "data";
		TextReader input = Console.In;
		for (int i = 0; i < args.Length; i++)
		{
			if (args[i] == "--data" && i + 1 < args.Length) data = args[++i];
			// The phone is online, and its requests reach the server that this run started on this machine.
			else if (args[i] == "--online" && i + 1 < args.Length) { Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork; WWW.server = args[++i]; }
			else input = File.OpenText(args[i]);
		}
		Application.persistentDataPath = Path.GetFullPath(data);
		Directory.CreateDirectory(Application.persistentDataPath);
		Scenes.Builder.Register();
		SceneManager.LoadScene(0);
		string line;
		while (!Application.quitRequested && (line = input.ReadLine()) != null)
		{
			string[] p = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (p.Length == 0 || p[0].StartsWith("#")) continue;
			try
			{
				switch (p[0])
				{
					case "wait": Wait(Number(p[1])); break;
					case "click": if (!PlayerInput.Click(p[1])) Console.WriteLine("no active object named " + p[1]); break;
					case "drag": if (!PlayerInput.Drag(p[1], Number(p[2]), Number(p[3]))) Console.WriteLine("no active object named " + p[1]); break;
					case "tap": PlayerInput.Tap(Number(p[1]), Number(p[2])); break;
					case "key": PlayerInput.Key(Enum.Parse<KeyCode>(p[1])); break;
					case "show": Show(); break;
					case "quit": EngineLoop.Quit(); return 0;
					default: Console.WriteLine("unknown command: " + p[0]); break;
				}
			}
			catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException)
			{
				Console.WriteLine("bad command: " + line.Trim());
			}
		}
		EngineLoop.Quit();
		return 0;
	}

	static float Number(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

	static void Wait(float seconds)
	{
		var clock = Stopwatch.StartNew();
		int frames = (int)Math.Ceiling(seconds / EngineLoop.Step - 1e-3);
		for (int i = 1; i <= frames && !Application.quitRequested; i++)
		{
			EngineLoop.Frame();
			int ahead = (int)(i * EngineLoop.Step * 1000 - clock.ElapsedMilliseconds);
			if (ahead > 0) Thread.Sleep(ahead);
		}
	}

	static void Show()
	{
		int index = SceneManager.GetActiveScene().buildIndex;
		Console.WriteLine("scene: " + (Manager.SceneState)index + " (" + index + ")");
		foreach (Text text in UnityEngine.Object.FindObjectsOfType<Text>())
			if (text.gameObject.activeInHierarchy) Console.WriteLine("  " + text.gameObject.name + ": " + text.text);
		// The zombies on the field, at the head that a tap aims at.
		foreach (var zombie in UnityEngine.Object.FindObjectsOfType<Character.EnemyNS.Enemy>())
			if (zombie.gameObject.activeInHierarchy)
				Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "  zombie {0}: {1:0.00} {2:0.00}", zombie.Name, zombie.HeadPos.x, zombie.HeadPos.y));
	}
}
