/*
 * Single parameterless callback that an implementer receives for the idle event.
 */
namespace Character.EnemyNS.Interface {
    public interface IIdleInvoker {
        void OnIdle();
    }
}
