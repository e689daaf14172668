/*
 * Enums for item classes and for the kinds of inventory events, where requests such as UseRequest
 * or EquipRequest have matching completion kinds such as ItemUsed or ItemEquipped.
 */
namespace MoreMountains.InventoryEngine
{
    public enum ItemClasses
    {
        Neutral,
        Armor,
        Weapon,
        Ammo,
        HealthBonus
    }

    public enum MMInventoryEventType
    {
        Pick,
        Select,
        Click,
        Move,
        UseRequest,
        ItemUsed,
        EquipRequest,
        ItemEquipped,
        UnEquipRequest,
        ItemUnEquipped,
        Drop,
        Destroy,
        Error,
        Redraw,
        ContentChanged,
        InventoryOpens,
        InventoryCloseRequest,
        InventoryCloses,
        InventoryLoaded
    }
}
