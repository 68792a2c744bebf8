/*
 * Pairs a furnace record with a list slot that shows the furnace's item. OnReset looks up the item
 * config by the record's resource id, fills the equipment slot with a count of 1 and hides its
 * frame sprite, without calling the base reset.
 */
using PkgCS;
using UnityEngine;

public class UIForgingNetData : UIItemData
{
    public ComDtFurnaceData _data;
}

public class UIForgingNetItemSlot : UIItemSlot
{
    public UIEquipmentSlot _itenSlot;
    RESINFO.ResItemConfig _itemCfg;

    protected RESINFO.ResItemConfig SetItemCfg(UIItemData itemData)
    {
        UIForgingNetData data = itemData as UIForgingNetData;
        if (data == null)
            return null;
        
        return SingleObj<ItemMgr>.Inst.GetItemConfig(data._data.dwResID);
    }

    protected override void OnReset()
    {
        _itemCfg = SetItemCfg(GetItemData<UIItemData>());
        if(_itemCfg != null)
        {
            _itenSlot.SetInfo((PkgCS.ITEM_TYPE)_itemCfg.dwItemtpye, _itemCfg.dwItemid, 1);
            _itenSlot.sprFrame.gameObject.SetActive(false);
        }
    }
}
