/*
 * Gun sound states; Empty is first and is therefore the default value.
 */
namespace Support.WeaponNS.WeaponSupport {
    public enum StateGunSound
    {
        Empty,
        Play,
        Middle,
        End
    }
}
