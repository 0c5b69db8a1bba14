/*
 * Head handler for the zombie child, whose threshold is half the base one, e.g. 100 becomes 50;
 * acting only logs.
 */
using UnityEngine;

namespace Character.EnemyNS.EnemyExtendableNS
{
    class ZombieChildNoDoll : ExtendableHandler
    {
        public ZombieChildNoDoll(ExtendableParam param)
            : base(param)
        {
            hp *= .5f;
        }

        public override void Handle()
        {
            Debug.Log("ZombieChild NO Doll in " + hp);
        }
    }
}
