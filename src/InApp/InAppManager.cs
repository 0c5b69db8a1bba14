/*
 * Turns each completed store purchase from Purchaser into a typed game event for coins, potions,
 * equipment (plus a bonus) or a special product. PurchaseReceiver sorts the product with
 * InAppHelper, and the matching private method converts it to a quantity or id before raising its
 * static event. Game code listens on those static events, while this component only has to be
 * enabled to hear Purchaser.
 */
using UnityEngine;

namespace InApp
{
    public class InAppManager : MonoBehaviour
    {
        public delegate void PurchaseDelegate(int value);
        public static event PurchaseDelegate OnPurchaseCoin;
        public static event PurchaseDelegate OnPurchasePotion;

        public delegate void PurchaseEquipmentDelegate(int itemName);
        public static event PurchaseEquipmentDelegate OnPurchaseEquipment;
        public static event PurchaseEquipmentDelegate OnGiveBonus;

        public delegate void PurchaseSpecialDelegate(ProductEnum product);


        public static event PurchaseSpecialDelegate OnPurchaseSpecial;
        #region Mono

        private void OnEnable()
        {
            Purchaser.OnPurchaseProduct+=PurchaseReceiver;
        }

        private void OnDisable()
        {
            Purchaser.OnPurchaseProduct-=PurchaseReceiver;
        }
        #endregion

        /// <summary>
        /// The checks run in the order coin, potion, equipment, and a product that matches none of
        /// them falls through to the special event unchanged.
        /// </summary>
        private void PurchaseReceiver(ProductEnum product)
        {
            if(Utility.InAppHelper.IsCoin(product))
            {
                PurchaseCoin(product);
            }
            else if(Utility.InAppHelper.IsPotion(product))
            {
                PurchasePotion(product);
            }
            else if(Utility.InAppHelper.IsEquipment(product))
            {
                PurchaseEquipment(product);
            }
            else
            {
                PurchaseSpecial(product);
            }
        }

        /// <summary>
        /// Equipment raises two events in turn, the equipment id first and then the bonus for the
        /// same product, and each is raised only if that event has listeners of its own.
        /// </summary>
        private void PurchaseEquipment(ProductEnum product)
        {
            int equipmentId=Utility.InAppHelper.GetEquipmentId(product);
            if(!ReferenceEquals(OnPurchaseEquipment,null))
            {
                OnPurchaseEquipment(equipmentId);
            }

            int bonus=Utility.InAppHelper.GetBonus(product);
            if(!ReferenceEquals(OnGiveBonus,null))
            {
                OnGiveBonus(bonus);
            }
        }

        private void PurchaseSpecial(ProductEnum product)
        {
            if(!ReferenceEquals(OnPurchaseSpecial,null))
            {
                OnPurchaseSpecial(product);
            }
        }

        private void PurchaseCoin(ProductEnum product)
        {
            // The event carries the total quantity looked up for the product, not the product
            // itself; potions follow the same pattern below.
            int totalCoin=Utility.InAppHelper.GetTotalCoin(product);
            if(!ReferenceEquals(OnPurchaseCoin,null))
            {
                OnPurchaseCoin(totalCoin);
            }
        }

        private void PurchasePotion(ProductEnum product)
        {
            int totalPotion=Utility.InAppHelper.GetTotalPotion(product);
            if(!ReferenceEquals(OnPurchasePotion,null))
            {
                OnPurchasePotion(totalPotion);
            }
        }
    }
}
