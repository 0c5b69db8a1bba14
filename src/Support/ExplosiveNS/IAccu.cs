/*
 * Damage, rate, range and duration stats, plus a zero HP callback keyed by ID.
 */
namespace Support.ExplosiveNS {

    public interface IAccu {
        float Damage { get; }

        float Rate { get; }

        float Range { get; }

        float Duration { get; }

        void OnZeroHP(int ID);
    }
}
