/*
 * Display data for a tower item. SetId loads the tower's info from TowerDataManager, and the icon
 * and name are decoded from that info's UTF-8 byte fields. SetId therefore has to run before
 * GetIconSpriteName or GetName. A frame is always shown, taken from the fight atlas. Mark and
 * icon-background sprite names are empty strings, level is 1 and VIP level is 0.
 */
using UnityEngine;
using Assets.Scripts.Common;
using PkgCS;
using GameRes;

public class TowerData : BaseItemData
{
    public TowerDataManager.TowerInfo Info;

    public override void SetId(ushort id)
    {
        base.SetId(id);
        // Info is looked up again on every id change, so it always matches the latest id.
        Info = ResDataSingleton<TowerDataManager>.Instance().GetTowerInfo(id);
    }

    public override UIAtlas GetIconAtlas()
    {
        return SingleObj<ItemMgr>.Inst.GetItemAtlas(ItemType);
    }

    public override string GetIconSpriteName()
    {
        // Uses the big icon field, decoded from bytes to a sprite name.
        return StringUtility.UTF8BytesToString(Info.BaseInfo.szIconBig);
    }

    public override bool ShowFrame()
    {
        return true;
    }

    public override UIAtlas GetFrameAtlas()
    {
        // The frame atlas is fixed and does not depend on the item type, unlike the icon atlas.
        return SingleObj<ItemMgr>.Inst.GetAtlasByType(EAtlasType.eFight);
    }

    public override string GetFrameSpriteName()
    {
        return "interface_098_04";
    }

    public override string GetName()
    {
        return StringUtility.UTF8BytesToString(Info.BaseInfo.aszName);
    }

    public override string GetMarkSpriteName()
    {
        return "";
    }

    public override Color GetBgIconColor()
    {
        return Color.white;
    }

    public override string GetIconBgSpriteName()
    {
        return "";
    }

    public override ITEM_TYPE GetItemType()
    {
        return ItemType;
    }

    public override uint GetLevel()
    {
        return 1;
    }

    public override int GetVipLv()
    {
        return 0;
    }

    public override ITEM_FUNC_TYPE GetItemFuncType()
    {
        return ITEM_FUNC_TYPE.ITEM_FUNC_INVALID;
    }
}
