using UnityEngine;

namespace Scenes
{
	// The prefabs of the zombie kinds beyond the plain walkers, by Resources path "Enemy/<name>".
	static class Kinds
	{
		internal static Object Prefab(string path)
		{
			return null;
		}
	}
}
