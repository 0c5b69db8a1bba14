/*
 * Enemy projectile that the mover steers to TargetPos in FixedUpdate, reporting arrival through
 * OnReachTarget. GetStrategy supplies a gate strategy that damages a gate collider near TargetPos
 * and then calls AfterDamageEnemy. That method freezes the bullet, hides its sprite and spawns an
 * explosion child, and the whole object is removed LenghtExplode seconds later.
 */
using UnityEngine;

namespace Support.BulletNS
{
    public class EnemyBulletGeneral : BulletBase
    {
        ABulletReachTargetStra iReachTarget;

        [SerializeField] protected float Radius;
        [SerializeField] protected GameObject Explode;
        [SerializeField] protected float LenghtExplode;

        protected override void OnInit()
        {
                AllowMove = true;

                ff = Utility.ValueConverter.GetHorizontalValue(0.5f);

                Speed = Utility.ValueConverter.GetHorizontalValue(Speed);

                iReachTarget = new BulletReachTargetStra(TargetPos, Speed, ff);
        }

        protected override float GetRadius()
        {
                return Radius;
        }

        protected override void AfterDamageEnemy()
        {
                // With AllowMove false, FixedUpdate stops calling the mover, so the bullet doesn't
                // drift while the explosion plays.
                AllowMove = false;

                GetComponent<SpriteRenderer>().enabled = false;

                Instantiate(this.Explode, TargetPos, transform.rotation, this.transform);
                
                Destroy(this.gameObject, LenghtExplode);
        }

        protected override StrategyBulletBase GetStrategy(Vector3 center)
        {
                return new StrategyBulletGate(TargetPos, center, AfterDamageEnemy, GetRadius());
        }


        /// <summary>
        /// Runs at the fixed physics rate, handing the mover this transform and OnReachTarget as
        /// its arrival callback.
        /// </summary>
        private void FixedUpdate()
        {
                if (!AllowMove)
                        return;

                iReachTarget.Update(transform, OnReachTarget);
        }
    }
}
