/// <summary>Where the equipment info form was opened from; it decides the buttons shown.</summary>
public enum ItemInfoFrom
{
    IIF_Unkonw,
    IIF_Equiped,
    IIF_UnEquip,
    IIF_CanEquip,
    IIF_Compose,
}

/// <summary>How an item of the bag is used, as the use type of the item config.</summary>
public enum ItemUseType
{
    ITEM_USING_TYPE_RESOURCE = 1,
    ITEM_USING_TYPE_MONSTERRESOURCE,
    ITEM_USING_TYPE_EXP,
    ITEM_USING_TYPE_GIFFPACK,
    ITEM_USING_TYPE_HOLE,
    ITEM_USING_TYPE_BIGHORN,
    ITEM_USING_TYPE_WORLDADD,
    ITEM_USING_TYPE_CITYADD,
    ITEM_USING_TYPE_VIPADD,
    ITEM_USING_TYPE_HIDING,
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
