using UnityEngine;

/// <summary>
/// One icon entry of a reward, cost or bag list: an id, a type and a count; the subclasses
/// supply the look (icon, frame, name) from their own configs.
/// </summary>
public abstract class BaseItemData : UIItemData
{
    public ushort Id;
    public PkgCS.ITEM_TYPE ItemType;
    public uint Count;
    /// <summary>Shown before the count in reward lists (e.g. "x ").</summary>
    public string Symbol = "";

    public virtual void SetId(ushort id)
    {
        Id = id;
    }

    public void SetItemItemType(PkgCS.ITEM_TYPE itemType)
    {
        ItemType = itemType;
    }

    public string GetCountInfo()
    {
        return Count.ToString();
    }

    public abstract PkgCS.ITEM_TYPE GetItemType();
    public abstract PkgCS.ITEM_FUNC_TYPE GetItemFuncType();
    public abstract uint GetLevel();
    public abstract int GetVipLv();
    public abstract string GetName();
    public abstract UIAtlas GetIconAtlas();
    public abstract string GetIconSpriteName();
    public abstract string GetIconBgSpriteName();
    public abstract Color GetBgIconColor();
    public abstract bool ShowFrame();
    public abstract UIAtlas GetFrameAtlas();
    public abstract string GetFrameSpriteName();
    public abstract string GetMarkSpriteName();
}
