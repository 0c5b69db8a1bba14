/*
 * Provides extension methods that convert between three purchasable equipment products and their
 * ItemName values.
 */
using System.Collections.Generic;
using Support.ItemNS.Enum;
using InApp;
using System;

namespace Utility
{
    public static class ItemProductCoverter
    {
        /// <summary>
        /// Only Aug, Minigun and AirStrike are paired. FlameThrower is sold as equipment in
        /// InAppHelper but has no pair here, so ToItem gives ItemName.None for it.
        /// </summary>
        private readonly static IDictionary<ProductEnum, ItemName> dataItems = new Dictionary<ProductEnum, ItemName>
        {
             {ProductEnum.Aug,ItemName.Aug},
             {ProductEnum.Minigun,ItemName.Minigun},
             {ProductEnum.AirStrike,ItemName.AirStrike},
        };

        private readonly static IDictionary<ItemName, ProductEnum> dataProduct = new Dictionary<ItemName, ProductEnum>
        {
             {ItemName.Aug,ProductEnum.Aug},
             {ItemName.Minigun,ProductEnum.Minigun},
             {ItemName.AirStrike,ProductEnum.AirStrike},
        };

        /// <summary>
        /// Called as product.ToItem(). Any product without a pair, including gold and potion packs,
        /// yields ItemName.None instead of throwing.
        /// </summary>
        public static ItemName ToItem(this ProductEnum product)
        {
            try
            {
                return dataItems[product];
            }
            catch (Exception)
            {
                return ItemName.None;
            }
        }
        /// <summary>
        /// Inverse of ToItem with the same fallback: unpaired items give ProductEnum.None.
        /// </summary>
        public static ProductEnum ToProduct(this ItemName itemName)
        {
            try
            {
                return dataProduct[itemName];
            }
            catch (Exception)
            {
                return ProductEnum.None;
            }
        }
    }
}
