/*
 * Weapon owners, Player or Friend, and four weapon kinds.
 */
namespace Support.WeaponNS {
    
    public enum WeaponOwnerEnum {
        Player,
        Friend
    }

    public enum WeaponEnum {
        ShotGun,
        Uzi,
        MiniGun,
        Sniper
    }
}
