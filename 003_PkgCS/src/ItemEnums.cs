/// <summary>Where the equipment info form was opened from; it decides the buttons shown.</summary>
public enum ItemInfoFrom
{
    IIF_Unkonw,
    IIF_Equiped,
    IIF_UnEquip,
    IIF_CanEquip,
    IIF_Compose,
}

/// <summary>How an item of the bag is used: the item config's effect type (dwEffectTpye), whose values are
/// PkgCS.ITEM_FUNC_TYPE's (ItemBagForm offers Use above 100). The five that go to CountBox are the resources that
/// its ChangeType names (wood, iron, crystal, gold, grain); GIFFPACK feeds exp to towers (ItemUseForm), WORLDADD
/// speeds up a mine, CITYADD is the troop resource buff, VIPADD the VIP trial, HIDING the war protection.</summary>
public enum ItemUseType
{
    ITEM_USING_TYPE_RESOURCE = 102,
    ITEM_USING_TYPE_MONSTERRESOURCE = 103,
    ITEM_USING_TYPE_EXP = 104,
    ITEM_USING_TYPE_GIFFPACK = 101,
    ITEM_USING_TYPE_HOLE = 106,
    ITEM_USING_TYPE_BIGHORN = 107,
    ITEM_USING_TYPE_WORLDADD = 105,
    ITEM_USING_TYPE_CITYADD = 111,
    ITEM_USING_TYPE_VIPADD = 108,
    ITEM_USING_TYPE_HIDING = 112,
}

/// <summary>The item atlases; ItemMgr indexes its five atlases by this value.</summary>
public enum EAtlasType
{
    eFight,
    eEquipment,
    eEquipmentCut,
    eHead,
    eHeadCut,
}
