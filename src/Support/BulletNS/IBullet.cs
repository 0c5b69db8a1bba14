/*
 * Initialize and SetOrder return IBullet, so calls can be chained; damage values come from
 * IEnemyDestroyer.
 */
using UnityEngine;

namespace Support.BulletNS {
    public interface IBullet : IEnemyDestroyer {
        IBullet Initialize(Vector3 target, float damage);
        IBullet Initialize(Vector3 target, float damage, float Speed);
        IBullet SetOrder(int Order);
    }
}
