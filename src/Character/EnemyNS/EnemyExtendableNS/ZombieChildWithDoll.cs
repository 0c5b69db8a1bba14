/*
 * Second handler for the zombie child; it drops the Extend callback, so acting only logs and
 * raises no OnExtend.
 */
using UnityEngine;

namespace Character.EnemyNS.EnemyExtendableNS
{
    class ZombieChildWithDoll : ExtendableHandler
    {
        public ZombieChildWithDoll(ExtendableParam param)
            : base(param)
        {
            Extend = null;
        }

        public override void Handle()
        {
            Debug.Log("ZombieChild WITH Doll in " + hp);
        }
    }
}
