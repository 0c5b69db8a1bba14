using UnityEngine;

namespace Scenes
{
	// The prefabs of the level's actors, by Resources path: enemies, the player and its weapons, bullets, damage texts, collectables.
	static class Actors
	{
		internal static Object Prefab(string path)
		{
			return null;
		}
	}
}
