/*
 * Exposes current HP and a method that accepts an extra health amount.
 */
namespace Character.EnemyNS.Interface {

    public interface IEnemyHP {
        void ReceiveHealth(float extraHealth);

        float CurrentHp {
            get;
        }
    }
}
