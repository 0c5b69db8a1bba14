using System;

using UnityEngine;

namespace Support.BulletNS
{
    /// <summary>
    /// Bullet behaviour that will be reach the target, move with linear mothion
    /// </summary>
    public class BulletReachTargetStraTip : ABulletReachTargetStra
    {
        /// <summary>
        /// Fixed at construction and never moved, so the direction and distance stay the same on
        /// every call.
        /// </summary>
        Vector2 TipPos; 

        public BulletReachTargetStraTip(Vector2 TipPos, Vector2 TargetPos, float Speed, float Limit) : base(TargetPos, Speed, Limit)
        {
            this.TipPos = TipPos;
        }

        public override void Update(Transform transform, Action<Vector3> OnReachTarget)
        {
            this.transform = transform;
            this.transform.Translate(Direction.normalized * Speed * Time.fixedDeltaTime, Space.World);
            if (IsReachTarget())
                OnReachTarget((Vector3)CurrentPos);
        }

        /// <summary>
        /// Direction and distance are measured from TipPos instead of the transform.
        /// </summary>
        protected override Vector2 CurrentPos { get { return TipPos; } }
    }
}
