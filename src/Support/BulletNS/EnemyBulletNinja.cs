/*
 * Enemy projectile with no effect of its own on a hit. It flies toward the target at its own
 * height, hits a gate searched around center within Radius, and is removed 0.08 seconds later.
 */
using UnityEngine;

namespace Support.BulletNS
{
    public class EnemyBulletNinja : BulletBase
    {
        ABulletReachTargetStra iReachTarget;

        [SerializeField] float Radius;

        protected override void OnInit()
        {
                AllowMove = true;

                ff = Utility.ValueConverter.GetHorizontalValue(0.5f);

                Speed = Utility.ValueConverter.GetHorizontalValue(Speed);

                // The target's y moves into z and the bullet keeps its current y, so the flight is
                // level. Example: from (1,3,0) to (4,0,0), the mover aims at (4,3,0).
                TargetPos = new Vector3(TargetPos.x, transform.position.y, TargetPos.y);

                iReachTarget = new BulletReachTargetStra(TargetPos, Speed, ff);
        }

        protected override float GetRadius()
        {
                return Radius;
        }

        protected override void AfterDamageEnemy()
        {
                AllowMove = false;

                // Motion is already stopped, so the short delay only keeps the object present
                // briefly after the hit.
                Destroy(this.gameObject, 0.08f);
        }


        protected override StrategyBulletBase GetStrategy(Vector3 center)
        {
                return new StrategyBulletGate(center, TargetPos, AfterDamageEnemy, GetRadius());
        }


        private void FixedUpdate()
        {
                if (!AllowMove)
                        return;

                iReachTarget.Update(transform, OnReachTarget);
        }


    }
}
