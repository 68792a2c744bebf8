/*
 * Row data for a table slot: an item function type and two counts.
 */
using System;
using UnityEngine;
using PkgCS;

public class ZhiYuanData : UIItemData
{
    public ITEM_FUNC_TYPE _type;
    public Int32 _num;
    public Int32 _numEx;
}
