/*
 * Two transition modes, Safe and Overwrite; Safe is zero and therefore the default.
 */
namespace Utility {

    public enum StateTransition {
        Safe,
        Overwrite
    }
}
