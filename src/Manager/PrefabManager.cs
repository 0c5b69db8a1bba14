/*
 * Exposes the laser bullet prefab assigned in the Inspector through a static Instance, which the
 * first instance to start sets.
 */
using UnityEngine;

namespace Manager
{
	public class PrefabManager : MonoBehaviour
	{
		public static PrefabManager Instance;

		private static PrefabManager Inst;
		
		[SerializeField]
		private GameObject LaserBulletPref;

		private void Start()
		{	
			if (Instance == null) {
				Instance = this;
			}
		}

		public GameObject LaserBullet
		{
			get {
				return LaserBulletPref;
			}
		}
	}
}
