using Support.ItemNS.Enum;
using System;
using UnityEngine;

namespace General.Data {
    // Sprite table of items for the UI; null when the item has no entry.
    [Serializable]
    public struct ItemUIImage {
        public ItemImage[] images;

        public Sprite GetSprite(ItemName name) {
            for (int i = 0; images != null && i < images.Length; i++) {
                if (images[i].name == name) {
                    return images[i].Image;
                }
            }
            return null;
        }
    }
}
