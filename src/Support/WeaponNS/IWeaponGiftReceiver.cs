/*
 * Callback that receives a gifted ItemName and a total count.
 */
using Support.ItemNS.Enum;

namespace Support.WeaponNS {
    public interface IWeaponGiftReceiver {
        void OnReceiveGift(ItemName name, int total);
    }
}
