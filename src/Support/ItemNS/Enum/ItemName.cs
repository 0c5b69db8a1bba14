/*
 * Explicit numbers cover 0 to 26 with each used once, but declaration order differs, for example
 * Aug = 17 after Minigun = 08. Leading zeros are plain decimals, and a new member must not reuse
 * any of these numbers.
 */
namespace Support.ItemNS.Enum {
    public enum ItemName {
        Pistol = 00,
        Shotgun = 01,
        UZI = 02,
        MP5 = 03,
        AK47 = 04,
        M16 = 05,
        Sniper = 06,
        RPG = 07,
        Minigun = 08,
        Aug = 17,
        SilencedPistol = 22,
        Grenade = 09,
        Molotov = 10,
        Freeze = 11,
        AirStrike = 12,
        Electric = 18,
        AcidRain = 19,
        PushBack = 20,
        AntiNoisy = 23,
        Wall = 13,
        Hitman = 14,
        Commando = 15,
        Spike = 16,
        FlameThrower = 21,
        HP = 24,
        Potion = 25,
        None = 26
    }
}
