// Stand-in for Unity's Resources and TextAsset: text from files, prefabs from the registered builder, blank art (UnityEngine)
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class TextAsset : Object
	{
		readonly string content;
		public TextAsset(string text) { content = text; }
		public string text { get { return content; } }
		public override string ToString() { return content; }
	}

	public static class Resources
	{
		static readonly Dictionary<string, Object> built = new Dictionary<string, Object>();
		static readonly string root = Path.Combine(AppContext.BaseDirectory, "Resources");

		public static Object Load(string path) { return Load(path, typeof(Object)); }
		public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }

		public static Object Load(string path, Type systemTypeInstance)
		{
			if (string.IsNullOrEmpty(path)) return null;
			Type type = systemTypeInstance ?? typeof(Object);
			Object found = null;
			if (type.IsAssignableFrom(typeof(TextAsset))) found = LoadText(path);
			if (found == null) found = Build(path);
			// A missing path requested as Sprite, Texture2D, Texture or AudioClip still gives a
			// blank asset, named after the last part of the path and cached under that path; Unity
			// returns null for a missing asset.
			if (found == null)
			{
				string name = Path.GetFileName(path);
				if (type == typeof(Sprite)) found = new Sprite(name);
				else if (type == typeof(Texture2D) || type == typeof(Texture)) found = new Texture2D(name);
				else if (type == typeof(AudioClip)) found = new AudioClip(name);
				if (found != null) built[path] = found;
			}
			if (found is GameObject g && typeof(Component).IsAssignableFrom(type)) return g.GetComponent(type);
			return type.IsInstanceOfType(found) ? found : null;
		}

		static TextAsset LoadText(string path)
		{
			string dir = Path.Combine(root, Path.GetDirectoryName(path) ?? "");
			if (!Directory.Exists(dir)) return null;
			string name = Path.GetFileName(path);
			string file = Directory.GetFiles(dir, name + ".*").FirstOrDefault(f => Path.GetFileNameWithoutExtension(f) == name);
			if (file == null) return null;
			return new TextAsset(File.ReadAllText(file)) { name = name };
		}

		static Object Build(string path)
		{
			if (built.TryGetValue(path, out Object o)) return o;
			if (EngineLoop.PrefabBuilder == null) return null;
			Engine.buildingAsset++;
			try { o = EngineLoop.PrefabBuilder(path); }
			catch (Exception e) { Debug.LogException(e); }
			finally { Engine.buildingAsset--; }
			built[path] = o;
			return o;
		}

		internal static void ResetStatics() { built.Clear(); }
	}
}
