/*
 * Zero HP callback; the sender is typed object, so implementers must cast it.
 */
namespace Character.EnemyNS.Interface {
    public interface IZeroHpListener {
        void OnZeroHp(object sender);
    }
}
