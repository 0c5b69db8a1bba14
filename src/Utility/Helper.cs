/*
 * Computes facing toward a target in the XY plane. The angle is the Atan2 of the difference in
 * degrees, so a target at (1,1) from the origin gives 45; that angle becomes a rotation about the
 * Z axis.
 */
using UnityEngine;

namespace Utility
{
    public static class Helper
    {
        public static Quaternion GetRotationToTarget(Vector3 position, Vector3 target)
        {
            var angle = GetAngleToTarget(position, target);
            return Quaternion.AngleAxis(angle, Vector3.forward);
        }

        public static Quaternion GetRotationToTarget(Transform transform, Vector3 position, Vector3 target, float RotationSpeed = 10000f)
        {
            var rotation = GetRotationToTarget(position, target);
            // Slerp clamps its factor to 0..1, so the default of 10000 returns the target rotation
            // outright.
            return Quaternion.Slerp(transform.rotation, rotation, RotationSpeed);
        }

        public static float GetAngleToTarget(Vector3 position, Vector3 target)
        {
            var TargetPos = new Vector2(target.x, target.y);
            var pos = new Vector2(position.x, position.y);
            Vector2 diference = TargetPos - pos;
            return Mathf.Atan2(diference.y, diference.x) * Mathf.Rad2Deg;
        }
    }
}
