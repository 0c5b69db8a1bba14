using UnityEngine;

namespace Utility
{
    public static class MathHelper
    {
        // Distance on the 2D plane; z is ignored.
        public static float Distance(Vector2 a, Vector2 b)
        {
            return Vector2.Distance(a, b);
        }
    }
}
