/*
 * Returns every 2D collider overlapping a circle on one named layer, at any Z depth, using a
 * single-layer bitmask.
 */
using UnityEngine;

namespace Utility
{
    public static class Finder
    {
        public static Collider2D[] GetObjectInCircleArea(Vector2 center, float radius, string layerName)
        {
            int layerMask = 1 << LayerMask.NameToLayer(layerName);
            return Physics2D.OverlapCircleAll(center, radius, layerMask, float.NegativeInfinity, float.PositiveInfinity);
        }
    }
}
