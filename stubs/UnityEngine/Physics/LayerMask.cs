// Stand-in for Unity's LayerMask: layer bit masks, with Unity's built-in layer names and those the code names.
using System;

namespace UnityEngine
{
	[Serializable]
	public struct LayerMask
	{
		static readonly string[] names = new string[32];
		static LayerMask()
		{
			names[0] = "Default"; names[1] = "TransparentFX"; names[2] = "Ignore Raycast"; names[4] = "Water"; names[5] = "UI";
			names[8] = "Gate"; names[9] = "Player"; names[10] = "Enemy"; names[11] = "WeaponArea"; names[12] = "Collectable";
		}

		[SerializeField] int m_Mask;

		public static implicit operator int(LayerMask mask) => mask.m_Mask;

		public static int NameToLayer(string layerName) => layerName == null ? -1 : Array.IndexOf(names, layerName);
	}
}
