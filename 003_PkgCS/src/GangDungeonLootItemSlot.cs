/*
 * Shows one loot item in a grid slot. It looks up the bound GangLootInfo's item config and picks
 * the frame sprite from the item's quality and type, adding a background sprite for one item type.
 */
using Assets.Scripts.Common;
using PkgCS;
using RESINFO;
using UnityEngine;

public class GangDungeonLootItemSlot : UIItemSlot
{
    #region Unity组件
    public UISprite spr_itemIcon;
    public UISprite spr_itemFrame;
    public UISprite spr_itemScrollBg;
    #endregion

    #region Property, field and constructor
    GangLootInfo _info;
    #endregion

    #region Method
    protected override void OnReset()
    {
        base.OnReset();

        _info = GetItemData<GangLootInfo>();
        if (_info == null) return;

        // A null item or unknown item id returns before any sprite is set.
        var itemCfg = SingleObj<ItemMgr>.Inst.GetItemConfig(_info.LootItemId, true);
        if (itemCfg == null)
        {
            return;
        }

        spr_itemFrame.atlas = SingleObj<ItemMgr>.Inst.GetAtlasByType(EAtlasType.eFight);
        // The frame sprite comes from the fight atlas, chosen with the config's dwColor as quality
        // and dwItemtpye as type.
        spr_itemFrame.spriteName = SingleObj<ItemMgr>.Inst.GetFrame(
            (ITEM_QUALITY)SingleObj<ItemMgr>.Inst.GetItemConfig(itemCfg.dwItemid, true).dwColor,
            (ITEM_TYPE)SingleObj<ItemMgr>.Inst.GetItemConfig(itemCfg.dwItemid, true).dwItemtpye);
        switch (itemCfg.dwItemtpye)
        {
            // The scroll background is turned on for item type 24 and turned off for every other
            // item type, so a reused slot does not keep it visible.
            case 24u:
                {
                    NGUITools.SetActive(spr_itemScrollBg.gameObject, true);
                    spr_itemScrollBg.atlas = SingleObj<ItemMgr>.Inst.GetAtlasByType(EAtlasType.eEquipment);
                    spr_itemScrollBg.spriteName = "equipment_icon_04";
                    break;
                }
            default:
                NGUITools.SetActive(spr_itemScrollBg.gameObject, false);
                break;
        }
    }
    #endregion
}
