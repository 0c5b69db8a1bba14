/*
 * Shield setup takes hp and an optional scale; OnDamage returns a bool.
 */
using UnityEngine;

namespace Character.EnemyNS.Interface {
    public interface IShield {
        void Init(float hp, Vector3 scale);

        void Init(float hp);

        bool OnDamage(float Damaged);
    }
}
