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
        /// Set at construction and moved with the bullet on every call, so the distance shrinks as
        /// the bullet flies.
        /// </summary>
        Vector2 TipPos; 

        public BulletReachTargetStraTip(Vector2 TipPos, Vector2 TargetPos, float Speed, float Limit) : base(TargetPos, Speed, Limit)
        {
            this.TipPos = TipPos;
        }

        public override void Update(Transform transform, Action<Vector3> OnReachTarget)
        {
            this.transform = transform;
            Vector2 step = Direction.normalized * Speed * Time.fixedDeltaTime;
            this.transform.Translate(step, Space.World);
            TipPos += step;
            if (IsReachTarget())
                OnReachTarget((Vector3)CurrentPos);
        }

        /// <summary>
        /// Direction and distance are measured from TipPos instead of the transform.
        /// </summary>
        protected override Vector2 CurrentPos { get { return TipPos; } }
    }
}
