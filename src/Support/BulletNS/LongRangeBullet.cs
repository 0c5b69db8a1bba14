/*
 * Bullet that turns on movement at init and maps its 2D target onto the x and z axes.
 */
using UnityEngine;
using Utility;
using System;

namespace Support.BulletNS {
    [Obsolete]
    public class LongRangeBullet : BulletBase {

        protected override void AfterDamageEnemy() {

        }

        protected override void OnInit() {
            AllowMove = true;
            ff = ValueConverter.GetHorizontalValue(ff);
        }

        /// <summary>
        /// The argument is not read: with TargetPos (3, 7) and a current y of 2, the result is (3,
        /// 2, 7).
        /// </summary>
        protected override Vector3 GetTarget(Vector3 target) {
            return new Vector3(TargetPos.x, transform.position.y, TargetPos.y);
        }
    }

}
