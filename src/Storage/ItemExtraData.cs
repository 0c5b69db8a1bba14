/*
 * Builds a name-keyed table of item extras from the embedded JSON when constructed, setting each
 * entry's Type by looking up its Name in ItemEnumHelper.itemType.
 */
using System;
using System.Collections.Generic;
using Support.ItemNS.Manager.Interface;
using Support.ItemNS.Model;
using UnityEngine;
using Utility;

namespace Storage
{
    public class ItemExtraData : IItemExtraData
    {
        public IDictionary<string, ItemExtraModel> ItemExtra { get; private set; }

        public ItemExtraData()
        {
            ItemExtraRoot root = JsonUtility.FromJson<ItemExtraRoot>(JsonHelper.ItemExtra);
            ItemExtra = new Dictionary<string, ItemExtraModel>();
            ItemExtraModel extraModel = null;

            for (int i = 0; i < root.ItemsExtra.Length; i++)
            {
                extraModel = root.ItemsExtra[i];
                extraModel.Type = ItemEnumHelper.itemType[extraModel.Name];
                extraModel = root.ItemsExtra[i];
                // A repeated Name throws here, and because this constructor has no catch, the
                // error passes to the caller.
                ItemExtra.Add(extraModel.Name, extraModel);
            }
        }
    }
}
