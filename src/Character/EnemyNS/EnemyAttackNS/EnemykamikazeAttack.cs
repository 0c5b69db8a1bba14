/*
 * Enemy that does its damage in one blast: OnInvokeAttack only stores the target and raises
 * OnStartAttack, and Exploade_AnimEvent hits a gate within reach. A bomber also drains its own HP
 * to zero when it explodes.
 */
using InPlay.GateNS;
using UnityEngine;

namespace Character.EnemyNS.EnemyAttackNS
{
    using Character.EnemyNS.Interface;

    public class EnemykamikazeAttack : EnemyAttackBase
    {
        [SerializeField]
        bool IsBomber;

        protected Vector3 target;

        IEnemyHP enemyHP;

        protected override void Start()
        {
            base.Start();
            enemyHP = GetComponent<IEnemyHP>();
        }
        protected override GameObject GetBulletPrefab()
        {
            return Resources.Load<GameObject>(Utility.HelperPath.Support.Bullet.Enemy.MeleeBullet);
        }

        public void Exploade_AnimEvent()
        {
            // Shifting 1 by the layer index builds a mask that matches only the Gate layer.
            int gateMask = 1 << LayerMask.NameToLayer(Utility.HelperLayer.Gate);
            Collider2D[] colliders = Physics2D.OverlapCircleAll(transform.position, 0.4f, gateMask);
            if (colliders.Length > 0)
            {
                Collider2D collider = colliders[0];
                // Only the first overlapping collider takes the damage, and it must carry
                // IGateAttackedListener.
                if (!object.ReferenceEquals(collider, null)) collider.GetComponent<IGateAttackedListener>().OnAttacked(iCharacter.Damage);
            }

            // Receiving minus the current HP, e.g. -40 at 40 HP, leaves exactly zero.
            if (IsBomber) enemyHP.ReceiveHealth(-enemyHP.CurrentHp);
        }

        public override void OnInvokeAttack(Vector3 target)
        {
            this.target = target;
            OnStartAttackReport();

        }

        public override void OnStopAttack()
        {
        }
    }
}
