/*
 * Two item kinds, Weapon and NonWeapon, in declaration order.
 */
namespace Support.ItemNS.Enum {
    public enum ItemKind {
        Weapon,
        NonWeapon
    }
}
