/*
 * Two parameterless callbacks marking the start and the stop of burning.
 */
namespace Character.EnemyNS.Interface {
    public interface IBurningListener_Internal {
        void OnStartBurning();
        void OnStopBurning();
    }
}
