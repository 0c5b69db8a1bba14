/*
 * Hit-resolution strategies a bullet builds on impact. Each one finds one collider in a circle on
 * a named layer, passes the damage to it, and then calls the bullet's AfterDamageEnemy callback
 * whether or not anything was found. The enemy variant searches around center and damages through
 * IEnemyGetShotListener_External; the gate variant searches around TargetPos and damages through
 * IGateAttackedListener. Init does the whole hit and returns the strategy itself.
 */
using System;
using Character.EnemyNS;
using Utility;
using UnityEngine;
using Character.EnemyNS.Interface;
using InPlay.GateNS;

namespace Support.BulletNS
{
    public abstract class StrategyBulletBase
    {
        protected Action AfterDamageEnemy;

        protected float Radius;

        protected Vector3 center;

        public abstract StrategyBulletBase Init(float Damage);

        public StrategyBulletBase(Vector3 center, Action AfterDamageEnemy, float Radius = 0.1f)
        {
            this.AfterDamageEnemy = AfterDamageEnemy;
            this.center = center;
            this.Radius = Radius;
        }

        public virtual Collider2D GetTargetCollider(Vector3 center, string layerName)
        {
            // Shifting 1 by the layer index gives a mask with one bit set. Example: layer 8 gives
            // 256.
            int layerMask = 1 << LayerMask.NameToLayer(layerName);
            // Depth limits from minus to plus infinity accept colliders at any z.
            Collider2D[] Colliders = Physics2D.OverlapCircleAll(center, Radius, layerMask, -Mathf.Infinity, Mathf.Infinity);

            if (Colliders.Length > 0)
            {
                // Only the first overlap is hit, in the order Physics2D returns them; the others
                // in the circle are ignored.
                return Colliders[0];
            }
            return null;
        }
    }

    public class StrategyBulletEnemy : StrategyBulletBase
    {
        Collider2D enemyCollider;

        IEnemyGetShotListener_External iEnemyGetShotListener_External;

        public StrategyBulletEnemy(Vector3 center, Action AfterDamageEnemy, float Radius = 0.1f) : base(center,  AfterDamageEnemy, Radius) { }

        public override StrategyBulletBase Init(float Damage)
        {
            enemyCollider = GetTargetCollider(center, HelperLayer.Enemy);

            // The null here is a real null returned above, so a plain reference check is enough.
            if (!object.ReferenceEquals(enemyCollider, null))
            {
                OnGetShot(Damage);
            }
            // Runs on a miss as well, so the bullet always finishes its hit sequence.
            AfterDamageEnemy();
            return this;
        }


        private void OnGetShot(float Damage)
        {
            // The listener is looked up fresh on each hit; objects without one take no damage.
            iEnemyGetShotListener_External = enemyCollider.GetComponent<IEnemyGetShotListener_External>();

            if (!object.ReferenceEquals(iEnemyGetShotListener_External, null))
            {
                iEnemyGetShotListener_External.OnGetShot(Damage);
            }
        }
    }

    public class StrategyBulletGate : StrategyBulletBase
    {
        Vector3 TargetPos;

        public StrategyBulletGate(Vector3 TargetPos, Vector3 center, Action AfterDamageEnemy, float Radius = 0.1f) : base(center, AfterDamageEnemy, Radius)
        {
            this.TargetPos = TargetPos;
        }

        public override StrategyBulletBase Init(float Damage)
        {
            Collider2D colGate = GetTargetCollider(TargetPos, HelperLayer.Gate);

            if (!object.ReferenceEquals(colGate, null))
            {
                // Damage goes to the IGateAttackedListener component on the same object as the
                // gate collider.
                colGate.GetComponent<IGateAttackedListener>().OnAttacked(Damage);
            }
            AfterDamageEnemy();
            return this;
        }
    }
}
