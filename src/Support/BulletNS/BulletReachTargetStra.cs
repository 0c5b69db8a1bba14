using UnityEngine;
using System;

namespace Support.BulletNS
{
    /// <summary>
    /// Bullet behaviour that will be reach the target, move with linear mothion
    /// </summary>
    public class BulletReachTargetStra : ABulletReachTargetStra
    {
        public BulletReachTargetStra(Vector2 TargetPos, float Speed, float Limit): base(TargetPos, Speed, Limit)
        {
            
        }

        public override void Update(Transform transform, Action<Vector3> OnReachTarget)
        {
            this.transform = transform;
            // Moves by fixedDeltaTime rather than deltaTime, so Speed is units per physics step
            // time and Update must be driven at the fixed step.
            this.transform.Translate(Direction.normalized * Speed * Time.fixedDeltaTime, Space.World);
            if (IsReachTarget())
                OnReachTarget((Vector3)TargetPos);
        }
    }
}
