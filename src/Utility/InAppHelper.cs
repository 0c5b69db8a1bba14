/*
 * Translates between store product id strings and ProductEnum values and sorts each product into a
 * reward category. GetProduct turns a purchase id into a ProductEnum. The Is* checks then pick a
 * category, and the matching Get* call reads the amount from that category's table. The tables are
 * built once, on first use of the class, and no member writes to them afterwards. GetProduct and
 * GetId fall back to None or an empty string, but the Get* amount lookups throw when the product
 * is outside their table.
 */
using System.Collections.Generic;
using System;
using InApp;

namespace Utility
{
    public static class InAppHelper
    {
        /// <summary>
        /// Store id strings. Each is a key in IdToProduct and a value in ProductsToId, so editing
        /// one here changes both directions of the lookup.
        /// </summary>
        public const string Product_Gold_12K = "gold12k";
        public const string Product_Gold_25K = "gold25k";
        public const string Product_Gold_50K = "gold50k";
        public const string Product_Gold_100K = "gold100k";
        public const string Product_Gold_200K = "gold200k";
        public const string Product_Gold_400K = "gold400k";
        public const string Product_Gold_800K = "gold800k";
        public const string Product_Gold_1200K = "gold1200k";

        public const string Product_Potion_2 = "potion2";
        public const string Product_Potion_4 = "potion4";
        public const string Product_Potion_10 = "potion10";
        public const string Product_Potion_30 = "potion30";
        public const string Product_Potion_100 = "potion100";
        public const string Product_Potion_250 = "potion250";
        public const string Product_Potion_750 = "potion750";
        public const string Product_Potion_2000 = "potion2000";

        public const string Product_DoubleCoin = "doublecoin";
        public const string Product_MoreGift = "moregift";

        public const string Product_Aug = "aug";
        public const string Product_Minigun = "minigun";
        public const string Product_AirStrike = "airstrike";
        public const string Product_FlameThrower = "flamethrower";

        /// <summary>
        /// Id-to-enum map read by GetProduct. A collection initializer calls Add, so a repeated key
        /// would throw during type initialization and make every member of this class fail with
        /// TypeInitializationException. A new product needs an entry here and its reverse in
        /// ProductsToId.
        /// </summary>
        private static readonly IDictionary<string, ProductEnum> IdToProduct = new Dictionary<string, ProductEnum>
        {
            {Product_Gold_12K,ProductEnum.Gold_12K},
            {Product_Gold_25K,ProductEnum.Gold_25K},
            {Product_Gold_50K,ProductEnum.Gold_50K},
            {Product_Gold_100K,ProductEnum.Gold_100K},
            {Product_Gold_200K,ProductEnum.Gold_200K},
            {Product_Gold_400K,ProductEnum.Gold_400K},
            {Product_Gold_800K,ProductEnum.Gold_800K},
            {Product_Gold_1200K,ProductEnum.Gold_1200K},

            {Product_Potion_2, ProductEnum.Potion_2},
            {Product_Potion_4, ProductEnum.Potion_4},
            {Product_Potion_10, ProductEnum.Potion_10},
            {Product_Potion_30, ProductEnum.Potion_30},
            {Product_Potion_100, ProductEnum.Potion_100},
            {Product_Potion_250, ProductEnum.Potion_250},
            {Product_Potion_750, ProductEnum.Potion_750},
            {Product_Potion_2000, ProductEnum.Potion_2000},

            {Product_DoubleCoin, ProductEnum.DoubleCoin},
            {Product_MoreGift, ProductEnum.MoreGift},
            {Product_Aug, ProductEnum.Aug},
            {Product_Minigun, ProductEnum.Minigun},
            {Product_AirStrike, ProductEnum.AirStrike},
            {Product_FlameThrower, ProductEnum.FlameThrower}
        };

        /// <summary>
        /// Exact inverse of IdToProduct, read by GetId. Each of the 22 products appears once in
        /// each map.
        /// </summary>
        private static readonly IDictionary<ProductEnum, string> ProductsToId = new Dictionary<ProductEnum, string>
        {
            {ProductEnum.Gold_12K, Product_Gold_12K},
            {ProductEnum.Gold_25K, Product_Gold_25K},
            {ProductEnum.Gold_50K, Product_Gold_50K},
            {ProductEnum.Gold_100K, Product_Gold_100K},
            {ProductEnum.Gold_200K, Product_Gold_200K},
            {ProductEnum.Gold_400K, Product_Gold_400K},
            {ProductEnum.Gold_800K, Product_Gold_800K},
            {ProductEnum.Gold_1200K, Product_Gold_1200K},

            {ProductEnum.Potion_2, Product_Potion_2},
            {ProductEnum.Potion_4, Product_Potion_4},
            {ProductEnum.Potion_10, Product_Potion_10},
            {ProductEnum.Potion_30, Product_Potion_30},
            {ProductEnum.Potion_100, Product_Potion_100},
            {ProductEnum.Potion_250, Product_Potion_250},
            {ProductEnum.Potion_750, Product_Potion_750},
            {ProductEnum.Potion_2000, Product_Potion_2000},

            {ProductEnum.DoubleCoin, Product_DoubleCoin},
            {ProductEnum.MoreGift, Product_MoreGift},
            {ProductEnum.Aug, Product_Aug},
            {ProductEnum.Minigun, Product_Minigun},
            {ProductEnum.AirStrike, Product_AirStrike},
            {ProductEnum.FlameThrower, Product_FlameThrower}
        };

