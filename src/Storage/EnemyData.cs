/*
 * Loads every enemy definition from the embedded enemy JSON once, in the first instance's Awake,
 * and serves copies by id. Init parses the JSON, runs Setup on each entry and keys the results by
 * Id. GetEnemyModel returns a new object on each call, and the EnemyModel overload then replaces
 * HP and shield with values computed from that model.
 */
using StageNS.Models;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Utility;

namespace Storage
{
    [System.Serializable]
    public class Zombiee
    {
        public EnemyDataModel[] Enemies;
    }

    public class EnemyData : MonoBehaviour
    {
        private static EnemyData _instance;
        //Private Property

        private IDictionary<int, EnemyDataModel> Zombies { get; set; }

        public static EnemyData Instance
        {
            get { return _instance; }
        }

        void Awake()
        {
            // Only the first instance loads data; later instances destroy their own GameObject.
            if (_instance == null)
            {
                _instance = this;
                Init();
            }
            else if(Instance != this)
            {
                Destroy(this.gameObject);
            }
            DontDestroyOnLoad(this.gameObject);
        }

        void Init()
        {
            try
            {
                Zombiee model = JsonUtility.FromJson<Zombiee>(JsonHelper.EnemyJson);
                Zombies = new Dictionary<int, EnemyDataModel>();
                for(int i = 0; i < model.Enemies.Length; i++)
                {
                    // A duplicate Id or a Setup failure throws here. The catch logs it, entries
                    // already added stay, and later entries are skipped. If parsing fails before
                    // this point, Zombies stays null.
                    Zombies.Add(model.Enemies[i].Id, model.Enemies[i].Setup());
                }
            }
            catch (Exception ex)
            {
                Debug.Log("Init Zombie Json is error :" + ex.Message);
            }
        }

        public EnemyDataModel GetEnemyModel(int id)
        {
            // An unknown id throws KeyNotFoundException.
            EnemyDataModel zombie = Zombies[id];
            // This is a shallow copy: the arrays, SupportTypeDetail and Extendable are shared with
            // the cached entry, so changing their contents changes them for every caller. Scalar
            // fields such as Hp can be changed freely.
            EnemyDataModel model = new EnemyDataModel()
            {
                Id = zombie.Id,
                Name = zombie.Name,
                Hp = zombie.Hp,
                HpShield = zombie.HpShield,
                Speed = zombie.Speed,
                Damage = zombie.Damage,
                RateAttack = zombie.RateAttack,
                RangesAttack = zombie.RangesAttack,
                Resource = zombie.Resource,
                Division = zombie.Division,
                AttackType = zombie.AttackType,
                MovementType = zombie.MovementType,
                SupportType = zombie.SupportType,
                SupportTypeDetail = zombie.SupportTypeDetail,
                Extendable = zombie.Extendable,
                Spawned = zombie.Spawned
            };
            return model;
        }

        public EnemyDataModel GetEnemyModel(General.Model.EnemyModel model)
        {
            var enemy = GetEnemyModel(model.PrefabId);
            enemy.Hp = EnemyHpHelper.CalculateEnemyHp(enemy.Hp, model.Extend);
            enemy.HpShield = EnemyHpHelper.CalculateShieldHp(model.Shield);
            return enemy;
        }
    }
}
