/*
 * Runs an attack on a timer: once invoked, it repeats the subclass's Attack every RateAttack
 * seconds until stopped. OnInvokeAttack starts one coroutine held in startAttack, and every stop
 * path (movement, game break, zero HP, moving backward) clears allowAttack and stops that
 * coroutine. Subclasses supply Attack and may set sortingOrder in OnStart.
 */
using System.Collections;
using Character.EnemyNS.Interface;
using UnityEngine;

namespace Character.EnemyNS.EnemyAttackNS
{
    using InPlay.Manager.GameEndNS;

    public abstract class EnemyAttackRepeat : EnemyAttackBase, IEnemyAttacRepeat, IGameReportListener, IZeroHpListener
    {
        [SerializeField]
        protected Vector2 bulletPerShot = Vector2.one;
        [SerializeField]
        protected GameObject bullet;
        [SerializeField]
        protected Transform[] tipsTransform;

        /// <summary>
        /// Picks a random tip on each read; the int Random.Range excludes its upper bound, so with
        /// three tips it yields index 0, 1 or 2. At least one tip must be set.
        /// </summary>
        protected Transform tipTransform { get { return tipsTransform[Random.Range(0, tipsTransform.Length)]; } }

        protected int sortingOrder;
        bool allowAttack;

        IEnumerator startAttack;

        protected override GameObject GetBulletPrefab()
        {
            return bullet;
        }

        protected override void Start()
        {
            base.Start();
            OnStart();
        }

        protected virtual void OnStart()
        {
            allowAttack = false;
        }
        #region IGameReportListener
        public void OnGameBreak()
        {
            OnStopAttack();
        }
        #endregion

        #region IZeroHpListener
        public void OnZeroHp(object sender)
        {
            OnStopAttack();
        }
        #endregion

        public override void OnInvokeAttack(Vector3 target)
        {
            // Stopping first means a second invoke replaces the running loop rather than adding
            // another one.
            OnStopAttack();
            allowAttack = true;

            if (!object.ReferenceEquals(startAttack, null)) StopCoroutine(startAttack);
            startAttack = StartAttack(target);
            StartCoroutine(startAttack);

        }
        IEnumerator StartAttack(Vector3 target)
        {
            while (allowAttack)
            {
                while (isFreezing) yield return null;

                // A frozen enemy waits frame by frame in the line above; the attack and its timer
                // resume only after the freeze ends.
                Attack(target);
                // Attack fires at once and the wait follows, so the first attack comes without
                // delay.
                yield return new WaitForSeconds(iCharacter.RateAttack);
            }
        }

        public override void OnStopAttack()
        {
            allowAttack = false;
            if (!object.ReferenceEquals(startAttack, null)) StopCoroutine(startAttack);
        }

        public override void OnBackWard()
        {
            OnStopAttack();
        }

        protected abstract void Attack(Vector3 target);

        #region IEnemyAttackRepeat
        public void Init(GameObject bullet, Transform[] tips = null, AudioClip[] clips = null, int totalShot = 1)
        {
            if (!object.ReferenceEquals(tips, null)) tipsTransform = tips;
            this.bullet = bullet;
            // Both ends equal totalShot, so the random bullet count becomes exactly totalShot.
            this.bulletPerShot = new Vector2(totalShot, totalShot);
        }
        #endregion
    }
}