        /// <summary>
        /// Coin amount per gold pack; its key set is what IsCoin tests. For example, Gold_25K maps
        /// to 25000, and GetTotalCoin returns that number.
        /// </summary>
        private static readonly IDictionary<ProductEnum, int> CoinProduct = new Dictionary<ProductEnum, int>()
        {
            {ProductEnum.Gold_12K, 12000},
            {ProductEnum.Gold_25K, 25000},
            {ProductEnum.Gold_50K, 50000},
            {ProductEnum.Gold_100K, 100000},
            {ProductEnum.Gold_200K, 200000},
            {ProductEnum.Gold_400K, 400000},
            {ProductEnum.Gold_800K, 800000},
            {ProductEnum.Gold_1200K, 1200000},
        };

        /// <summary>
        /// Potion count per pack, e.g. Potion_750 gives 750; membership here is what IsPotion
        /// tests.
        /// </summary>
        private static readonly IDictionary<ProductEnum, int> PotionProduct = new Dictionary<ProductEnum, int>()
        {
            {ProductEnum.Potion_2, 2},
            {ProductEnum.Potion_4, 4},
            {ProductEnum.Potion_10, 10},
            {ProductEnum.Potion_30, 30},
            {ProductEnum.Potion_100, 100},
            {ProductEnum.Potion_250, 250},
            {ProductEnum.Potion_750, 750},
            {ProductEnum.Potion_2000, 2000},
        };

        /// <summary>
        /// Equipment products and the int that GetEquipmentId returns for each. DoubleCoin and
        /// MoreGift are in none of the three category tables, so IsCoin, IsPotion and IsEquipment
        /// are all false for them.
        /// </summary>
        private static readonly IDictionary<ProductEnum, int> EquipmentProduct = new Dictionary<ProductEnum, int>()
        {
            { ProductEnum.Aug, 17 },
            { ProductEnum.Minigun, 8 },
            { ProductEnum.AirStrike, 12 },
            { ProductEnum.FlameThrower, 21 }
        };

        /// <summary>
        /// Amount that GetBonus returns. Only these four products have entries, and FlameThrower's
        /// is 0.
        /// </summary>
        private static readonly IDictionary<ProductEnum, int> InAppBonus = new Dictionary<ProductEnum, int>()
        {
            { ProductEnum.Aug, 29999 },
            { ProductEnum.Minigun, 29999 },
            { ProductEnum.AirStrike, 59999 },
            { ProductEnum.FlameThrower, 0 }
        };

        /// <summary>
        /// True only for the eight gold packs; check it before calling GetTotalCoin, which throws
        /// for any other product.
        /// </summary>
        public static bool IsCoin(ProductEnum product)
        {
            return CoinProduct.ContainsKey(product);
        }

        public static bool IsPotion(ProductEnum product)
        {
            return PotionProduct.ContainsKey(product);
        }
        public static bool IsEquipment(ProductEnum product)
        {
            return EquipmentProduct.ContainsKey(product);
        }

        /// <summary>
        /// Direct indexer: returns the coin amount for a gold pack and throws KeyNotFoundException
        /// for any other product, including ProductEnum.None.
        /// </summary>
        public static int GetTotalCoin(ProductEnum product)
        {
            return CoinProduct[product];
        }

        /// <summary>
        /// Same contract as GetTotalCoin, but for potion packs; guard the call with IsPotion.
        /// </summary>
        public static int GetTotalPotion(ProductEnum prodct)
        {
            return PotionProduct[prodct];
        }

        /// <summary>
        /// Returns the stored number unchanged, e.g. Minigun gives 8. Throws for any product where
        /// IsEquipment is false.
        /// </summary>
        public static int GetEquipmentId(ProductEnum product)
        {
            return EquipmentProduct[product];
        }

        /// <summary>
        /// Throws KeyNotFoundException for every product except Aug, Minigun, AirStrike and
        /// FlameThrower.
        /// </summary>
        public static int GetBonus(ProductEnum product)
        {
            return InAppBonus[product];
        }

        /// <summary>
        /// Resolves a store id by exact, case-sensitive match, so "Gold12k" is not found. The catch
        /// turns an unknown id, and a null id (which the dictionary rejects with
        /// ArgumentNullException), into ProductEnum.None. Callers therefore test for None instead
        /// of handling exceptions.
        /// </summary>
        public static ProductEnum GetProduct(string productId)
        {
            try
            {
                return IdToProduct[productId];
            }
            catch (Exception)
            {
                return ProductEnum.None;
            }
        }

        /// <summary>
        /// Reverse of GetProduct. A product with no id, such as ProductEnum.None, yields
        /// string.Empty rather than an exception.
        /// </summary>
        public static string GetId(ProductEnum product)
        {
            try
            {
                return ProductsToId[product];
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

    }
}
