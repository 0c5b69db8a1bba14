/*
 * Serializable gift data whose Gifts names are resolved at runtime, through BinaryConverter, into
 * GiftItemModel entries that each hold an item name and a probability.
 */
using System;
using Utility;

namespace General.Model
{
    [Serializable]
    public class GiftModel
    {
        public string[] Gifts;
        public GiftItemModel[] GiftsItem;
        public int Total;

        /// <summary>
        /// Returns null when Gifts is null. Otherwise it rebuilds GiftsItem with one resolved entry
        /// per name, in the same order, and returns this. An empty Gifts array gives an empty
        /// GiftsItem.
        /// </summary>
        public GiftModel GetGiftModel()
        {
            if (object.ReferenceEquals(Gifts, null))
            {
                return null;
            }

            GiftsItem = new GiftItemModel[Gifts.Length];

            for (int i = 0; i < Gifts.Length; i++)
            {
                GiftsItem[i] = BinaryConverter.Instance.GetGiftItem(Gifts[i]);
            }
            return this;
        }
    }

    public class GiftItemModel
    {
        public string ItemName;
        public int Probability;
    }
}
