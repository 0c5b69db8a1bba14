/*
 * Parameterless explosion callback; the external variant carries the damage amount instead.
 */
namespace Character.EnemyNS.Interface {
    public interface IGetExplosionListener_Internal {
        void OnGetExplosion();
    }
}
