/*
 * Enemy projectile with a widening trail. It flies at its own height toward the target and, on a
 * hit, explodes at its current position and destroys itself after LenghtExplode seconds. Its gate
 * strategy searches around center rather than TargetPos.
 */
using UnityEngine;

namespace Support.BulletNS
{
    public class EnemyBulletCoboy : BulletBase
    {
        ABulletReachTargetStra iReachTarget;

        [SerializeField] TrailRenderer mTrail;

        [SerializeField] float Radius;

        [SerializeField] GameObject Explode;

        [SerializeField] float FinalWidth = 0.05f;

        [SerializeField] float LenghtExplode = 0.08f;

        protected override void OnInit()
        {
                AllowMove = true;

                ff = Utility.ValueConverter.GetHorizontalValue(0.5f);

                Speed = Utility.ValueConverter.GetHorizontalValue(Speed);

                // TargetPos is rebuilt as (target x, own y, target y): the flight height comes
                // from the bullet, and the original y moves into z. Example: a bullet at (0,2,0)
                // with target (5,1,0) aims at (5,2,1).
                TargetPos = new Vector3(TargetPos.x, transform.position.y, TargetPos.y);

                iReachTarget = new BulletReachTargetStra(TargetPos, Speed, ff);

                // The trail is zero wide at its head and FinalWidth (0.05 by default) at its tail.
                mTrail.startWidth = 0;
                mTrail.endWidth = FinalWidth;
        }

        protected override float GetRadius()
        {
                return Radius;
        }

        protected override void AfterDamageEnemy()
        {
                // Clearing AllowMove makes FixedUpdate return early, so the bullet stays put while
                // the explosion plays.
                AllowMove = false;

                Instantiate(this.Explode, transform.position, transform.rotation, this.transform);

                Destroy(this.gameObject, LenghtExplode);
        }

        protected override StrategyBulletBase GetStrategy(Vector3 center)
        {
                // The first argument is the gate search point, so this bullet searches around
                // center with its serialized Radius.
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
