/*
 * Sets up item detail for an ItemName under a Transform element.
 */
using UnityEngine;
using Support.ItemNS.Enum;

namespace UI.ShopNS.Interface {
    public interface IItemDetail {
        void SetUp(Transform element, ItemName itemName);
    }
}
