/*
 * Decodes the serialized code string into an EnemyModel through BinaryConverter on Start and logs
 * its fields, then the fields of each spawned model one level down.
 */
using UnityEngine;
using Utility;

namespace Test {
	public class ConverterEnemy : MonoBehaviour {
		[SerializeField]
		string code;

		void Start () {
			TestEnemyModel();
		}

		void TestBonusModel()
		{
			General.Model.BonusModel result = BinaryConverter.Instance.GetBonusModel(code);
		}

		void TestEnemyModel()
		{
			General.Model.EnemyModel result = BinaryConverter.Instance.GetEnemyModel(code);
			Debug.Log("Prefab Id " + result.PrefabId);
			Debug.Log("Helm " + result.Extend);
			Debug.Log("Shield " + result.Shield);
			Debug.Log("Probabilty " + result.Probabilty);
			Debug.Log("Spawned " + result.Spawned.Length);
			for (int i = 0; i < result.Spawned.Length; i++)
			{
				Debug.Log("Index " + i + " ---------------");
				Show(result.Spawned[i]);
			}
		}
		void Show(General.Model.EnemyModel model)
		{
			Debug.Log("Prefab Id " + model.PrefabId);
			Debug.Log("Helm " + model.Extend);
			Debug.Log("Shield " + model.Shield);
			Debug.Log("Probabilty " + model.Probabilty);
			// Only the count of this model's own spawned entries is logged; deeper levels are not
			// walked.
			Debug.Log("Spawned " + model.Spawned.Length);
	
		}
	}
}
