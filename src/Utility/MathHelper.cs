using UnityEngine;

namespace Utility
{
    public static class MathHelper
    {
        /// <summary>
        /// Distance on the 2D plane; z is ignored.
        /// </summary>
        public static float Distance(Vector2 a, Vector2 b)
        {
            return Vector2.Distance(a, b);
        }
    }
}
