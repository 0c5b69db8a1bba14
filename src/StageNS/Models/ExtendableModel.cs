/*
 * Serializable set of enemy stat values plus an extend id, held in EnemyDataModel.Extendable.
 */
using System;
using UnityEngine;

namespace StageNS.Models
{
    [System.Serializable]
    public class ExtendableModel
    {
        public int ExtendId;
        public float Hp;
        public float Speed;
        public float Damage;
        public float RateAttack;
        public float[] RangesAttack;
    }
}
