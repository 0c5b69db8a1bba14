/*
 * Start and stop shock callbacks without damage, unlike IShockListener.
 */
namespace Character.EnemyNS.Interface {
    public interface IShockListener_Internal {
        void OnStartShocked();
        void OnStopShocked();
    }
}
