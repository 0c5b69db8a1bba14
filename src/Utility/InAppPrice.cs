/*
 * Holds a fixed list price per product and returns it through GetPrice.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using InApp;

namespace Utility
{
    public static class InAppPrice
    {
        /// <summary>
        /// This table is public, not readonly, and mutable, so any code can replace or edit
        /// entries, and every later GetPrice call sees the change. The M suffix makes these decimal
        /// literals, which keeps amounts such as 0.49 exact. FlameThrower is listed at 0.
        /// </summary>
        public static IDictionary<ProductEnum, decimal> listPrices = new Dictionary<ProductEnum, decimal>()
        {
            {ProductEnum.Gold_12K, 0.49M},
            {ProductEnum.Gold_25K, 0.75M},
            {ProductEnum.Gold_50K, 0.99M},
            {ProductEnum.Gold_100K, 1.49M},
            {ProductEnum.Gold_200K, 2.99M},
            {ProductEnum.Gold_400K, 5.49M},
            {ProductEnum.Gold_800K, 9.49M},
            {ProductEnum.Gold_1200K, 11.99M},

            {ProductEnum.Potion_2, 0.21M},
            {ProductEnum.Potion_4, 0.35M},
            {ProductEnum.Potion_10, 0.99M},
            {ProductEnum.Potion_30, 1.99M},
            {ProductEnum.Potion_100, 3.99M},
            {ProductEnum.Potion_250, 6.99M},
            {ProductEnum.Potion_750, 17.99M},
            {ProductEnum.Potion_2000, 38.99M},

            {ProductEnum.MoreGift, 2.99M},
            {ProductEnum.DoubleCoin, 3.99M},
            {ProductEnum.Aug, 1.99M},
            {ProductEnum.Minigun, 1.99M},
            {ProductEnum.AirStrike, 1.49M},
            {ProductEnum.FlameThrower, 0}
        };

        /// <summary>
        /// Throws KeyNotFoundException for any product not listed, such as ProductEnum.None.
        /// </summary>
        public static decimal GetPrice(ProductEnum product)
        {
            return listPrices[product];
        }
    }
}
