/*
 * Contract taking a burn's duration, rate and damage, all floats, through OnBurned.
 */
namespace Character.EnemyNS.Interface {
    public interface IBurningListener_External {
        void OnBurned(float duration, float rate, float damage);
    }
}
