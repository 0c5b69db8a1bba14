/*
 * Holds the fixed detail labels shown for items: a list per item for non-weapon items and one
 * shared list for all weapons. The static constructor fills both once before first use. The
 * properties return the same dictionary and array each time, so any change made through them is
 * seen by every caller.
 */
using System.Collections.Generic;
using Support.ItemNS.Enum;

namespace Utility
{
    /// <summary>
    /// Define item detail name
    /// </summary>
    public static class ItemDetailNames
    {
        /// <summary>
        /// Name for non-weapon items detail
        /// </summary>
        public static IDictionary<ItemName, string[]> NonWeapon
        {
            get
            {
                return nonWeapon;
            }
        }

        /// <summary>
        /// Name for weapons items detail
        /// </summary>
        public static string[] Weapon
        {
            get
            {
                return weapon;
            }
        }


        private static IDictionary<ItemName, string[]> nonWeapon;
        private static string[] weapon;

        static ItemDetailNames()
        {
            // Each item lists only the details that apply to it, in the order given here; indexing
            // with an ItemName missing from this table throws KeyNotFoundException.
            nonWeapon = new Dictionary<ItemName, string[]>()
            {
                /*
                 *  Damage, Range, Duration, Rate
                 */
                { ItemName.Grenade, new[] { "Damage", "Range" } },
                { ItemName.AirStrike, new[] { "Damage", "Range" } },
                { ItemName.PushBack, new[] { "Range", "Duration" } },
                { ItemName.Molotov, new[] { "Damage", "Range", "Rate", "Duration" } },
                { ItemName.Electric, new[] { "Damage", "Range", "Rate", "Duration" } },
                { ItemName.AcidRain, new[] { "Damage", "Rate", "Duration" } },
                { ItemName.Spike, new[] { "Damage", "Rate", "Range" } },
                { ItemName.Wall, new[] { "Health" } },
                { ItemName.Freeze, new[] { "Duration" } },
                { ItemName.AntiNoisy, new[] { "Duration" } },
            };


            // Every weapon shares these six labels.
            weapon = new[] { "Damage", "Fire Rate", "Reload Rate", "Capacity", "Acurate", "Noisy" };
        }
    }

}
