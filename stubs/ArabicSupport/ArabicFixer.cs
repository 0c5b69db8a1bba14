// Stand-in for the Arabic text plugin (ArabicSupport). The real plugin reshapes Arabic letters so that Unity's text
// renderer draws them joined; nothing is drawn here, so Fix gives the text back as it is.
namespace ArabicSupport
{
    public static class ArabicFixer
    {
        public static string Fix(string text) { return text; }
    }
}
