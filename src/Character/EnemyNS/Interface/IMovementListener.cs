/*
 * Movement callback that receives the DirectionEnum value of the move.
 */
using Character.EnemyNS.Enum;

namespace Character.EnemyNS.Interface {
    public interface IMovementListener {
        void OnMove(DirectionEnum direction);
    }
}
