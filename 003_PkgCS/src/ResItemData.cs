/*
 * Display data for a resource-type item that has only an item type and an icon sprite name. The
 * icon atlas is looked up from ItemMgr by item type. There is no frame, mark or icon background,
 * level is fixed at 1, VIP level is 0 and there is no function type. GetName returns a fixed
 * string for each known currency or resource type. Any other type falls back to _defaultName, or
 * to a fixed unknown label when that is null or empty.
 */
using UnityEngine;
using Assets.Scripts.Common;
using PkgCS;
using GameRes;

public class ResItemData : BaseItemData
{
    /// <summary>
    /// Set by the constructor and replaceable through SetSpriteName, so one instance can change its
    /// icon after construction.
    /// </summary>
    string _iconSpriteName;
    string _defaultName;
    public ResItemData(string iconName)
    {
        _iconSpriteName = iconName;
    }

    public void SetSpriteName(string iconName)
    {
        _iconSpriteName = iconName;
    }

    public override UIAtlas GetIconAtlas()
    {
        // The atlas depends on GetItemType, so items of different types draw from different
        // atlases.
        return SingleObj<ItemMgr>.Inst.GetItemAtlas(GetItemType());
    }

    public override int GetVipLv()
    {
        return 0;
    }

    public override string GetIconSpriteName()
    {
        return _iconSpriteName;
    }
    
    public override bool ShowFrame()
    {
        return false;
    }

    public override UIAtlas GetFrameAtlas()
    {
        return null;
    }

    public override string GetFrameSpriteName()
    {
        return null;
    }

    public override string GetName()
    {
        // The names returned are fixed literals and are not passed through the localization
        // manager here.
        switch (GetItemType())
        {
            case ITEM_TYPE.ITEM_TYPE_GOLDCOIN:
                return "金币";
            case ITEM_TYPE.ITEM_TYPE_DIAMOND:
                return "钻石";
            case ITEM_TYPE.ITEM_TYPE_EXP:
                return "经验";
            case ITEM_TYPE.ITEM_TYPE_HEART:
                return "体力";
            case ITEM_TYPE.ITEM_TYPE_EXPEDITION_COIN:
                return "神秘古币";
            case ITEM_TYPE.ITEM_TYPE_PVPMONEY:
                return "竞技币";
            case ITEM_TYPE.ITEM_TYPE_DOTAPVPMONEY:
                return "热血硬币";
            case ITEM_TYPE.ITEM_TYPE_WOOD:
                return "木材";
            case ITEM_TYPE.ITEM_TYPE_CRYSTAL:
                return "水晶";
            case ITEM_TYPE.ITEM_TYPE_IRON:
                return "铁";
            case ITEM_TYPE.ITEM_TYPE_GRAIN:
                return "粮食";
            case ITEM_TYPE.ITEM_TYPE_VIPEXP:
                return "VIP经验";
            default:
                // Used for every item type not listed above.
                return string.IsNullOrEmpty(_defaultName) ? "未知":_defaultName;
        }
    }

    public override string GetMarkSpriteName()
    {
        return null;
    }

    public override Color GetBgIconColor()
    {
        return Color.white;
    }

    public override string GetIconBgSpriteName()
    {
        return null;
    }

    public override ITEM_TYPE GetItemType()
    {
        return ItemType;
    }

    public override uint GetLevel()
    {
        return 1;
    }

    public override ITEM_FUNC_TYPE GetItemFuncType()
    {
        return ITEM_FUNC_TYPE.ITEM_FUNC_INVALID;
    }
}
