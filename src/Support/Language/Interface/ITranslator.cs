/*
 * Single parameterless Translate call on an implementer.
 */
namespace Support.Language.Interface {
    public interface ITranslator {
        void Translate();
    }
}
