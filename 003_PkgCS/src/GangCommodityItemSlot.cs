/*
 * Shows one gang mall commodity and handles its click. OnReset looks up the item config in ItemMgr
 * by ItemId for the type overlay, icon, quality frame and colored name, and takes the cost from
 * the gang commodity config. GroupNum picks the mode: zero means no stock, so a click starts
 * restocking paid from gang exploit by a member with a title. Otherwise a click buys with personal
 * exploit.
 */
using PkgCS;
using UnityEngine;

public class GangCommodityItemSlot : UIItemSlot {

    public UISprite spr_itemQuality;
    public UISprite spr_itemIcon;
    public UILabel lbl_itemName;
    public UILabel lbl_itemCount;
    public UILabel lbl_costCount;
    public UISprite spr_scrollBg;
    public UISprite spr_pieceMark;
    public UISprite spr_moneyBg;
    public GameObject LblRemainCount;

    private GangMallCommodityInfo info;

    protected override void OnReset()
    {
        base.OnReset();
        info = GetItemData<GangMallCommodityInfo>();
        if (info == null)
            return;
        // Both overlays are hidden first so a recycled slot does not keep the previous item's
        // scroll backing or piece mark.
        NGUITools.SetActive(spr_scrollBg.gameObject, false);
        NGUITools.SetActive(spr_pieceMark.gameObject, false);
        // 处理背景符
        switch ((ITEM_TYPE)SingleObj<ItemMgr>.Inst.GetItemConfig(info.ItemId, true).dwItemtpye)
        {
            // The type comes from the config's dwItemtpye. Types without a case here keep both
            // overlays hidden.
            case ITEM_TYPE.ITEM_TYPE_SCROLL:                                    // 符
                {
                    NGUITools.SetActive(spr_scrollBg.gameObject, true);
                    spr_scrollBg.atlas = SingleObj<ItemMgr>.Inst.GetAtlasByType(EAtlasType.eEquipment);
                    spr_scrollBg.spriteName = "equipment_icon_04";
                }
                break;
            case ITEM_TYPE.ITEM_TYPE_SCROLL_FRAGMENT:                            // 符碎片
                {
                    NGUITools.SetActive(spr_scrollBg.gameObject, true);
                    spr_scrollBg.atlas = SingleObj<ItemMgr>.Inst.GetAtlasByType(EAtlasType.eEquipment);
                    spr_scrollBg.spriteName = "equipment_icon_04";
                    
                    NGUITools.SetActive(spr_pieceMark.gameObject, true);
                    spr_pieceMark.spriteName = "interface_175";  
                }
                break;
            case ITEM_TYPE.ITEM_TYPE_CHIP_TOWER:
                {
                    NGUITools.SetActive(spr_pieceMark.gameObject, true);
                    spr_pieceMark.spriteName = "interface_176";
                }
                break;
            case ITEM_TYPE.ITEM_TYPE_FRAGMENT:  // 材料碎片
                {
                    NGUITools.SetActive(spr_pieceMark.gameObject, true);
                    spr_pieceMark.spriteName = "interface_175";
                }
                break;
        }
   
        // icon
        spr_itemIcon.atlas = SingleObj<ItemMgr>.Inst.GetItemAtlas((ITEM_TYPE)SingleObj<ItemMgr>.Inst.GetItemConfig(info.ItemId, true).dwItemtpye);
        // The icon, quality frame and name all come from the same GetItemConfig(ItemId, true)
        // lookup. The name is wrapped in NGUI color markup, with the GetColorHex string in
        // brackets before it and [-] after.
        spr_itemIcon.spriteName = StringUtility.UTF8BytesToString(SingleObj<ItemMgr>.Inst.GetItemConfig(info.ItemId, true).szIcon);

        // background
        spr_itemQuality.spriteName = SingleObj<ItemMgr>.Inst.GetFrame(
            (ITEM_QUALITY)SingleObj<ItemMgr>.Inst.GetItemConfig(info.ItemId, true).dwColor,
            (ITEM_TYPE)SingleObj<ItemMgr>.Inst.GetItemConfig(info.ItemId, true).dwItemtpye);

        //name
        lbl_itemName.text = "[" + SingleObj<ItemMgr>.Inst.GetColorHex((ITEM_QUALITY)SingleObj<ItemMgr>.Inst.GetItemConfig(info.ItemId, true).dwColor) + "]" +
            StringUtility.UTF8BytesToString(SingleObj<ItemMgr>.Inst.GetItemConfig(info.ItemId, true).szName) + "[-]";

        //count
        lbl_itemCount.text = info.GroupNum.ToString();
        // With GroupNum 0 the count and remaining-stock labels are hidden, and the money backing
        // uses the other sprite.
        NGUITools.SetActive(lbl_itemCount.gameObject, !(info.GroupNum == 0));
        NGUITools.SetActive(LblRemainCount, !(info.GroupNum == 0));
        
        //money bg
        spr_moneyBg.spriteName = info.GroupNum == 0 ? "interface_276" : "interface_270";

        // The cost is looked up by ItemId, and the same Cost is checked again on click.
        lbl_costCount.text = ResDataSingleton<GangDataManager>.Instance().GetGangCommodityConfig(info.ItemId).Cost.ToString();
    }

    private void OnClick()
    {
        // Clicks are ignored until the mall form is alive and a commodity is bound.
        if(GangMallForm.Instance == null || info == null)
        {
            return;
        }
        //如果没有库存则以帮贡为单位购买
        if(info.GroupNum == 0)
        {
            // 联盟功勋不足，购买失败
            if (ResDataSingleton<GangDataManager>.Instance().GetGangCommodityConfig(info.ItemId).Cost > GangInfo.GangTotalExploit)
            {
                // Funds are checked before rank. With Cost 500 and GangTotalExploit 300, this
                // message shows even for a member whose title would allow restocking.
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("联盟功勋不足"), null);
                return;
            }

            //只有长老以上的职位才可以进货
            if (GangInfo.GangTitle < 1u)
            {
                // A GangTitle of 0 cannot restock. Any title of 1 or more goes on to the stock
                // panel.
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("只有长老或盟主才能进货"), null);
                return;
            }

            // The stock panel receives the same info object that the slot shows.
            GangMallForm.Instance.ShowStockPanel(info);
        }
        //有库存则以个人贡献为单位购买
        else
        {
            // 个人功勋不足，购买失败
            if (ResDataSingleton<GangDataManager>.Instance().GetGangCommodityConfig(info.ItemId).Cost > GangInfo.GangPersonalExploit)
            {
                // A Cost equal to GangPersonalExploit still passes, because only a larger cost is
                // refused.
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("个人功勋不足"), null);
                return;
            }

            // 打开购买面板
            GangMallForm.Instance.ShowBuyPanel(info);
        }
    }
}
