/*
 * Builds lookup tables that link item name strings to ItemName values, ItemType categories and
 * ItemKind groups, and exposes them through getter-only properties. The static constructor fills
 * all four tables once, before any member is first accessed, so the properties never return null.
 * Names come from ItemNameHelper, so a string lookup succeeds only for the exact text those
 * properties return. The tables do not cover the same items, so a value present in one may be
 * missing from another. Plain indexing then throws KeyNotFoundException; TryGetValue or
 * ContainsKey avoids that.
 */
using UnityEngine;
using System.Collections;
using Support.ItemNS.Enum;
using System.Collections.Generic;

namespace Utility
{
    public static class ItemEnumHelper
    {
        /// <summary>
        /// Runs once, and any exception thrown here, such as a repeated key in one of the
        /// initializers, surfaces as TypeInitializationException on that access and on every later
        /// access to the class.
        /// </summary>
        static ItemEnumHelper()
        {
            // String-to-ItemName map. Keys are the property values, so ItemNameHelper.Miningun
            // contributes the key "Minigun", and itemName["Minigun"] gives ItemName.Minigun.
            // Matching is case-sensitive, so "minigun" is not found.
            _itemName = new Dictionary<string, ItemName>
            {
                {ItemNameHelper.Pistol, ItemName.Pistol},
                {ItemNameHelper.Shotgun, ItemName.Shotgun},
                {ItemNameHelper.UZI, ItemName.UZI},
                {ItemNameHelper.MP5, ItemName.MP5},
                {ItemNameHelper.AK47, ItemName.AK47},
                {ItemNameHelper.M16, ItemName.M16},
                {ItemNameHelper.Sniper, ItemName.Sniper},
                {ItemNameHelper.RPG, ItemName.RPG},
                {ItemNameHelper.Miningun, ItemName.Minigun},
                {ItemNameHelper.Aug, ItemName.Aug},

                {ItemNameHelper.Grenade, ItemName.Grenade},
                {ItemNameHelper.Molotov, ItemName.Molotov},
                {ItemNameHelper.Freeze, ItemName.Freeze},
                {ItemNameHelper.AirStrike, ItemName.AirStrike},
                {ItemNameHelper.Electric, ItemName.Electric},
                {ItemNameHelper.AcidRain, ItemName.AcidRain},
                {ItemNameHelper.PushBack, ItemName.PushBack},

                {ItemNameHelper.Wall, ItemName.Wall},
                {ItemNameHelper.Hitman, ItemName.Hitman},
                {ItemNameHelper.Commando, ItemName.Commando},
                {ItemNameHelper.FlameThrower, ItemName.FlameThrower},
                {ItemNameHelper.Spike, ItemName.Spike},

                {ItemNameHelper.SilencedPistol,ItemName.SilencedPistol},
                {ItemNameHelper.AntiNoisy,ItemName.AntiNoisy},
                {ItemNameHelper.HP,ItemName.HP},
                {ItemNameHelper.Potion,ItemName.Potion}
                
            };

            // Reverse of _itemName, covering every entry except HP. Looking up ItemName.HP here
            // throws KeyNotFoundException, while itemName["HP"] resolves.
            _itemNameString = new Dictionary<ItemName, string>
           {
               {ItemName.Pistol, ItemNameHelper.Pistol},
               {ItemName.Shotgun, ItemNameHelper.Shotgun},
               {ItemName.UZI, ItemNameHelper.UZI},
               {ItemName.MP5, ItemNameHelper.MP5},
               {ItemName.AK47, ItemNameHelper.AK47},
               {ItemName.M16, ItemNameHelper.M16},
               {ItemName.Sniper, ItemNameHelper.Sniper},
               {ItemName.RPG, ItemNameHelper.RPG},
               {ItemName.Minigun, ItemNameHelper.Miningun},
               {ItemName.Aug, ItemNameHelper.Aug},

               {ItemName.Grenade, ItemNameHelper.Grenade},
               {ItemName.Molotov, ItemNameHelper.Molotov},
               {ItemName.Freeze, ItemNameHelper.Freeze},
               {ItemName.AirStrike, ItemNameHelper.AirStrike},
               {ItemName.Electric, ItemNameHelper.Electric},
               {ItemName.AcidRain, ItemNameHelper.AcidRain},
               {ItemName.PushBack, ItemNameHelper.PushBack},

               {ItemName.Wall, ItemNameHelper.Wall},
               {ItemName.Hitman, ItemNameHelper.Hitman},
               {ItemName.Commando, ItemNameHelper.Commando},
               {ItemName.FlameThrower, ItemNameHelper.FlameThrower},
               {ItemName.Spike, ItemNameHelper.Spike},

               {ItemName.SilencedPistol,ItemNameHelper.SilencedPistol},
               {ItemName.AntiNoisy,ItemNameHelper.AntiNoisy},
               {ItemName.Potion,ItemNameHelper.Potion}
           };

            // Category per name string. It has a "Scud" key that _itemName lacks and no keys for
            // HP or Potion, so a name found in one table is not always found here. SilencedPistol
            // is a Weapon and AntiNoisy an Explosive.
            _itemType = new Dictionary<string, ItemType>
            {
                {ItemNameHelper.Pistol, ItemType.Weapon},
                {ItemNameHelper.Shotgun, ItemType.Weapon},
                {ItemNameHelper.UZI, ItemType.Weapon},
                {ItemNameHelper.MP5, ItemType.Weapon},
                {ItemNameHelper.AK47, ItemType.Weapon},
                {ItemNameHelper.M16, ItemType.Weapon},
                {ItemNameHelper.Sniper, ItemType.Weapon},
                {ItemNameHelper.RPG, ItemType.Weapon},
                {ItemNameHelper.Miningun, ItemType.Weapon},
                {ItemNameHelper.Aug, ItemType.Weapon},

                {ItemNameHelper.Grenade, ItemType.Explosive},
                {ItemNameHelper.Molotov, ItemType.Explosive},
                {ItemNameHelper.Freeze, ItemType.Explosive},
                {ItemNameHelper.AirStrike, ItemType.Explosive},
                {ItemNameHelper.Scud, ItemType.Explosive},
                {ItemNameHelper.Electric, ItemType.Explosive},
                {ItemNameHelper.AcidRain, ItemType.Explosive},
                {ItemNameHelper.PushBack, ItemType.Explosive},

                {ItemNameHelper.Wall, ItemType.Defense},
                {ItemNameHelper.Hitman, ItemType.Defense},
                {ItemNameHelper.Commando, ItemType.Defense},
                {ItemNameHelper.FlameThrower, ItemType.Defense},
                {ItemNameHelper.Spike, ItemType.Defense},

                {ItemNameHelper.SilencedPistol,ItemType.Weapon},
                {ItemNameHelper.AntiNoisy,ItemType.Explosive}
            };

            // Weapon or NonWeapon per item, which decides which stat labels in ItemStatsName
            // apply. HP and Potion have no entry, so indexing them throws.
            _itemKind = new Dictionary<ItemName, ItemKind>
            {
                {ItemName.Pistol, ItemKind.Weapon},
                {ItemName.SilencedPistol,ItemKind.Weapon},
                {ItemName.Shotgun, ItemKind.Weapon},
                {ItemName.UZI, ItemKind.Weapon},
                {ItemName.MP5, ItemKind.Weapon},
                {ItemName.AK47, ItemKind.Weapon},
                {ItemName.M16, ItemKind.Weapon},
                {ItemName.Sniper, ItemKind.Weapon},
                {ItemName.RPG, ItemKind.Weapon},
                {ItemName.Minigun, ItemKind.Weapon},
                {ItemName.Aug, ItemKind.Weapon},
                {ItemName.Hitman, ItemKind.Weapon},
                {ItemName.Commando, ItemKind.Weapon},
                {ItemName.FlameThrower, ItemKind.Weapon},

                {ItemName.Grenade, ItemKind.NonWeapon},
                {ItemName.AirStrike, ItemKind.NonWeapon},
                {ItemName.Molotov, ItemKind.NonWeapon},
                {ItemName.Electric, ItemKind.NonWeapon},
                {ItemName.AcidRain, ItemKind.NonWeapon},
                {ItemName.PushBack, ItemKind.NonWeapon},
                {ItemName.Wall, ItemKind.NonWeapon},
                {ItemName.Spike, ItemKind.NonWeapon},
                {ItemName.Freeze, ItemKind.NonWeapon},
                {ItemName.AntiNoisy,ItemKind.NonWeapon}
            };
        }

        /// <summary>
        /// Assigned only in the static constructor. Readonly blocks reassigning the field but not
        /// changing the dictionary's contents.
        /// </summary>
        private readonly static IDictionary<string, ItemName> _itemName;
        private readonly static IDictionary<ItemName, string> _itemNameString;
        private readonly static IDictionary<string, ItemType> _itemType;
        private readonly static IDictionary<ItemName, ItemKind> _itemKind;

        /// <summary>
        /// Returns the same dictionary instance on every call, not a copy, so an Add or Remove
        /// through it changes the table for every caller.
        /// </summary>
        public static IDictionary<ItemName, string> itemNameString
        {
            get
            {
                return _itemNameString;
            }
        }
        public static IDictionary<string, ItemName> itemName
        {
            get
            {
                return _itemName;
            }
        }
        public static IDictionary<string, ItemType> itemType
        {
            get
            {
                return _itemType;
            }
        }
        /// <summary>
        /// Shares its instance in the same way. ItemKind groups do not follow ItemType: Hitman,
        /// Commando and FlameThrower are Defense in itemType but Weapon in itemKind.
        /// </summary>
        public static IDictionary<ItemName, ItemKind> itemKind
        {
            get
            {
                return _itemKind;
            }
        }

    }
}
