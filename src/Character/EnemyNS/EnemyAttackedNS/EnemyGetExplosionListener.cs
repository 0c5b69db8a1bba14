/*
 * Turns explosions into enemy damage. OnGetExplosion passes damage to the base class's listeners
 * and then notifies the single internal explosion listener, if there is one. Particle hits take
 * their damage from the IEnemyDestroyer on the emitting particle system's object.
 */
using Character.EnemyNS.Interface;
using Support.BulletNS;
using UnityEngine;

namespace Character.EnemyNS.EnemyAttackedNS
{
    public class EnemyGetExplosionListener : EnemyGetDamageBase,
        IGetExplosionListerner_Extenernal
    {

        IGetExplosionListener_Internal listener;

        protected override void Awake()
        {
            base.Awake();
            listener = GetComponent<IGetExplosionListener_Internal>();
        }

        public void OnGetExplosion(float damage)
        {
            OnGetDamage(damage);
            if (!ReferenceEquals(listener, null))
            {
                listener.OnGetExplosion();
            }
        }



        void OnParticleCollision(GameObject other)
        {
            IEnemyDestroyer destoryer;
            destoryer = other.GetComponent<IEnemyDestroyer>();
            // Needs that component on the emitter's object.
            OnGetExplosion(destoryer.Damage);
        }
    }
}
