/*
 * Gate damage source with a destroy call; it inherits IDestroy's DestroySelf flag.
 */
namespace Support.BulletNS {
    public interface IGateDestroyer:General.IDestroy {
        void Destroy();
        float Damage { get; }
    }
}
