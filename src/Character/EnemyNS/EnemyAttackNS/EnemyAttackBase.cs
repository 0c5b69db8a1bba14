/*
 * Shared base for enemy attack components: it gathers the signals that start and stop an attack
 * and gives subclasses a way to spawn bullets. Reaching the target calls OnInvokeAttack with the
 * position read from EnemyTarget at Start, and any move calls OnStopAttack; subclasses define
 * both. The freeze flag is toggled through the freezing interface, and iCharacter, set by
 * OnEnemyReady or OnExtendEnemy, supplies the damage for bullets.
 */
using Character.EnemyNS.Interface;
using UnityEngine;

namespace Character.EnemyNS.EnemyAttackNS
{
    using Character.EnemyNS.Enum;
    using Support.BulletNS;
    using General.Pool;

    public abstract class EnemyAttackBase : MonoBehaviour, IMovementListener, IReachTargetListener, IEnemyListener, IFreezingListener_Internal, IBackwardListener_Internal
    {
        public delegate void OnStartAttackDelegate();
        public event OnStartAttackDelegate OnStartAttack;


        /// <summary>
        /// Supplies damage to the default LoadBullet overloads, so OnEnemyReady or OnExtendEnemy
        /// must run before those are used.
        /// </summary>
        protected ICharacter iCharacter;


        /// <summary>
        /// Read by subclasses to hold off attacks; it only changes through OnStartFreezing and
        /// OnStopFreezing.
        /// </summary>
        protected bool isFreezing;


        protected Vector3 targetAttack;
        /// <summary>
        /// Holds only the bullet spawned last; each LoadBullet call overwrites it.
        /// </summary>
        protected GameObject loadedBullet;

        protected void OnStartAttackReport()
        {
            if (!object.ReferenceEquals(OnStartAttack, null)) OnStartAttack();
        }
        protected virtual void Start()
        {
            isFreezing = false;
            // Read once, so the point OnReachTarget passes on stays fixed from Start on.
            targetAttack = GetComponent<EnemyTarget>().TargetAttack;
        }

        #region Smart Idea Part

        protected abstract GameObject GetBulletPrefab();


        #region IEnemyListener
        public void OnEnemyReady(ICharacter iEnemy)
        {
            iCharacter = iEnemy;
        }
        #endregion

        public abstract void OnInvokeAttack(Vector3 target);
        public abstract void OnStopAttack();

        #region IFreezingListener_Internal
        public void OnStartFreezing()
        {
            isFreezing = true;
        }

        public void OnStopFreezing()
        {
            isFreezing = false;
        }
        #endregion


        #region IBackwardListener_Internal
        public virtual void OnBackWard()
        {
        }
        #endregion

        #region Basi Kerangka Kerja
        protected virtual void LoadBullet(Vector3 target, Transform tip)
        {
            LoadBullet(target, tip, iCharacter.Damage);
        }

        /// <summary>
        /// The int parameter is passed on as a sorting order, while damage again comes from
        /// iCharacter.
        /// </summary>
        protected virtual void LoadBullet(Vector3 target, Transform tip, int Order)
        {
            LoadBullet(target, tip, iCharacter.Damage, Order);
        }
        #endregion


        #region Masukkin Pelor

        protected void LoadBullet(Vector3 target, Transform tip, float damage)
        {
            // Spawns through the pool helper at the tip's position and rotation, then hands the
            // bullet its target and damage through IBullet, which the prefab must carry.
            loadedBullet = GameObjectUtil.Instance.Instantiate(GetBulletPrefab(), tip.position, tip.rotation);
            loadedBullet.GetComponent<IBullet>().Initialize(target, damage);
        }
        protected void LoadBullet(Vector3 target, Transform tip, float damage, int Order)
        {
            loadedBullet = GameObjectUtil.Instance.Instantiate(GetBulletPrefab(), tip.position, tip.rotation);
            loadedBullet.GetComponent<IBullet>().Initialize(target, damage).SetOrder(Order);
        }
        #endregion


        #region Tukangnya Movement
        /// <summary>
        /// Movement in any direction ends the current attack.
        /// </summary>
        public void OnMove(DirectionEnum direction)
        {
            OnStopAttack();
        }
        #endregion

        public void OnReachTarget()
        {
            OnInvokeAttack(targetAttack);
        }

        public void OnExtendEnemy(ICharacter iEnemy)
        {
            iCharacter = iEnemy;
        }

        #endregion
    }
}
