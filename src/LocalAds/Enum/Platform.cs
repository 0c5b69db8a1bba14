/*
 * Ad platform values; none is first and is therefore the default value.
 */
namespace LocalAds.Enum {
    public enum Platform {
        none,
        Android,
        IOS
    }
}
