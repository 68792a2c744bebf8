/*
 * Renders one item cell in a dungeon reward list. After the base reset it reads the bound ItemCell
 * and fills the Icon, Frame, Mark and Scroll sprites through ItemMgr atlas and frame lookups.
 * Scroll types get a scroll backing and a 70-pixel icon, and fragment and tower-chip types get a
 * corner mark.
 */
using UnityEngine;
using Assets.Scripts.Common;
using PkgCS;

public class DungeonTrophyItemSlot : UIItemSlot {

    public UILabel lbl_desc;
    public UILabel lbl_name;
    public UISprite spr_icon;
    public UISprite spr_frame;
    public UILabel lbl_price;

    public UISprite spr_mark;       //消耗符，碎片符碎片标记
    public UISprite spr_scroll;     //符碎片背景标记

    private ItemCell _info;

    public UISprite Icon;
    public UISprite Frame;
    public UISprite Mark;
    public UISprite Scroll;

    protected override void OnReset()
    {
        base.OnReset();
        _info = GetItemData<ItemCell>();
        if (_info == null)
            return;
        
        // Both overlays are blanked first because a recycled slot would otherwise keep the
        // previous item's scroll backing or mark. Types without a case below end with no overlay.
        Scroll.spriteName = "";
        Mark.spriteName = "";
        
        switch (_info.ItemType)
        {
            case ITEM_TYPE.ITEM_TYPE_SCROLL:
                // Icon size and Mark size are set only in some cases, so other types keep whatever
                // size the sprite already had.
                Icon.height = Icon.width = 70;
                Scroll.atlas = SingleObj<ItemMgr>.Inst.GetAtlasByType(EAtlasType.eEquipment);
                Scroll.spriteName = "equipment_icon_04";
                break;
            case ITEM_TYPE.ITEM_TYPE_SCROLL_FRAGMENT:
                Icon.height = Icon.width = 70;
                Scroll.atlas = SingleObj<ItemMgr>.Inst.GetAtlasByType(EAtlasType.eEquipmentCut);
                Scroll.spriteName = "equipment_icon_04";
                Mark.spriteName = "interface_175";
                Mark.height=28;
                Mark.width = 30;
                break;
            case ITEM_TYPE.ITEM_TYPE_CHIP_TOWER:
                Mark.height = 30;
                Mark.width = 28;  
                Mark.spriteName = "interface_176";
                break;
            case ITEM_TYPE.ITEM_TYPE_FRAGMENT:
                Mark.spriteName = "interface_175";
                break;
        }

        Icon.atlas = SingleObj<ItemMgr>.Inst.GetItemAtlas(_info.ItemType);
        Icon.spriteName = _info.ItemObj.Icon;

        Frame.atlas = SingleObj<ItemMgr>.Inst.GetAtlasByType(EAtlasType.eFight);
        Frame.spriteName = SingleObj<ItemMgr>.Inst.GetFrame(_info.ItemQuality, _info.ItemType);
    }

    void OnPress(bool bPress)
    {
    }

}
