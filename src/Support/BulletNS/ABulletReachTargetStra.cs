/*
 * Base for bullet movement strategies that decide when a bullet is within Limit of its target.
 */
using System;

using UnityEngine;

namespace Support.BulletNS
{
    /// <summary>
    /// Bullet behaviour that will be reach the target, move with linear mothion
    /// </summary>
    public abstract class ABulletReachTargetStra
    {
        protected float Speed;
        protected float Limit;
        protected Vector2 TargetPos;
        /// <summary>
        /// Subclasses must set this in Update before Distance, Direction or CurrentPos is read,
        /// since all three go through it.
        /// </summary>
        protected Transform transform;

        public abstract void Update(Transform transform, Action<Vector3> OnReachTarget);

        public ABulletReachTargetStra(Vector2 TargetPos, float Speed, float Limit)
        {
            this.Limit = Limit;
            this.TargetPos = TargetPos;
            this.Speed = Speed;
        }

        /// <summary>
        /// For example, with Limit 0.1 a distance of 0.08 counts as reached.
        /// </summary>
        protected bool IsReachTarget()
        {
            return Distance <= Limit;
        }

        protected float Distance { get { return Vector2.Distance(CurrentPos, TargetPos); } }
        /// <summary>
        /// This direction is not normalized. Subclasses normalize it before scaling by Speed.
        /// </summary>
        protected virtual Vector2 Direction { get { return TargetPos - CurrentPos; } }
        protected virtual Vector2 CurrentPos { get { return transform.position; } }
    }
}
