/*
 * Runtime state of one enemy. InitModel copies stats from the data models and builds a weighted
 * list of spawnable enemies, and the IEnemyListener components on the same object are told when
 * the enemy is ready or extended. OnDeath acts once per life: it raises the static OnEnemyKilled
 * and passes the object to GameObjectUtil.Instance.Destroy. For reuse, Shutdown clears dataReady,
 * the next InitModel sets it, and Restart waits for it before re-enabling the collider and
 * reporting ready again.
 */
using Character.EnemyNS.Enum;
using Character.EnemyNS.Interface;
using General.Model;
using General.Pool;
using StageNS.Models;
using UnityEngine;
using Utility;
using Character.EnemyNS.EnemyExtendableNS;
using System.Collections;

namespace Character.EnemyNS
{

    /// <summary>
    /// Unity runs this component's Awake, Start and Update after those with a lower execution
    /// order, such as the default of 0.
    /// </summary>
    [DefaultExecutionOrder(10)]
    public class Enemy : MonoBehaviour, Character.EnemyNS.Interface.ICharacter, IZeroHpListener, IDeathListener, IRecycle, IExtendListener
    {
        public delegate void EnemyKilledDelegate();
        /// <summary>
        /// Static, so one subscription hears the deaths of all enemies.
        /// </summary>
        public static event EnemyKilledDelegate OnEnemyKilled;

        public int InstanceID
        {
            get { return gameObject.GetInstanceID(); }
        }

        public int Id
        {
            get; private set;
        }

        public EnemySupportType SupportType
        {
            get;
            private set;
        }

        public EnemyDivision Division
        {
            get; private set;
        }

        public MovementType MovementType
        {
            get;
            private set;
        }

        public ExtendType ExtendType
        {
            get;
            private set;
        }

        public float HP
        {
            get;
            private set;
        }

        public float HPShield
        {
            get;
            private set;
        }


        public float[] RangesAttack
        {
            get;
            private set;
        }

        public float RateAttack
        {
            get;
            private set;
        }

        public float Damage
        {
            get;
            private set;
        }


        public float Speed
        {
            get;
            private set;
        }

        public EnemyResource EnemyResource
        {
            get;
            private set;
        }

        public FuList<EnemyModel> Enemies
        {
            get; private set;
        }

        public Vector3 HeadPos
        {
            // Reads the second child, so the enemy's hierarchy needs at least two children.
            get { return transform.GetChild(1).transform.position; }
        }

        public Vector3 FootPos
        {
            get { return transform.position; }
        }

        public Transform mTransform
        {
            get { return transform; }
        }

        public string Name
        {
            get; private set;
        }

        public bool IsSame(ICharacter iCharacter)
        {
            return iCharacter.InstanceID == InstanceID;
        }

        #region Judger
        EnemyDataModel model;
        BoxCollider2D boxCollider;
        Interface.IEnemyListener[] listeners;

        #endregion
        /// <summary>
        /// Makes repeated death calls in one life count once; Initialze clears it.
        /// </summary>
        bool dead;
        void Awake()
        {
            // Gathered in Awake so they exist before Start sends the first ready report.
            listeners = GetComponents<Interface.IEnemyListener>();
        }

        void Start()
        {

            boxCollider = GetComponent<BoxCollider2D>();
            Initialze();
        }

        void Initialze()
        {
            EnemyReadyReport();
            dead = false;
        }

        /// <summary>
        /// Sets the ids and types first; InitEnemyData then sets dataReady, which a pending Restart
        /// coroutine is waiting on.
        /// </summary>
        public void InitModel(EnemyModel rawModel, EnemyDataModel model)
        {
            Name = HelperEnemy.Instance.GetEnemyName(rawModel.PrefabId);
            Id = rawModel.PrefabId;
            ExtendType = rawModel.Extend;
            InitEnemyData(model);
            SetSpawned(rawModel.Spawned);
        }

        void InitEnemyData(EnemyDataModel model)
        {
            this.model = model;
            Division = model.Division;
            SupportType = model.SupportType;
            MovementType = model.MovementType;
            HP = model.Hp;
            RateAttack = model.RateAttack;
            RangesAttack = model.RangesAttack;
            Speed = model.Speed;
            Damage = model.Damage;
            EnemyResource = new EnemyResource(model.Resource, model.BonusProbability);
            HPShield = model.HpShield;
            dataReady = true;
        }

        /// <summary>
        /// Builds a weighted list in which each model appears Probabilty times, so models A (3) and
        /// B (1) give A, A, A, B, and a model with 0 is left out.
        /// </summary>
        void SetSpawned(EnemyModel[] models)
        {
            // An empty array gives an empty list, so Enemies is not null after InitModel.
            if (models.Length <= 0)
            {
                Enemies = new FuList<EnemyModel>(0);
                return;
            }
            Enemies = new FuList<EnemyModel>(models.Length);
            for (int i = 0; i < models.Length; i++)
            {
                for (int j = 0; j < models[i].Probabilty; j++)
                {
                    Enemies.Add(models[i]);

                }
            }
        }

        bool dataReady = false;
        /// <summary>
        /// Started by Restart, it polls each frame until InitModel has run, so Restart may come
        /// before or after the new data.
        /// </summary>
        IEnumerator WaitForReadyIEnumerator()
        {
            while (!dataReady)
            {
                yield return null;
            }
            // Covers a Restart that runs before Start has cached the collider.
            if (boxCollider == null)
            {
                boxCollider = GetComponent<BoxCollider2D>();
            }
            boxCollider.enabled = true;
            Initialze();
        }

        void EnemyReadyReport()
        {
            for (int i = 0; i < listeners.Length; i++)
            {
                listeners[i].OnEnemyReady(this);
            }
        }

        void EnemyExtendReport()
        {
            for (int i = 0; i < listeners.Length; i++)
            {
                listeners[i].OnExtendEnemy(this);
            }
        }

        public void OnDeath()
        {
            if (dead)
            {
                return;
            }
            dead = true;
            if (!ReferenceEquals(OnEnemyKilled, null))
            {
                OnEnemyKilled();
            }
            GameObjectUtil.Instance.Destroy(gameObject);
        }

        public void OnZeroHp(object sender)
        {
            // Stops further collisions once HP is gone; the Restart coroutine turns the collider
            // back on.
            boxCollider.enabled = false;
        }

        public void OnExtend(EnemyExtendable extendable)
        {
            // Only speed changes on extension, and the listeners are told afterwards.
            Speed = extendable.Speed;
            EnemyExtendReport();
        }

        public void Restart()
        {
            StartCoroutine(WaitForReadyIEnumerator());
        }

        public void Shutdown()
        {
            // Makes the next Restart wait until InitModel supplies fresh data.
            dataReady = false;
        }
    }
}
