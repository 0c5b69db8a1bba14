/*
 * Debug shooter: a left click or the X key hits the first collider on the Gate layer within 10
 * units of the world origin with the serialized damage.
 */
using System.Collections;
using System.Collections.Generic;
using InPlay.GateNS;
using UnityEngine;
using Utility;

namespace Test.Bullet
{
	class GateDestoryer : MonoBehaviour
	{
		[SerializeField]
		private float damage;

		void Update()
		{
			if (UnityEngine.Input.GetMouseButtonDown(0) || UnityEngine.Input.GetKeyDown(KeyCode.X))
			{
				Shot();
			}
		}

		private IEnumerator test()
		{
			yield return new WaitForSeconds(1);
			Shot();
			yield return new WaitForSeconds(1);
			Shot();
			yield return new WaitForSeconds(1);
			Shot();
			yield return new WaitForSeconds(1);
			Shot();
		}

		void Shot()
		{
			Collider2D targetCol = GetCollider();
			if (!ReferenceEquals(targetCol, null))
			{
				// The hit collider's GameObject must carry an IGateAttackedListener.
				targetCol.GetComponent<IGateAttackedListener>().OnAttacked(damage);
			}
		}

		Collider2D GetCollider()
		{
			Vector3 center = Vector3.zero;
			Collider2D col = GetTargetCollider(center, HelperLayer.Gate);
			if (!ReferenceEquals(col, null)) return col;

			return null;
		}

		protected Collider2D GetTargetCollider(Vector3 center, string layerName)
		{
			// Turns the layer index into a one-bit mask; for example, layer 8 gives 1 << 8 = 256.
			int layerMask = 1 << LayerMask.NameToLayer(layerName);
			// The depth range from minus to plus infinity includes colliders at any z.
			Collider2D[] cols = Physics2D.OverlapCircleAll(center, 10f, layerMask, -Mathf.Infinity, Mathf.Infinity);
			if (cols.Length > 0) return cols[0];

			return null;
		}
	}

}
