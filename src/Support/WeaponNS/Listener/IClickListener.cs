/*
 * Reports click and shot flags together with the last click time.
 */
namespace Support.WeaponNS.Listener {
    public interface IClickListener
    {
        void Status(bool IsClick, bool IsShot, float LastClick);
    }
}
