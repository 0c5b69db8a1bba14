/*
 * Broadcasts this object's position every frame through a static event, so listeners can track it
 * without holding a reference; with several instances, each one raises the event every frame.
 */
using UnityEngine;

namespace Character.EnemyNS
{
    public class ZombieJhonson : MonoBehaviour
    {
        public delegate void Jhonson(Vector3 position);

        public static event Jhonson OnUpdateJhonsonPos;

        void UpdateJhonsonPosition()
        {
            if (!ReferenceEquals(OnUpdateJhonsonPos, null))
            {
                OnUpdateJhonsonPos.Invoke(transform.position);
            }
        }

        void Update()
        {
            UpdateJhonsonPosition();
        }
    }
}
