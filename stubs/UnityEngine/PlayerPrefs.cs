// Stand-in for Unity's PlayerPrefs, kept in a file under Application.persistentDataPath (UnityEngine)
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static Dictionary<string, object> prefs;
		static string loadedFrom;

		static string FilePath { get { return Path.Combine(Application.persistentDataPath, "playerprefs.json"); } }

		static Dictionary<string, object> Prefs
		{
			get
			{
				string file = FilePath;
				if (prefs == null || loadedFrom != file)
				{
					prefs = File.Exists(file) ? JsonConvert.DeserializeObject<Dictionary<string, object>>(File.ReadAllText(file)) : new Dictionary<string, object>();
					loadedFrom = file;
				}
				return prefs;
			}
		}

		/// <summary>
		/// Each set writes the whole file at once; Unity keeps changes in memory until Save is
		/// called or the application quits.
		/// </summary>
		static void Set(string key, object value) { Prefs[key] = value; Save(); }
		static object Get(string key) { return Prefs.TryGetValue(key, out object v) ? v : null; }

		public static bool HasKey(string key) { return Prefs.ContainsKey(key); }
		public static void SetInt(string key, int value) { Set(key, (long)value); }
		public static void SetFloat(string key, float value) { Set(key, (double)value); }
		public static void SetString(string key, string value) { Set(key, value); }
		public static int GetInt(string key, int defaultValue = 0) { return Get(key) is long v ? (int)v : defaultValue; }
		public static float GetFloat(string key, float defaultValue = 0f) { return Get(key) is double v ? (float)v : defaultValue; }
		public static string GetString(string key, string defaultValue = "") { return Get(key) is string v ? v : defaultValue; }
		public static void DeleteAll() { Prefs.Clear(); Save(); }
		public static void Save() { File.WriteAllText(FilePath, JsonConvert.SerializeObject(Prefs)); }

		internal static void ResetStatics() { prefs = null; }
	}
}
