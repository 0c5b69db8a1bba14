/*
 * Internal callback that receives an EnemyExtendable instance through OnExtend.
 */
using Character.EnemyNS.EnemyExtendableNS;

namespace Character.EnemyNS.Interface {
    internal interface IExtendListener {
        void OnExtend(EnemyExtendable extendable);
    }
}
