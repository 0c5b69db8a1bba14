/*
 * Parameterless shot callback; unlike the external variant, it carries no damage.
 */
namespace Character.EnemyNS.Interface {
    public interface IEnemyGetShotListener_Internal {
        void OnGetShot();
    }
}
