/*
 * Bag item entry for the UI grids. It is built from an item index with count, level and exp,
 * creates the CItem of that index, and copies the item's type, quality and function type; the
 * caller may override the type.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;

///ItemCell 物品详细信息
public class ItemCell : UIItemData
{
    public PkgCS.ITEM_TYPE ItemType = PkgCS.ITEM_TYPE.ITEM_TYPE_NONE;
    public PkgCS.ITEM_FUNC_TYPE FunType = PkgCS.ITEM_FUNC_TYPE.ITEM_FUNC_INVALID;
    public PkgCS.ITEM_QUALITY ItemQuality = PkgCS.ITEM_QUALITY.ITEM_QUALITY_UNKNOW;
    public ushort Index = 0;
    public ushort Count = 0;
    public uint Level = 0;
    public uint Exp = 0;
    public int Guid = 0;
    public CItem ItemObj = null;

    public ItemCell(ushort index, ushort count, uint level, uint exp = 0, PkgCS.ITEM_TYPE ty = PkgCS.ITEM_TYPE.ITEM_TYPE_NONE)
    {
        Index = index;
        Count = count;
        Level = level;
        Exp = exp;
        // Hash of a freshly made GUID string, which gives each cell an int key that differs in
        // nearly every case.
        Guid = System.Guid.NewGuid().ToString().GetHashCode();
        ItemObj = new CItem(Index);
        ItemType = (PkgCS.ITEM_TYPE)ItemObj.Type;
        ItemQuality = (PkgCS.ITEM_QUALITY)ItemObj.Quality;
        FunType = (PkgCS.ITEM_FUNC_TYPE)ItemObj.FunType;
        if(ty != PkgCS.ITEM_TYPE.ITEM_TYPE_NONE)
        {
            ItemType = ty;
        }

    }
}
