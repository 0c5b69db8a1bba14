/*
 * Two potion uses: continuing play and refilling energy.
 */
namespace Support.PotionNS {
    public enum PotionUse {
        ContinuePlaying,
        RefillEnergy
    }
}
