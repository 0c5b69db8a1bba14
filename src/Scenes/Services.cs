using UnityEngine;

namespace Scenes
{
	// The objects of the ads, sharing and cross-promotion on the menus.
	static class Services
	{
		internal static void Home(Transform canvas)
		{
		}

		internal static void Shop(Transform canvas)
		{
		}
	}
}
