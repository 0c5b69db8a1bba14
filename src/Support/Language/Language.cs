/*
 * Supported languages; English is first and is therefore the default value.
 */
namespace Support.Language {
    public enum Language {
        English,
        Indonesia,
        Chinese,
        Arabic,
        Spanish
    }
}
