namespace ResTableEditor
{
    /// <summary>Kinds of award of the table configs (bType of an award item), as ITEM_TYPE.</summary>
    public enum AWARDTYPE
    {
        AWARD_TYPE_TOWER_HERO = PkgCS.ITEM_TYPE.ITEM_TYPE_CARD_TOWER,
    }
}
