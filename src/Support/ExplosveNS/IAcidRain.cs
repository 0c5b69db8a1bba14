/*
 * Exposes a single damage value, declared in the ExplosveNS namespace.
 */
namespace Support.ExplosveNS {
    public interface IAcidRain
    {
        float Damage { get; }
    }
}
