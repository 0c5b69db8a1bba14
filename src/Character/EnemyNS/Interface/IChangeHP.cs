/*
 * One callback receiving both the default HP and the current HP as floats.
 */
namespace Character.EnemyNS.Interface {
    public interface IChangeHP {
        void OnChangeHP(float defaultHP, float currentHP);
    }
}
