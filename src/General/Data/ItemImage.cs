/*
 * Serializable pair that links an ItemName to a Sprite, so Unity can store it in component fields.
 */
using Support.ItemNS.Enum;
using System;
using UnityEngine;

namespace General.Data {
    [Serializable]
    public struct ItemImage {
        public ItemName name;
        public Sprite Image;
    }
}
