/*
 * Plain data holder extending UIItemData with an item's type, texts, icon atlas and name, counts,
 * coin cost, index, resource name and background colour.
 */
using System;
using UnityEngine;
using PkgCS;

public class ZhiYuanItem : UIItemData
{
    public PkgCS.ITEM_TYPE _resType;
    public String _name;
    public String _des;
    public UIAtlas _atlas;
    public String _iconName;
    public Boolean _isUsedItem;
    public Int32 _count;
    public Int32 _getNum;
    public PkgCS.ITEM_TYPE _coinType;
    public Int32 _coinNum;
    public Int32 _index;
    public String _resName;
    public UnityEngine.Color _backColor;
    
}
