/*
 * Returns a built prefab for a Resources path. The two audio services are made here; any other
 * path goes to each scene builder in turn, and the first result that is not null wins.
 */
using Sound;
using UnityEngine;

namespace Scenes
{
	// The prefabs that the scenes load from Resources, by path.
	static class Prefabs
	{
		internal static Object Build(string path)
		{
			// Backslashes become slashes, so "Sound\AudioSourceSvc" matches the first case.
			switch (path.Replace('\\', '/'))
			{
				case "Sound/AudioSourceSvc": return Audio<AudioSourceSvc>("AudioSourceSvc");
				case "Sound/AudioSourceSvcAutoKill": return Audio<AudioSourceSvcAutoKill>("AudioSourceSvcAutoKill");
				// If no builder knows the path, the result is null.
				default: return LevelScene.Prefab(path) ?? Actors.Prefab(path) ?? Kinds.Prefab(path) ?? Arsenal.Prefab(path);
			}
		}

		static GameObject Audio<T>(string name) where T : AudioSourceSvc
		{
			var go = new GameObject(name);
			// The AudioSource does not play on awake, and it is added before the service
			// component.
			go.AddComponent<AudioSource>().playOnAwake = false;
			go.AddComponent<T>();
			return go;
		}
	}
}
