/*
 * Start and stop freezing callbacks that carry no duration, unlike the external listener.
 */
namespace Character.EnemyNS.Interface {
    public interface IFreezingListener_Internal {
        void OnStartFreezing();
        void OnStopFreezing();
    }
}
