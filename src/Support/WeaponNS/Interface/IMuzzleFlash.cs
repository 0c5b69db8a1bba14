/*
 * Show() with no argument resolves to the timed overload, using 0.05 by default.
 */
namespace Support.WeaponNS.Interface
{
    public interface IMuzzleFlash
    {
        void Show(float TotalTime = 0.05f);
        void Show(bool IsShow);
    }
}
