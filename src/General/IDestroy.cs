/*
 * Read-only flag that tells whether an implementer destroys itself.
 */
namespace General {
    public interface IDestroy {
        bool DestroySelf {
            get;
        }
    }
}
