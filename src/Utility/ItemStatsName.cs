/*
 * Defines stat label strings and which labels apply to weapons and to each non-weapon item.
 */
using System.Collections;
using System.Collections.Generic;
using Support.ItemNS.Enum;
using UnityEngine;

namespace Utility
{
    public static class ItemStatsName
    {
        public const string Damage = "Damage";
        public const string FireRate = "Fire Rate";
        public const string ReloadRate = "Reload Rate";
        public const string Capacity = "Capacity";
        public const string Accurate = "Accurate";
        public const string Noisy = "Noisy";
        public const string Range = "Range";
        public const string Rate = "Rate";
        public const string Duration = "Duration";
        public const string Health = "Health";

        /// <summary>
        /// Label list per non-weapon item. Every item marked NonWeapon in ItemEnumHelper.itemKind
        /// has an entry, so NonWeapon[item] succeeds for those ten. Each array is a separate
        /// instance, though Freeze and AntiNoisy hold the same two labels.
        /// </summary>
        private readonly static IDictionary<ItemName, string[]> nonWeapon = new Dictionary<ItemName, string[]>
        {
            {ItemName.Grenade,new []{Damage,Range,Noisy}},
            {ItemName.AirStrike,new []{Damage,Range,Noisy}},
            {ItemName.PushBack,new []{Range,Duration,Noisy}},

            {ItemName.Molotov,new []{Damage,Range,Rate,Duration,Noisy}},
            {ItemName.Electric,new []{Damage,Range,Rate,Duration,Noisy}},
            {ItemName.AcidRain,new []{Damage,Rate,Duration,Noisy}},
            {ItemName.Spike,new []{Damage,Rate,Range}},

            {ItemName.Wall,new []{Health}},
            {ItemName.Freeze,new []{Duration,Noisy}},

            {ItemName.AntiNoisy, new [] {Duration,Noisy}}
        };
        /// <summary>
        /// A single six-entry label list shared by every weapon-kind item.
        /// </summary>
        private readonly static string[] weapon = new string[] {Damage,FireRate,ReloadRate,Capacity,"Acurate",Noisy};

        /// <summary>
        /// Returns the shared dictionary and its arrays, not copies, so writing to an element
        /// changes it for all readers.
        /// </summary>
        public static IDictionary<ItemName, string[]> NonWeapon
        {
            get
            {
                return nonWeapon;
            }
        }

        /// <summary>
        /// Returns the same array on each call, so element writes are visible to every caller.
        /// </summary>
        public static string[] Weapon
        {
            get
            {
                return weapon;
            }
        }
    }
}
