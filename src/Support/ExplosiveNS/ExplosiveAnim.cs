/*
 * Two animation values for an explosive; defaultAnim is first, then explode.
 */
namespace Support.ExplosiveNS {
    public enum ExplosiveAnim {
        defaultAnim,
        explode
    }
}
