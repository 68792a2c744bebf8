/*
 * A single loot item id, kept as UIItemData with nothing else.
 */
using Assets.Scripts.Common;

public class GangLootInfo : UIItemData          //公会掉落战利品
{
    public uint LootItemId;                     //物品Id
}
