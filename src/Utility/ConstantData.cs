/*
 * Game-wide constants for rewards, ads, starting resources, energy and timed delays.
 */
namespace Utility {

    public static class ConstantData {
        public const int HpReward = 20;
        /// <summary>
        /// Typed float, unlike the neighbouring ints, so fractional values are allowed.
        /// </summary>
        public const float AdsProbability = 2;

        public const int SharingBonusPerVictory = 1000;
        public const int SharingBonusPer24Hours = 3000;
        public const int RewardedVideoBonus = 5000;

        public const bool AdsTestMode = false;

        public const int FirstGold = 300;
        public const int FirstPoation = 3;

        public const int MaxEnergy = 8;
        /// <summary>
        /// In seconds; 420 is 7 × 60, so this is seven minutes.
        /// </summary>
        public const int DelayToFillEnergyInSecond = 420;

        public const int DelayToShare = 86400; //24 hours
        public const int DelayToWatchRewardedAds = 86400; //24 hours
    }
}
