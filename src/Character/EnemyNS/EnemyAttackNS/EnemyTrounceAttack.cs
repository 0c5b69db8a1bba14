/*
 * Enemy whose repeating tick only raises OnStartAttack, while Trounce_AnimEvent spawns the bullet
 * at the first tip. An intonjutsu signal pauses the attack, and clearing it restarts the loop
 * after a set delay.
 */
using System.Collections;
using Character.EnemyNS.Interface;
using UnityEngine;

namespace Character.EnemyNS.EnemyAttackNS
{
    public class EnemyTrounceAttack : EnemyAttackRepeat, IIntonjustuListener
    {
        [SerializeField]
        private bool IsMelee;
        [SerializeField]
        private float delay;

        protected override void OnStart()
        {
            sortingOrder = GetComponent<SpriteRenderer>().sortingOrder;
        }
        public void Trounce_AnimEvent()
        {
            // Melee mode uses the overload without a sorting order; the other passes the sprite's
            // order.
            if (IsMelee)
                LoadBullet(targetAttack, tipsTransform[0]);
            else
                LoadBullet(targetAttack, tipsTransform[0], sortingOrder);
        }

        protected override void Attack(Vector3 target)
        {
            OnStartAttackReport();
        }

        public void OnIntonjutsu(bool intonjutsu)
        {
            if (intonjutsu)
            {
                OnStopAttack();
            }
            else
            {
                StartAttack();
            }
        }

        void StartAttack()
        {
            // A new restart cancels any delayed start still waiting, so only the latest one fires.
            if (!object.ReferenceEquals(onStartAttack, null)) StopCoroutine(onStartAttack);
            onStartAttack = OnStartAttackIEnumerator();
            StartCoroutine(onStartAttack);
        }

        IEnumerator onStartAttack;
        IEnumerator OnStartAttackIEnumerator()
        {
            yield return new WaitForSeconds(delay);
            OnInvokeAttack(targetAttack);
        }
    }
}
