/*
 * Bullet that moves to TargetPos with the inherited Speed and ff left unconverted. On a hit it is
 * destroyed at once, with no explosion and no motion stop of its own.
 */
using UnityEngine;

namespace Support.BulletNS
{
    public class InvisibleBullet : BulletBase
    {
        ABulletReachTargetStra iReachTarget;

        protected override void AfterDamageEnemy()
        {
            Destroy(this.gameObject);
        }


        protected override void OnInit()
        {
                AllowMove = true;

                iReachTarget= new BulletReachTargetStra(TargetPos,Speed,ff);
        }

        protected void FixedUpdate()
        {
                if (!AllowMove)
                        return;

                iReachTarget.Update(transform,OnReachTarget);
        }


    }
}
