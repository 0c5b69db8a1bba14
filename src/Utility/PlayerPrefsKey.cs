/*
 * Holds PlayerPrefs key strings as constants so each reader and writer spells a key the same way.
 */
namespace Utility
{
    // PlayerPrefs keys shared by PlayerPrefsCenter and direct PlayerPrefs calls.
    public static class PlayerPrefsKey
    {
        /// <summary>
        /// Renaming a value leaves data saved under the old key unread.
        /// </summary>
        public const string RemoveAds = "RemoveAds";
        public const string LastSharingTime = "LastSharingTime";
        public const string LastWatchRewardedAds = "LastWatchRewardedAds";
        public const string LastUseEnergy = "LastUseEnergy";
        public const string MoreGift = "MoreGift";
        public const string Profile = "Profile";
        public const string AutoShot = "AutoShot";
    }
}
