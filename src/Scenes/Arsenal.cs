using UnityEngine;

namespace Scenes
{
	// The level's rack of weapons and explosives, and the prefabs of explosives and defences, by Resources path.
	static class Arsenal
	{
		// Adds the rack to the Level scene once LevelScene has built it.
		internal static void Level()
		{
		}

		internal static Object Prefab(string path)
		{
			return null;
		}
	}
}
