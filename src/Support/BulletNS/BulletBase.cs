/*
 * Base for bullets. Initialize stores the damage, the speed and a target flattened to z = 0.
 * OnReachTarget hands the damage to a strategy that hits enemies around the reach point.
 * Subclasses can replace the strategy and its radius, and must define what happens after an enemy
 * is damaged. Bullets destroy themselves when play continues.
 */
using UnityEngine;

namespace Support.BulletNS
{
    /// <summary>
    /// BulletBase which is inherit by Bullet
    /// </summary>
    public abstract class BulletBase : MonoBehaviour, IBullet, IEnemyDestroyer
    {
        #region Initialization

        [SerializeField] SpriteRenderer mSpriteRenderer;

        protected Vector2 TargetPos;
        /// <summary>
        /// This is reset to false on every Initialize call.
        /// </summary>
        protected bool AllowMove = false;
        protected abstract void AfterDamageEnemy();

        [SerializeField] protected float  ff = 0.5f;
        [SerializeField] protected float Speed = 50;
        public float Damage { get; private set; }
        /// <summary>
        /// Half the damage, so Damage 40 gives 20.
        /// </summary>
        public float BonusDamage { get { return Damage * 0.5f; } }


        #endregion

        public Vector3 Target
        {
            get
            {
                return (Vector3)TargetPos;
            }
        }

        virtual protected Vector3 GetTarget(Vector3 target)
        {
            return new Vector3(target.x, target.y, 0);
        }

        /// <summary>
        /// This passes the current Speed field, because the other overload writes its speed
        /// argument back into that field.
        /// </summary>
        public IBullet Initialize(Vector3 target, float damage)
        {
            return Initialize(target, damage, Speed);
        }

        public IBullet Initialize(Vector3 target, float damage, float Speed)
        {
            this.Speed = Speed;

            AllowMove = false;

            Damage = damage;
            TargetPos = GetTarget(target);
            // This drops the z coordinate of the bullet's own position, to match the flattened
            // target.
            transform.position = new Vector2(transform.position.x, transform.position.y);
            OnInit();

            return this;
        }

        /// <summary>
        /// Returns this so the call can be chained after Initialize.
        /// </summary>
        public IBullet SetOrder(int Order)
        {
            mSpriteRenderer.sortingOrder = Order;
            return this;
        }

        protected virtual float GetRadius() { return 0.1f; }

        protected virtual void OnInit() { }

        virtual protected StrategyBulletBase GetStrategy(Vector3 center)
        {
            return new StrategyBulletEnemy(center, AfterDamageEnemy, GetRadius());
        }

        /// <summary>
        /// A new strategy is built on each call, with AfterDamageEnemy as its callback and
        /// GetRadius as its radius.
        /// </summary>
        protected void OnReachTarget(Vector3 center)
        {
            GetStrategy(center).Init(Damage);
        }

        // Continuing play removes the bullets still on their way, as it removes the enemies.
        void OnEnable() { InPlay.Manager.Referee.ContinuePlayingReport += OnContinuePlaying; }

        /// <summary>
        /// Unsubscribing on disable keeps the static event from holding a reference to a disabled
        /// or destroyed bullet.
        /// </summary>
        void OnDisable() { InPlay.Manager.Referee.ContinuePlayingReport -= OnContinuePlaying; }

        void OnContinuePlaying() { Destroy(gameObject); }

        private void OnTriggerEnter2D(Collider2D collision)
        {
            if (collision.tag == "Enemy ")
                Destroy(gameObject);
        }
    }
}
