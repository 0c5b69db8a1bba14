/*
 * Spawns a bullet prefab at this object's position and rotation each time a BulletSelector raises
 * its static OnLoadBullet event, then starts it toward a fixed point. Prefabs are loaded from
 * Resources by name, from an Enemy subfolder when the selector marks the bullet as an enemy
 * bullet.
 */
using Support.BulletNS;
using UI.ButtonNS;
using UnityEngine;
using Utility;
using System.IO;
using General.Pool;

namespace Assets.Scripts.Test.Bullet
{
	class BulletLoader : MonoBehaviour
	{
		Transform tr;
		Vector3 target = new Vector3(-3, 0, 0);

		void Start()
		{
			tr = GetComponent<Transform>();
		}

		void OnEnable()
		{
			BulletSelector.OnLoadBullet += LoadBulllet;
		}

		void OnDisable()
		{
			BulletSelector.OnLoadBullet -= LoadBulllet;
		}

		void LoadBulllet(string bulletName, bool isEnemyBullet)
		{
			GameObject bulletGo = GameObjectUtil.Instance.Instantiate(GetBulletPrefab(bulletName,isEnemyBullet), tr.position, tr.rotation);
			// The prefab must carry an IBullet component, and every bullet is aimed at (-3, 0, 0).
			bulletGo.GetComponent<IBullet>().Initialize(target, 0);
		}

		string bulletPath
		{
			get
			{
				return "Support/Bullet";
			}
		}

		string enemyBullet {
			get
			{
				return bulletPath + "/Enemy";
			}
		}

		GameObject GetBulletPrefab(string bulletName, bool isEnemyBullet)
		{
			// For example, the name Rocket with isEnemyBullet true loads the prefab Rocket from
			// the Enemy folder under Support/Bullet.
			return Resources.Load<GameObject>(isEnemyBullet? Path.Combine(enemyBullet,bulletName):Path.Combine(bulletPath, bulletName));
		}
	}


}
