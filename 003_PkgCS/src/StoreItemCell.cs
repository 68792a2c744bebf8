/*
 * One store entry: the item built from index, count and level, with its price, price type and
 * position.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;

public class StoreItemCell
{
    public uint BuyPrice = 0;
    public byte PriceType = 0;
    public uint Pos = 0;
    public ItemCell Item = null;

    public StoreItemCell(ushort index, ushort count, uint level)
    {
        Item = new ItemCell(index, count, level);
    }
}
