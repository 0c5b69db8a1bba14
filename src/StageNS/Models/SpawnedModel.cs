/*
 * Serializable spawn entry. Initialize decodes Enemy into EnemyModel through BinaryConverter and
 * overwrites Total with that model's Probabilty.
 */
using General.Model;
using System;
using UnityEngine;
using Utility;

namespace StageNS.Models
{
    [System.Serializable]
    public class SpawnedModel
    {
        public string Enemy;
        public EnemyModel EnemyModel;
        public int Total;

        public void Initialize()
        {
            EnemyModel = BinaryConverter.Instance.GetEnemyModel(Enemy);
            Total = EnemyModel.Probabilty;
        }
    }
}
