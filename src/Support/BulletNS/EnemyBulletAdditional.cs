/*
 * Enemy projectile that BulletReachTargetStra drives toward TargetPos on every physics step. On a
 * hit, the gate strategy looks for a gate collider around TargetPos; AfterDamageEnemy then stops
 * the bullet, hides its sprite and leaves an explosion that lives LenghtExplode seconds. OnInit
 * must run before FixedUpdate, because it builds the mover.
 */
using UnityEngine;

namespace Support.BulletNS
{
    public class EnemyBulletAdditional : BulletBase
    {
        ABulletReachTargetStra iReachTarget;

        [SerializeField] protected float Radius;
        [SerializeField] protected GameObject Explode;
        [SerializeField] protected float LenghtExplode;

        protected override void OnInit()
        {
                AllowMove = true;

                // ff is the distance at which the mover counts as arrived. It and Speed pass
                // through the same horizontal conversion before the mover is built.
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
                AllowMove = false;

                GetComponent<SpriteRenderer>().enabled = false;

                // The explosion is a child of the bullet, so the delayed Destroy below removes
                // both together.
                Instantiate(this.Explode, TargetPos, transform.rotation, this.transform);

                Destroy(this.gameObject, LenghtExplode);
        }

        protected override StrategyBulletBase GetStrategy(Vector3 center)
        {
                // TargetPos, not center, is the search point here, and the radius comes from the
                // serialized Radius.
                return new StrategyBulletGate(TargetPos, center, AfterDamageEnemy, GetRadius());
        }


        private void FixedUpdate()
        {
                if (!AllowMove)
                        return;

                iReachTarget.Update(transform, OnReachTarget);
        }
    }
}
