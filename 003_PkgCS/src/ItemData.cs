/*
 * Wraps one item for display and for checks on what the player holds. SetId stores the id and
 * loads the item's config record from ItemMgr, and most getters then read that record; those that
 * cope without one fall back to the inherited ItemType and Count. Icon, frame and background
 * getters combine ItemMgr atlas lookups with strings from the record, while coin and resource
 * types get fixed names or coin sprites. Holding checks count stock items through ItemMgr and read
 * currencies and city resources from PlayerGameInfo and PlayerStoreInfo, and diamond costs
 * multiply Count by a per-unit rate.
 */
using UnityEngine;
using Assets.Scripts.Common;

public class ItemData : BaseItemData
{
    /// <summary>
    /// Config record for the current id, set by SetId. GetVipLv and GetFrameSpriteName read it
    /// without a null check, so they expect SetId to have found a record.
    /// </summary>
    public RESINFO.ResItemConfig Config;
    public override void SetId(ushort id)
    {
        // The base call stores the id before the record is looked up; calling SetId again replaces
        // Config.
        base.SetId(id);
        Config = SingleObj<ItemMgr>.Inst.GetItemConfig(id, false);
    }
    public override UIAtlas GetIconAtlas()
    {
        // The atlas depends only on the item type, so every item of one type shares it.
        return SingleObj<ItemMgr>.Inst.GetItemAtlas(GetItemType());
    }
    public override int GetVipLv()
    {
        return (int)(Config.dwSpecification);
    }
    /// <summary>
    /// Coin types take their sprite from ItemMgr by type; other items use the record's icon name,
    /// decoded from UTF-8 bytes.
    /// </summary>
    public override string GetIconSpriteName()
    {
        if (SingleObj<ItemMgr>.Inst.GetItemIsCoin(GetItemType()))
            return SingleObj<ItemMgr>.Inst.GetCoinSpriteName(GetItemType());
        return StringUtility.UTF8BytesToString(Config.szIcon);
    }
    public override bool ShowFrame()
    {
        // Diamonds are the only coin type that gets a frame; every non-coin item gets one.
        return GetItemType() == PkgCS.ITEM_TYPE.ITEM_TYPE_DIAMOND || !SingleObj<ItemMgr>.Inst.GetItemIsCoin(GetItemType());
    }
    public override UIAtlas GetFrameAtlas()
    {
        return SingleObj<ItemMgr>.Inst.GetAtlasByType(EAtlasType.eFight);
    }
    public override string GetFrameSpriteName()
    {
        // Diamonds use one fixed sprite name; other items get a frame chosen from the record's
        // quality and type numbers, cast to their enums.
        if (GetItemType() == PkgCS.ITEM_TYPE.ITEM_TYPE_DIAMOND)
            return "interface_098_03";
        else
            return SingleObj<ItemMgr>.Inst.GetFrame((PkgCS.ITEM_QUALITY)Config.dwColor, (PkgCS.ITEM_TYPE)Config.dwItemtpye);
    }
    public override string GetName()
    {
        // Currency and resource types get fixed display names, and GetItemType falls back to
        // ItemType, so such an entry shows a name even with no record; other types use the
        // record's name, or a fixed placeholder when Config is null.
        switch (GetItemType())
        {
            case PkgCS.ITEM_TYPE.ITEM_TYPE_GOLDCOIN:
                return "金币";
            case PkgCS.ITEM_TYPE.ITEM_TYPE_DIAMOND:
                return "钻石";
            case PkgCS.ITEM_TYPE.ITEM_TYPE_EXP:
                return "经验";
            case PkgCS.ITEM_TYPE.ITEM_TYPE_HEART:
                return "体力";
            case PkgCS.ITEM_TYPE.ITEM_TYPE_EXPEDITION_COIN:
                return "神秘古币";
            case PkgCS.ITEM_TYPE.ITEM_TYPE_PVPMONEY:
                return "竞技币";
            case PkgCS.ITEM_TYPE.ITEM_TYPE_DOTAPVPMONEY:
                return "热血硬币";
            case PkgCS.ITEM_TYPE.ITEM_TYPE_WOOD:
                return "木材";
            case PkgCS.ITEM_TYPE.ITEM_TYPE_CRYSTAL:
                return "水晶";
            case PkgCS.ITEM_TYPE.ITEM_TYPE_IRON:
                return "铁";
            case PkgCS.ITEM_TYPE.ITEM_TYPE_GRAIN:
                return "粮食";
            case PkgCS.ITEM_TYPE.ITEM_TYPE_VIPEXP:
                return "VIP经验";
        }
        return Config != null ? StringUtility.UTF8BytesToString(Config.szName) : "未知";
    }
    public override string GetMarkSpriteName()
    {
        return Config != null ? StringUtility.UTF8BytesToString(Config.szTypeIconName) : "";
    }
    public override Color GetBgIconColor()
    {
        // The background is tinted by quality only when a record exists and its bIsBgSetColor flag
        // equals 1; any other flag value or an unlisted quality yields white. For example, flag 1
        // with ITEM_QUALITY_RED gives Color.red.
        if (Config == null)
            return Color.white;
        if (Config.bIsBgSetColor != 1)
            return Color.white;
        switch ((PkgCS.ITEM_QUALITY)Config.dwColor)
        {
            case PkgCS.ITEM_QUALITY.ITEM_QUALITY_GREEN:
                return Const.COLOR_QUALITY_GREEN;
            case PkgCS.ITEM_QUALITY.ITEM_QUALITY_BLUE:
                return Const.COLOR_QUIALITY_BLUE;
            case PkgCS.ITEM_QUALITY.ITEM_QUALITY_VIOLET:
                return Const.COLOR_QUALITY_PERPLE;
            case PkgCS.ITEM_QUALITY.ITEM_QUALITY_ORANGE:
                return Const.COLOR_QUIALITY_ORANGE;
            case PkgCS.ITEM_QUALITY.ITEM_QUALITY_RED:
                return Color.red;
        }

        return Color.white;
    }
    public override string GetIconBgSpriteName()
    {
       return Config != null ? StringUtility.UTF8BytesToString(Config.szBgIconName) : "";
    }
    public override PkgCS.ITEM_TYPE GetItemType()
    {
        // With a record, the type comes from its dwItemtpye field; without one, from the inherited
        // ItemType.
        return (PkgCS.ITEM_TYPE)(Config == null ? (uint)ItemType : Config.dwItemtpye);
    }
    public override uint GetLevel()
    {
        // Items without a record report level 1.
        return (uint)(Config == null ? 1 : Config.bLevel);
    }
    public override PkgCS.ITEM_FUNC_TYPE GetItemFuncType()
    {
        // Without a record, 0 is cast to the enum.
        return (PkgCS.ITEM_FUNC_TYPE)(Config != null ? Config.dwEffectTpye : 0);
    }
    public bool IsResEnough()
    {
        // True when the player holds at least Count. With a record, stock is counted by item id in
        // ItemMgr; otherwise the matching player value is read, so Count 500 against Money 300
        // gives false.
        if (Config != null)
            return Count <= SingleObj<ItemMgr>.Inst.GetItemCount(Config.dwItemid);

        switch (ItemType)
        {
            case PkgCS.ITEM_TYPE.ITEM_TYPE_GOLDCOIN:
                return Count <= Singleton<PlayerGameInfo>.Instance().Money.Value;
            case PkgCS.ITEM_TYPE.ITEM_TYPE_DIAMOND:
                return Count <= Singleton<PlayerGameInfo>.Instance().Diamond.Value;
            case PkgCS.ITEM_TYPE.ITEM_TYPE_EXP:
                return Count <= Singleton<PlayerGameInfo>.Instance().Exp.Value;
            case PkgCS.ITEM_TYPE.ITEM_TYPE_HEART:
                return Count <= Singleton<PlayerGameInfo>.Instance().Heart.HeartNumber;
            case PkgCS.ITEM_TYPE.ITEM_TYPE_EXPEDITION_COIN:
                return Count <= Singleton<PlayerGameInfo>.Instance().ExpeditionCoin;
            case PkgCS.ITEM_TYPE.ITEM_TYPE_PVPMONEY:
                return Count <= PlayerStoreInfo.GetStoreCurrencyData(PkgCS.ATTRDATATYPE.ATTR_PVP_MONEY);
            case PkgCS.ITEM_TYPE.ITEM_TYPE_DOTAPVPMONEY:
                return Count <= PlayerStoreInfo.GetStoreCurrencyData(PkgCS.ATTRDATATYPE.ATTR_DOTAPVP_MONEY);
            case PkgCS.ITEM_TYPE.ITEM_TYPE_WOOD:
                return Count <= Singleton<PlayerGameInfo>.Instance().Wood;
            case PkgCS.ITEM_TYPE.ITEM_TYPE_CRYSTAL:
                return Count <= Singleton<PlayerGameInfo>.Instance().Crystal;
            case PkgCS.ITEM_TYPE.ITEM_TYPE_IRON:
                return Count <= Singleton<PlayerGameInfo>.Instance().Iron;
            case PkgCS.ITEM_TYPE.ITEM_TYPE_GRAIN:
                return Count <= Singleton<PlayerGameInfo>.Instance().Food;
        }

        // Types not listed here, such as VIP experience, always count as enough.
        return true;
    }
    public uint GetHaveItemNum()
    {
        // Uses the same sources as IsResEnough but returns the amount held; unlisted types give 0.
        if (Config != null)
            return SingleObj<ItemMgr>.Inst.GetItemCount(Config.dwItemid);

        switch (ItemType)
        {
            case PkgCS.ITEM_TYPE.ITEM_TYPE_GOLDCOIN:
                return Singleton<PlayerGameInfo>.Instance().Money.Value;
            case PkgCS.ITEM_TYPE.ITEM_TYPE_DIAMOND:
                return Singleton<PlayerGameInfo>.Instance().Diamond.Value;
            case PkgCS.ITEM_TYPE.ITEM_TYPE_EXP:
                return Singleton<PlayerGameInfo>.Instance().Exp.Value;
            case PkgCS.ITEM_TYPE.ITEM_TYPE_HEART:
                return (uint)Singleton<PlayerGameInfo>.Instance().Heart.HeartNumber;
            case PkgCS.ITEM_TYPE.ITEM_TYPE_EXPEDITION_COIN:
                return Singleton<PlayerGameInfo>.Instance().ExpeditionCoin;
            case PkgCS.ITEM_TYPE.ITEM_TYPE_PVPMONEY:
                return (uint)PlayerStoreInfo.GetStoreCurrencyData(PkgCS.ATTRDATATYPE.ATTR_PVP_MONEY);
            case PkgCS.ITEM_TYPE.ITEM_TYPE_DOTAPVPMONEY:
                return (uint)(PlayerStoreInfo.GetStoreCurrencyData(PkgCS.ATTRDATATYPE.ATTR_DOTAPVP_MONEY));
            case PkgCS.ITEM_TYPE.ITEM_TYPE_WOOD:
                return Singleton<PlayerGameInfo>.Instance().Wood;
            case PkgCS.ITEM_TYPE.ITEM_TYPE_CRYSTAL:
                return Singleton<PlayerGameInfo>.Instance().Crystal;
            case PkgCS.ITEM_TYPE.ITEM_TYPE_IRON:
                return Singleton<PlayerGameInfo>.Instance().Iron;
            case PkgCS.ITEM_TYPE.ITEM_TYPE_GRAIN:
                return Singleton<PlayerGameInfo>.Instance().Food;
        }

        return 0;
    }
    public float GetItemCost()
    {
        // The cost is a float, e.g. a rate of 2.5 for 4 items costs 10 diamonds.
        return GetToDiamondRate() * Count;
    }
    public bool IsDiamondEnoughBuyItem()
    {
        // Comparing whole diamonds with a float cost rounds any fraction up: a cost of 10.5 needs
        // 11 diamonds.
        return Singleton<PlayerGameInfo>.Instance().Diamond.Value >= GetItemCost();
    }
    public float GetToDiamondRate()
    {
        // With a record, its buy price is the rate, even for resource types; without one, the four
        // city resources use the ratios in CityMgr's city config.
        if (Config != null)
            return Config.dwBuyPrice;

        switch (ItemType)
        {
            case PkgCS.ITEM_TYPE.ITEM_TYPE_WOOD:
                return SingleObj<CityMgr>.Inst.CityConfig.fRatioWood;
            case PkgCS.ITEM_TYPE.ITEM_TYPE_CRYSTAL:
                return SingleObj<CityMgr>.Inst.CityConfig.fRatioCrystal;
            case PkgCS.ITEM_TYPE.ITEM_TYPE_IRON:
                return SingleObj<CityMgr>.Inst.CityConfig.fRatioIron;
            case PkgCS.ITEM_TYPE.ITEM_TYPE_GRAIN:
                return SingleObj<CityMgr>.Inst.CityConfig.fRatioFood;
        }

        // Any other type without a record costs one diamond per unit.
        return 1f;
    }
}
