/*
 * Pair of calls that set and stop an implementer's move ability.
 */
namespace Character.EnemyNS.Interface {
    public interface IMovement {
        void SetMoveAbitily();
        void StopMoveAbility();
    }
}
