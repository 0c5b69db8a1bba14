/*
 * Read access to user items: all of them, the equipped ones, one by user item ID, or one by
 * ItemName.
 */
using Support.ItemNS.Enum;
using Support.ItemNS.Model;

namespace Support.ItemNS.Manager.Interface {
    public interface IUserItemService {
        UserItemModel[] GetItems();

        UserItemModel[] GetEquipedItems();

        UserItemModel GetUserItemById(int id);

        UserItemModel GetByItemName(ItemName name);
    }
}
