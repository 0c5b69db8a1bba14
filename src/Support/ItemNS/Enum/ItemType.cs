/*
 * Four item categories; IEquipedItemService returns equipped items grouped by them.
 */
namespace Support.ItemNS.Enum {
    public enum ItemType {
        Weapon,
        Explosive,
        Defense,
        Special
    }
}
