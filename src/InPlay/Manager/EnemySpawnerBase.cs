/*
 * Shared base for enemy spawners. It creates enemies with a growing z offset and reports their
 * arrival and, when their HP reaches zero, their departure through instance events. It also
 * creates enemies when another character releases them or when the noisy or specific spawner
 * raises its static event. Derived classes fill the weighted Models list and the Prefabs map, then
 * call CreateEnemy. Game over only clears canSpawnEnemy here; derived classes decide what that
 * stops.
 */
using System.Collections.Generic;
using UnityEngine;
using General.Model;
using Utility;
using Character.EnemyNS;
using Character.EnemyNS.Interface;
using Character.EnemyNS.Enum;
using General.Pool;
using InPlay.Events;

namespace InPlay.Manager
{
    public abstract class EnemySpawnerBase : MonoBehaviour, IReleaseEnemyListener
    {
        public delegate void EnemyReportDelegate(ICharacter iCharacter);
        public event EnemyReportDelegate OnEnemyCome;
        public event EnemyReportDelegate OnEnemyLeave;

        public delegate void SpawnReportDelegate();

        /// <summary>
        /// True from Awake and false after game over.
        /// </summary>
        protected bool canSpawnEnemy { get; private set; }

        /// <summary>
        /// Looks up the singleton on every access, so EnemyPositionManager must have run Awake
        /// first.
        /// </summary>
        protected EnemyPositionManager enemyPosition { get { return EnemyPositionManager.Instance; } }

        const int maxRate = 4;

        protected IDictionary<int, GameObject> Prefabs { get; set; }

        protected FuList<EnemyModel> Models { get; private set; }

        protected abstract void OnSpawnEnemyReport();

        protected virtual void Awake()
        {
            canSpawnEnemy = true;
        }

        protected virtual void OnEnable()
        {
            Referee.GameOverReport += StopEnemySpawner;
            // These events are static, so every enabled spawner subscribes. One noisy or specific
            // event creates one enemy per enabled spawner.
            InPlay.Manager.EnemyNoisySpawner.OnSpawnEnemy += this.OnReleaseEnemyFromNoisy;
            InPlay.Manager.SpecificEnemySpawner.OnSpawnEnemy += SpecificEnemySpawner_OnSpawnEnemy;
        }

        protected virtual void OnDisable()
        {
            Referee.GameOverReport -= StopEnemySpawner;
            InPlay.Manager.EnemyNoisySpawner.OnSpawnEnemy -= this.OnReleaseEnemyFromNoisy;
            InPlay.Manager.SpecificEnemySpawner.OnSpawnEnemy -= SpecificEnemySpawner_OnSpawnEnemy;
        }

        float zEnemy;
        protected virtual void StopEnemySpawner()
        {
            canSpawnEnemy = false;
        }

        protected GameObject CreateEnemy(GameObject prefab, Vector3 position, EnemyModel model)
        {
            // The stored data model supplies the division used to place and initialise the enemy.
            var dataModel = Storage.EnemyData.Instance.GetEnemyModel(model);
            if (dataModel.Division == EnemyDivision.Fly)
            {
                // Flying enemies are moved 0.7 to the right and set to y = 1, whatever y was
                // passed in.
                position.x += 0.7f;
                position.y = 1f;
            }
            // zEnemy grows by 0.1 after each creation and nothing here resets it. The first enemy
            // gets +0, the second +0.1, and so on, so enemies don't share a depth.
            position.z += zEnemy;
            var inst = GameObjectUtil.Instance.Instantiate(prefab, position);
            ICharacter character = inst.GetComponent<ICharacter>();
            character.InitModel(model, dataModel);
            // Removed again in OnZeroHp, so each enemy reports leaving only once.
            inst.GetComponent<EnemyHp>().OnZeroHp += OnZeroHp;
            if (OnEnemyCome != null) OnEnemyCome(inst.GetComponent<ICharacter>());
            zEnemy += 0.1f;
            return inst;
        }

        void OnZeroHp(EnemyHp enemyHp)
        {
            enemyHp.OnZeroHp -= OnZeroHp;
            if (!ReferenceEquals(OnEnemyLeave, null))
            {
                OnEnemyLeave(enemyHp.ICharacter);
            }
        }

        public void OnReleaseEnemy(ICharacter iCharacter)
        {
            // A character that carries no enemies releases nothing.
            if (iCharacter.Enemies.Lenght <= 0)
            {
                return;
            }
            for (int i = 0; i < iCharacter.Enemies.Lenght; i++)
            {
                EnemyModel model = iCharacter.Enemies.GetElement(i);
                string prefabName = HelperEnemy.Instance.GetPrefabName(model.PrefabId);
                // The prefab is loaded again for every carried enemy; the Prefabs map is not used.
                GameObject prefab = Resources.Load<GameObject>(HelperPath.GetFullEnemyPath(prefabName));
                // Released enemies appear jittered around the releasing character's FootPos.
                CreateEnemy(prefab, enemyPosition.GetEnemyForTonkPos(iCharacter.FootPos), model);
            }
        }

        void OnReleaseEnemyFromNoisy(EnemyModel model, GameObject prefab)
        {
            var enemy = CreateEnemy(prefab, enemyPosition.GetRandomPos(), model);
            // The specific-spawner path below also calls DestroyResource on the new enemy's
            // EnemyResource.
            enemy.GetComponent<ICharacter>().EnemyResource.DestroyResource();
        }

        void SpecificEnemySpawner_OnSpawnEnemy(EnemyModel model, GameObject prefab)
        {
            var enemy = CreateEnemy(prefab, enemyPosition.GetRandomPos(), model);
            enemy.GetComponent<ICharacter>().EnemyResource.DestroyResource();
        }

        protected GameObject GetEnemy(int id)
        {
            // Throws if the id was not loaded by SetEnemyPrefabs.
            return Prefabs[id];
        }

        protected void SetEnemyModels(EnemyModel[] models, int max)
        {
            Models = new FuList<EnemyModel>(max);
            for (int i = 0; i < models.Length; i++)
            {
                var m = models[i];
                // Weighting works by repetition. With A at Probabilty 3 and B at 1, the list is A,
                // A, A, B, so A is drawn 3 times in 4. A model with Probabilty 0 is never drawn.
                for (int j = 0; j < m.Probabilty; j++)
                {
                    Models.Add(m);
                }
            }
        }

        protected EnemyModel GetEnemyModel()
        {
            // The integer Random.Range excludes Lenght, so any stored element can be picked.
            return Models.GetElement(Random.Range(0, Models.Lenght));
        }

        protected void SetEnemyPrefabs(EnemyModel[] models)
        {
            Prefabs = new Dictionary<int, GameObject>();
            EnemyModel model = null;
            string prefabName = string.Empty;

            for (int i = 0; i < models.Length; i++)
            {
                model = models[i];
                // Models that share a PrefabId load the prefab only once.
                if (Prefabs.ContainsKey(model.PrefabId))
                {
                    continue;
                }
                prefabName = HelperEnemy.Instance.GetPrefabName(model.PrefabId);
                Prefabs.Add(model.PrefabId, Resources.Load<GameObject>(HelperPath.GetFullEnemyPath(prefabName)));
            }
        }
    }
}
