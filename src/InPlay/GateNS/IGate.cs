/*
 * Read-only gate health: a default value and the current value.
 */
namespace InPlay.GateNS {
    public interface IGate {
        float DefaultHealth { get; }
        float CurrentHealth { get; }
    }
}
