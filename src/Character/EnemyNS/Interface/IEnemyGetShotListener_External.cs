/*
 * Callback that carries the damage from a shot as a float value.
 */
namespace Character.EnemyNS.Interface {
    public interface IEnemyGetShotListener_External {
        void OnGetShot(float damage);
    }
}
