/*
 * Pairs an item with a troop as list item data, which OutMarchItemSlot reads on reset.
 */
using PkgCS;


public class MarchItemData : UIItemData
{
    public CItem item;
    public TroopsInfo troopInfo;

    public MarchItemData(CItem it, TroopsInfo troop)
    {
        item = it;
        troopInfo = troop;
    }

}
