/*
 * Read-only pair describing a support effect: its EnemySupportType and a float value.
 */
using Character.EnemyNS.Enum;

namespace Character.EnemyNS.Interface {
    public interface IEnemySupport {
        EnemySupportType SupportType {
            get;
        }

        float SupportValue {
            get;
        }
    }
}
