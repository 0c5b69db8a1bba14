/*
 * Finds the 2D colliders under a screen position. It converts the position to world space with the
 * camera, then casts a zero-length ray there, filtered by whatToHit.
 */
using System;
using UnityEngine;

namespace Test
{
    public class Select2d : MonoBehaviour
    {
        [SerializeField] LayerMask whatToHit;
        [SerializeField] Camera camera;

        /// <summary>
        /// Unity does not run constructors for components that AddComponent creates; those take
        /// camera and whatToHit from the serialized fields, as the scene sets them.
        /// </summary>
        public Select2d(Camera camera, LayerMask whatToHit)
        {
            this.camera = camera;
            this.whatToHit = whatToHit;
        }

        public RaycastHit2D Hit(Vector3 screenPosition)
        {
            // Assigning to a Vector2 drops z. With a zero direction, the cast reports colliders
            // that overlap that world point.
            Vector2 worldRay = camera.ScreenToWorldPoint(screenPosition);
            return Physics2D.Raycast(worldRay, Vector2.zero, Mathf.Infinity, whatToHit);
        }

        public RaycastHit2D[] HitAll(Vector3 screenPosition)
        {
            Vector2 worldRay = camera.ScreenToWorldPoint(screenPosition);
            return Physics2D.RaycastAll(worldRay, Vector2.zero, Mathf.Infinity, whatToHit);
        }

        public GameObject Get(Vector3 screenPosition)
        {
            RaycastHit2D hit = Hit(screenPosition);
            // A RaycastHit2D converts to false when nothing was hit, so null means no collider is
            // under the point.
            return hit ? hit.transform.gameObject : null;
        }

        public GameObject[] GetAll(Vector3 screenPosition)
        {
            RaycastHit2D[] hits = HitAll(screenPosition);
            // RaycastAll returns an empty array when nothing is hit, so the result is then empty.
            return hits != null ? Array.ConvertAll(hits, hit => hit.transform.gameObject) : null;
        }
    }
}
