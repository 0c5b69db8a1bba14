/*
 * In-app product identifiers. Values are implicit, so each number is the member's position;
 * inserting a member before None shifts every later value, including the second set of Gold and
 * Potion entries.
 */
namespace InApp {

    public enum ProductEnum {
        DoubleCoin,
        MoreGift,
        Gold_20000,
        Gold_75000,
        Gold_210000,
        Gold_600000,
        Gold_3000000,
        Gold_5000000,
        Potion_10,
        Potion_30,
        Potion_100,
        Potion_250,
        Potion_750,
        Potion_2000,
        Aug,
        Minigun,
        AirStrike,
        FlameThrower,
        Potion_2,
        Potion_4,
        Gold_12K,
        Gold_25K,
        Gold_50K,
        Gold_100K,
        Gold_200K,
        Gold_400K,
        Gold_800K,
        Gold_1200K,
        None
    }
}
