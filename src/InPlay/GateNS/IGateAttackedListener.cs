/*
 * Callback that receives the damage amount of an attack on the gate.
 */
namespace InPlay.GateNS {

    public interface IGateAttackedListener {
        void OnAttacked(float damage);
    }
}
