/*
 * Equipped item manager: applies a single item change, sets or resets the whole array, and exposes
 * IEquipedItemService, whose Weapons, Explosives, Defenses and Special arrays match ItemType and
 * can also be fetched by type.
 */
using Support.ItemNS.Enum;
using Support.ItemNS.Model;

namespace Support.ItemNS.Manager.Interface {
    public interface IEquipedItemManager {
        IEquipedItemService EquipedItemService {
            get;
        }

        void EquipUserItemChanges(UserItemModel userItemModel);

        void SetEquipedUserItems(UserItemModel[] equipedUserItem);

        void ResetEqupedUserItems(UserItemModel[] equipedUserItem);
    }

    public interface IEquipedItemService {
        UserItemModel[] Weapons { get; }
        UserItemModel[] Explosives { get; }
        UserItemModel[] Defenses { get; }
        UserItemModel[] Special { get; }

        UserItemModel[] GetEquipedItemsByType(ItemType type);
    }
}
