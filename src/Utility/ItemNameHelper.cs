/*
 * Supplies the fixed name strings that the item lookup tables use as keys and values, plus three
 * game-state labels.
 */
namespace Utility
{
    /// <summary>
    /// Not a static class, but every member is a static getter returning a string literal. Each
    /// call therefore returns the same interned string, and no instance is needed.
    /// </summary>
    public class ItemNameHelper
    {
        public static string Pistol { get { return "Pistol"; } }
        public static string Shotgun { get { return "Shotgun"; } }
        public static string UZI { get { return "UZI"; } }
        public static string MP5 { get { return "MP5"; } }
        public static string AK47 { get { return "AK47"; } }
        public static string M16 { get { return "M16"; } }
        public static string Sniper { get { return "Sniper"; } }
        public static string RPG { get { return "RPG"; } }
        /// <summary>
        /// Returns "Minigun", not the property's own name. ItemEnumHelper keys its tables by this
        /// returned text.
        /// </summary>
        public static string Miningun { get { return "Minigun"; } }

        public static string Grenade { get { return "Grenade"; } }
        public static string Molotov { get { return "Molotov"; } }
        public static string Freeze { get { return "Freeze"; } }
        public static string AirStrike { get { return "AirStrike"; } }
        /// <summary>
        /// "Scud" is a key only in ItemEnumHelper.itemType.
        /// </summary>
        public static string Scud { get { return "Scud"; } }
        public static string Wall { get { return "Wall"; } }
        public static string Hitman { get { return "Hitman"; } }
        public static string Commando { get { return "Commando"; } }
        public static string Spike { get { return "Spike"; } }

        public static string Aug { get { return "Aug"; } }
        public static string Electric { get { return "Electric"; } }
        public static string AcidRain { get { return "AcidRain"; } }
        public static string PushBack { get { return "PushBack"; } }

        public static string FlameThrower { get { return "FlameThrower"; } }

        public static string SilencedPistol { get { return "SilencedPistol"; } }

        public static string AntiNoisy { get { return "AntiNoisy"; } }

        public static string HP { get { return "HP"; } }
        public static string Potion { get { return "Potion"; } }

        /// <summary>
        /// These three return "Win", "Lost" and "PlayGame", and none of them is a key in any
        /// ItemEnumHelper table.
        /// </summary>
        public static string GameWin { get { return "Win"; } }
        public static string GameLost { get { return "Lost"; } }
        public static string PlayGame { get { return "PlayGame"; } }
    }
}
