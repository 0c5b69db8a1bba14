/*
 * Projectile that moves to TargetPos with unconverted Speed and ff. On a hit it stops, spawns a
 * Resources explosion at TargetPos as a child, and removes itself after ExplodeMotionLenght
 * seconds (0.08 by default).
 */
using Character.EnemyNS;

using UnityEngine;

namespace Support.BulletNS
{
    public class ShotgunBullet : BulletBase
    {
        [SerializeField] private float ExplodeMotionLenght = 0.08f;

        ABulletReachTargetStra iReachTarget;

        protected override void AfterDamageEnemy()
        {
            AllowMove = false;
            Instantiate(Resources.Load<GameObject>(Utility.HelperPath.Support.Explosive.Explode), TargetPos, transform.rotation, this.transform);

            Destroy(this.gameObject, ExplodeMotionLenght);
        }


        protected override void OnInit()
        {
                AllowMove = true;
                // ff is the arrival distance the mover checks against; it is used here as
                // inherited, without conversion.
                iReachTarget = new BulletReachTargetStra(TargetPos, Speed, ff);
        }

        protected void FixedUpdate()
        {
                if (!AllowMove)
                        return;

                iReachTarget.Update(transform, OnReachTarget);
        }


    }
}
