/*
 * Contract of one parameterless callback, OnAttack, returning nothing to its caller.
 */
namespace Character.EnemyNS.Interface {
    public interface IAttackListener {
        void OnAttack();
    }
}
