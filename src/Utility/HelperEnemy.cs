/*
 * Singleton registry that links enemy ids 1 to 29 to enemy names and prefab names. The private
 * constructor fills the tables once, so Instance always returns populated tables. A variant id is
 * a base id plus a fixed offset: 200 for half extension, 400 for full and 600 for shield.
 * GetDefaultId removes the offset before the prefab lookup.
 */
using System.Collections.Generic;
using Character.EnemyNS.Enum;
using UnityEngine;

namespace Utility{
    public class HelperEnemy{
        #region Constants

        const int halfExtendId = 200;
        const int fullExtendId = 400;
        const int shiledId = 600;
        /// <summary>
        /// Three parallel tables that Add keeps in step. Add uses Dictionary.Add, so a repeated
        /// name or id throws ArgumentException during construction.
        /// </summary>
        public readonly IDictionary<string, int> EnemiesId = new Dictionary<string, int>();
        public readonly IDictionary<int, string> EnemiesName = new Dictionary<int, string>();
        public readonly IDictionary<int, string> EnemiesPrefab = new Dictionary<int, string>();
        public readonly string   ZombieTonk = "ZombieTonk";
        public readonly string Boss1 = "Boss1";
        public readonly string Boss2 = "Boss2";
        public readonly string Boss3 = "Boss3";
        public readonly string Boss4 = "Boss4";
		public readonly string Mosquito="Mosquito";
		public readonly string ZombieBomber="ZombieBomber";
		public readonly string ZombieChild="ZombieChild";
		public readonly string ZombieChina="ZombieChina";
		public readonly string ZombieCowboy="ZombieCowboy";
		public readonly string ZombieDoctor="ZombieDoctor";
		public readonly string ZombieMechanic="ZombieMechanic";
		public readonly string ZombieNinja="ZombieNinja";
		public readonly string ZombieObese="ZombieObese";
		public readonly string ZombieSakera="ZombieSakera";
		public readonly string ZombieSoldier="ZombieSoldier";
		public readonly string ZombieRPG="ZombieRPG";
		public readonly string ZombieThief="ZombieThief";
		public readonly string ZombieWalker="ZombieWalker";
		public readonly string ZombieNuclear="ZombieNuclear";
		public readonly string Fly="Fly";
		/// <summary>
		/// Lookups use the string value, not the field name: MinerKing holds "ZombieMinerKing" and
		/// ZombieGeneral holds "General".
		/// </summary>
		public readonly string MinerKing = "ZombieMinerKing";
		public readonly string ZombieBomber2="ZombieBomber2";
		public readonly string Boss5 = "Boss5";
		public readonly string ZombieGeneral = "General";
		public readonly string JetPack="JetPack";
		public readonly string Jhonson="Jhonson";
		public readonly string Bat="Bat";
        public readonly string ZombieSakeraKing = "ZombieSakeraKing";

        #endregion
        private static HelperEnemy _instance = null;
        #region Construction
        private HelperEnemy()
        {
            Init();
        }

        public static HelperEnemy Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new HelperEnemy();
                }
                return _instance;
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// The order here only fixes which id each name gets. An id of 200 or more would be read by
        /// GetDefaultId as a variant.
        /// </summary>
        void Init()
        {
            Add(1, ZombieMechanic);
            Add(2, ZombieChina);
            Add(3, ZombieSakera);
            Add(4, Mosquito);
            Add(5, ZombieBomber);
            Add(6, ZombieCowboy);
            Add(7, ZombieDoctor);
            Add(8, ZombieThief);
            Add(9, Boss1);
            Add(10, ZombieNinja);
            Add(11, ZombieSoldier);
            Add(12, ZombieWalker);
            Add(13, ZombieChild);
            Add(14, Boss2);
            Add(15, Boss3);
            Add(16, Boss4);
            Add(17, ZombieObese);
            Add(18, ZombieTonk);
            Add(19, ZombieNuclear);
            Add(20, Fly);
            Add(21, ZombieRPG);
            Add(22, MinerKing);
			Add(23,ZombieBomber2);
            Add(24, Boss5);
            Add(25, ZombieGeneral);
            Add(26, JetPack);
            Add(27, Jhonson);
            Add(28, Bat);
            Add(29, ZombieSakeraKing);
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Exposes the private offsets so callers can build or test variant ids without repeating
        /// 200, 400 and 600.
        /// </summary>
        public int HalfExtendId
        {
            get { return halfExtendId; }
        }
        public int FullExtendId
        {
            get { return fullExtendId; }
        }
        public int ShieldId
        {
            get { return shiledId; }
        }

        void Add(int id, string enemyName, string prefabName = "")
        {
            EnemiesId.Add(enemyName, id);
            EnemiesName.Add(id, enemyName);
            // Init passes no prefab name, so every prefab entry equals its enemy name.
            var pname = string.Empty == prefabName ? enemyName : prefabName;
            EnemiesPrefab.Add(id, pname);
        }

        /// <summary>
        /// An unknown name here, or an unknown id in GetEnemyName, throws KeyNotFoundException from
        /// the dictionary indexer.
        /// </summary>
        public int GetEnemyId(string Name){
            return EnemiesId[Name];
        }

        public string GetEnemyName(int Id){
            return EnemiesName[Id];
        }

        public string GetPrefabName(int id)
        {
            // Variant ids are reduced first, so 418 and 618 both give the prefab of id 18,
            // ZombieTonk. An id that reduces to an unregistered value throws KeyNotFoundException.
            return EnemiesPrefab[GetDefaultId(id)];
        }
        public int GetDefaultId(int id)
        {
            // Checks run from the largest offset down and subtract only one offset: 215 gives 15,
            // 418 gives 18 and 650 gives 50.
            if (id >= shiledId)
            {
                return id - shiledId;
            }
            if (id >= fullExtendId)
            {
                return id - fullExtendId;
            }
            if (id >= halfExtendId)
            {
                return id - halfExtendId;
            }
            return id;
        }
        /// <summary>
        /// The full-offset inverse of GetDefaultId: 18 gives 418, which GetDefaultId maps back to
        /// 18.
        /// </summary>
        public int GetFullExtendId(int defaultId)
        {
            return defaultId + fullExtendId;
        }
    
        public int GetHalfExtendId(int defaultId)
        {
            return defaultId + halfExtendId;
        }
        #endregion
    }
}
