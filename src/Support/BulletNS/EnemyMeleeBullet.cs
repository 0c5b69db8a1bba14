
/*
 * Enemy melee attack carried as a moving object. It travels to TargetPos like the other enemy
 * bullets, searches for a gate around center with the inherited GetRadius, and on a hit destroys
 * itself at once without any explosion.
 */
using UnityEngine;

namespace Support.BulletNS
{
    
    public class EnemyMeleeBullet : BulletBase{

        ABulletReachTargetStra iReachTarget;

        protected override void OnInit()
        {
                AllowMove = true;

                ff = Utility.ValueConverter.GetHorizontalValue(0.5f);

                Speed = Utility.ValueConverter.GetHorizontalValue(Speed);

                iReachTarget = new BulletReachTargetStra(TargetPos, Speed, ff);
        }

        protected override void AfterDamageEnemy()
        {
                AllowMove = false;

                // No delay is given, so Unity removes the object at the end of this frame.
                Destroy(this.gameObject);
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
