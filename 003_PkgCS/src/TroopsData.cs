/*
 * Wraps one TroopsInfo as list item data for OutTeamSlot.
 */
using PkgCS;

public class TroopsData : UIItemData
{
    public TroopsInfo troopData;
}
