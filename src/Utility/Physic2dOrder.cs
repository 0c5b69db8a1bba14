using UnityEngine;

namespace Utility
{
    // Puts an object in front of the enemies (whose z starts at 0) for 2D physics picking: the
    // higher its sprite's sorting order, the nearer to the camera.
    public static class Physic2dOrder
    {
        const float step = 0.01f;

        // Returns the object's position with the new z; the caller assigns it.
        public static Vector3 ChangeZ(GameObject go)
        {
            var sprite = go.GetComponentInChildren<SpriteRenderer>();
            int order = sprite == null ? 0 : sprite.sortingOrder;
            var pos = go.transform.position;
            return new Vector3(pos.x, pos.y, -(order + 1) * step);
        }
    }
}
