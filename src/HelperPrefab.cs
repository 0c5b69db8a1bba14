/*
 * Static helpers that build child objects, such as fire-point transforms and sniper target
 * markers, on an enemy GameObject at given world positions.
 */
using UnityEngine;
using General.Pool;
using Character.EnemyNS.EnemyEffectNS;

public class HelperPrefab : ScriptableObject {

	public static Transform GetHelm(GameObject tempEnemy) {
		return null;
	}

	public static void MuzzleFlash(GameObject tempEnemy, Vector3 pos, float size) {
    }

	public static Transform GetTipTransform(GameObject tempEnemy,Vector3 pos) {
		// Position is set before parenting, and assigning Transform.parent keeps the world
		// position, so the tip stays at pos in world space and then moves with the enemy.
		GameObject tip = new GameObject("Tip");
		tip.GetComponent<Transform>().position = pos;
		tip.GetComponent<Transform>().parent = tempEnemy.transform;
		return tip.transform;
	}

	/// <summary>
	/// With the defaults the marker sits at world (-15, 162, 0), and SetParent keeps that world
	/// position.
	/// </summary>
	public static void TargetForSniperPrefab(GameObject tempEnemy,float x = -15.0f,float y = 162.0f,float z = 0.0f) {
		GameObject target = new GameObject("Target");
		target.GetComponent<Transform>().position = new Vector3(x,y,z);
		target.GetComponent<Transform>().SetParent(tempEnemy.GetComponent<Transform>());
	}

	public static void TargetForSniperPrefab(GameObject tempEnemy, Vector3 targetPos) {
		GameObject target = new GameObject("Target");
		target.transform.parent = tempEnemy.transform;
		target.transform.position = targetPos;
	}

	public static void HealthPrefab(GameObject tempEnemy) {
	}

	public static void HealthPrefab(GameObject tempEnemy, Vector3 pos,float width = 180.0f,float height = 11.0f) {
    }

    public static void ShieldPrefab(GameObject tempEnemy) {
	}

	public static void ShieldPrefab(GameObject tempEnemy, Vector3 position, float size = 1.0f) {
    }

}
