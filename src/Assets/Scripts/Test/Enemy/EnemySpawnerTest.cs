/*
 * A test spawner that fills a panel of EnemySelector labels with the enemies numbered 1 to 24 and
 * spawns the chosen one at a fixed position. Start loads each prefab from Resources into a
 * dictionary keyed by enemy id and gives the same id to a selector. While the spawner is enabled,
 * Spawn listens on EnemySelector's static event, so a click on a label looks up the prefab by id
 * and passes it to CreateEnemy with a plain model. Digit keys map to weapon switches raised
 * through OnChangeWeapon.
 */
using InPlay.Manager;
using Character.EnemyNS.Enum;
using Support.ItemNS.Enum;
using System.Collections.Generic;
using UnityEngine;
using Utility;

namespace Assets.Scripts.Test.Enemy
{
    public class EnemySpawnerTest : EnemySpawnerBase
    {
        public delegate void dChangeWeapon( ItemName itemNameEnum);
        public static event dChangeWeapon OnChangeWeapon;



        [SerializeField]
        Vector3 pos;
        [SerializeField]
        int maxRate = 4;

        IDictionary<int, GameObject> zombiesPrefab;
        EnemySelector[] selectors;
       

        /// <summary>
        /// This empty override means EnemySpawnerBase.Awake is not called for this test spawner.
        /// </summary>
        protected override void Awake()
        { 
        }
        private void Start()
        {
            selectors = GetComponentsInChildren<EnemySelector>();
            InitZombiePrefab();
        }
        void InitZombiePrefab()
        {
            zombiesPrefab = new Dictionary<int, GameObject>();
            int count = 0;
            // Enemy ids run from 1 to 24 while selectors are indexed from 0, so id i goes to
            // selectors[i - 1]. With fewer than 24 EnemySelector children this throws
            // IndexOutOfRangeException.
            for (int  i = 1; i <= 24; i++)
            {
                string prefabName = HelperEnemy.Instance.GetPrefabName(i);
                GameObject prefab = Resources.Load<GameObject>(HelperPath.GetFullEnemyPath(prefabName));
                zombiesPrefab.Add(i, prefab);
                selectors[count].Init(i, HelperEnemy.Instance.GetEnemyName(i));
                count++;
            }
        }
        protected override void OnSpawnEnemyReport()
        {
        }

        void Spawn(int key)
        {
            // The indexer throws KeyNotFoundException for any id outside 1 to 24.
            GameObject prefab = zombiesPrefab[key];
            CreateEnemy(prefab, pos, GetManualModel(key));
        }
        General.Model.EnemyModel GetManualModel(int prefabId)
        {
            return new General.Model.EnemyModel()
            {
                PrefabId = prefabId,
                Extend   = Character.EnemyNS.Enum.ExtendType.None,
                Shield   = false,
                Probabilty = 1,
            };
        }

        void ChangeWeapon()
        {
            // The top-row keys 0 to 9 pick Pistol, Aug, AK47, M16, Minigun, RPG, Shotgun, Sniper,
            // UZI and MP5 in that order. Only the first pressed key in this chain is handled in a
            // frame.
            if (Input.GetKeyDown(KeyCode.Alpha0))
            {
                OnChangeWeapon(ItemName.Pistol);
            }
            else if (Input.GetKeyDown(KeyCode.Alpha1))
            {
                OnChangeWeapon(ItemName.Aug);
            }
            else if (Input.GetKeyDown(KeyCode.Alpha2))
            {
                OnChangeWeapon(ItemName.AK47);
            }
            else if (Input.GetKeyDown(KeyCode.Alpha3))
            {
                OnChangeWeapon(ItemName.M16);
            }
            else if (Input.GetKeyDown(KeyCode.Alpha4))
            {
                OnChangeWeapon(ItemName.Minigun);
            }
            else if (Input.GetKeyDown(KeyCode.Alpha5))
            {
                OnChangeWeapon(ItemName.RPG);
            }
            else if (Input.GetKeyDown(KeyCode.Alpha6))
            {
                OnChangeWeapon(ItemName.Shotgun);
            }
            else if (Input.GetKeyDown(KeyCode.Alpha7))
            {
                OnChangeWeapon(ItemName.Sniper);
            }
            else if (Input.GetKeyDown(KeyCode.Alpha8))
            {
                OnChangeWeapon(ItemName.UZI);
            }
            else if (Input.GetKeyDown(KeyCode.Alpha9))
            {
                OnChangeWeapon(ItemName.MP5);
            }
        }

        protected override void OnDisable()
        {
            base.OnDisable();
            EnemySelector.OnSelectDelegate -= Spawn;
        }
        protected override void OnEnable()
        {
            base.OnEnable();
            // Adding the handler here and removing it in OnDisable keeps the static event from
            // calling a disabled or destroyed spawner.
            EnemySelector.OnSelectDelegate += Spawn;
        }
    }
}
