/*
 * Holds one reward item's type, id and count, and draws it in a slot. The atlas comes from the
 * item type, and the sprite from the coin sprite name or the item config's icon. The size comes
 * from GetIconSize, and the label shows the count as "X n".
 */
using PkgCS;
using UnityEngine;

public class ManorRewardItemIcon : UIItemData
{
    // Constructors.
    public ManorRewardItemIcon() { }

    // Public Fields.
    public ITEM_TYPE ItemType;
    public uint ItemId;
    public uint ItemCount;
}

public class ManorRewardIconItemSlot : UIItemSlot
{
    // Protected Methods.
    protected override void OnReset()
    {
        base.OnReset();

        _data = GetItemData<ManorRewardItemIcon>();
        // With no bound ManorRewardItemIcon, the slot keeps whatever it showed before.
        if (_data != null)
        {
            sprIcon.atlas = SingleObj<ItemMgr>.Inst.GetItemAtlas(_data.ItemType);
            if (SingleObj<ItemMgr>.Inst.GetItemIsCoin(_data.ItemType))
            {
                sprIcon.spriteName = SingleObj<ItemMgr>.Inst.GetCoinSpriteName(_data.ItemType);
            }
            else
            {
                // Non-coin items take the icon name stored as UTF-8 bytes in their item config.
                sprIcon.spriteName = StringUtility.UTF8BytesToString(SingleObj<ItemMgr>.Inst.GetItemConfig(_data.ItemId, true).szIcon);
            }

            // The sizes are whole numbers, so rounding up keeps them; a diamond gets 37 by 32.
            sprIcon.width = Mathf.CeilToInt(GetIconSize(_data.ItemType).x);
            sprIcon.height = Mathf.CeilToInt(GetIconSize(_data.ItemType).y);
            lblItemCount.text = "X " + _data.ItemCount;
        }
    }

    private Vector2 GetIconSize(ITEM_TYPE itemType)
    {
        // Every type starts at 33 by 33. Only coin types can change it, and the three empty cases
        // below keep the default.
        Vector2 ret = new Vector2(33, 33);
        if (SingleObj<ItemMgr>.Inst.GetItemIsCoin(itemType))
        {
            switch (itemType)
            {
                case ITEM_TYPE.ITEM_TYPE_DIAMOND:
                    ret = new Vector2(37, 32);
                    break;
                case ITEM_TYPE.ITEM_TYPE_GOLDCOIN:
                    ret = new Vector2(35, 34);
                    break;
                case ITEM_TYPE.ITEM_TYPE_PVPMONEY:
                    ret = new Vector2(30, 32);
                    break;
                case ITEM_TYPE.ITEM_TYPE_HEART:
                    ret = new Vector2(30, 32);
                    break;
                case ITEM_TYPE.ITEM_TYPE_DOTAPVPMONEY:
                    ret = new Vector2(33, 36);
                    break;
                case ITEM_TYPE.ITEM_TYPE_EXPEDITION_COIN:
                    ret = new Vector2(33, 36);
                    break;
                case ITEM_TYPE.ITEM_TYPE_WOOD:
                    ret = new Vector2(29, 29);
                    break;
                case ITEM_TYPE.ITEM_TYPE_IRON:
                    ret = new Vector2(28, 27);
                    break;
                case ITEM_TYPE.ITEM_TYPE_CRYSTAL:
                    ret = new Vector2(26, 35);
                    break;
                case ITEM_TYPE.ITEM_TYPE_GRAIN:
                    ret = new Vector2(28, 35);
                    break;
                case ITEM_TYPE.ITEM_TYPE_PUREMODE_KEY:
                    break;
                case ITEM_TYPE.ITEM_TYPE_ENDLESSMONEY:
                    break;
                case ITEM_TYPE.ITEM_TYPE_BROKENEQUIPMENT:
                    break;
            }
        }
        return ret;
    }

    // Bind Fields.
    public UISprite sprIcon;
    public UILabel lblItemCount;

    /// <summary>
    /// Last data bound by OnReset.
    /// </summary>
    private ManorRewardItemIcon _data;
}
