/*
 * Renders one reward entry from a RewardItemData as an icon with a count. GetIsCoin decides
 * whether the item type is a currency. A currency shows a single coin sprite chosen by
 * GetCoinSpriteName, while any other item shows an item icon and a quality frame looked up through
 * ItemMgr. Both switches list the same ten currency types, so every type GetIsCoin treats as a
 * coin has a sprite name; adding a currency to one switch needs the same case in the other.
 */
using PkgCS;
using RESINFO;
using UnityEngine;

public class ResouceIconLabel : UIItemSlot
{
    public UILabel lbl_Cnt = null;

    public UISprite spr_itemIcon = null;
    public UISprite spr_itemBg = null;

    public UISprite spr_coin = null;

    public UISprite spr_itemIconCut = null;

    protected override void OnReset()
    {
        base.OnReset();
        RewardItemData info = GetItemData<RewardItemData>();
        if (null == info)
            return;
        bool bIsCoin = GetIsCoin((ITEM_TYPE)info.item.bType);
        // Visibility is set for the coin case first, and the item branch below may then swap the
        // plain icon for the cut icon.
        spr_itemIcon.gameObject.SetActive(!bIsCoin);
        spr_itemBg.gameObject.SetActive(!bIsCoin);
        spr_coin.gameObject.SetActive(bIsCoin);
        spr_itemIconCut.gameObject.SetActive(!bIsCoin);


        if (bIsCoin)
        {
            spr_coin.spriteName = GetCoinSpriteName((ITEM_TYPE)info.item.bType);
            int w = spr_coin.width;
            // The height keeps the atlas sprite's aspect ratio at the widget's current width. For
            // example, an atlas sprite 40 wide and 20 high shown 60 wide gets round(20 / 40 * 60)
            // = 30.
            int h = Mathf.RoundToInt(spr_coin.GetAtlasSprite().height * 1.0f / spr_coin.GetAtlasSprite().width * w);
            spr_coin.height = h;
        }
        else
        {
            ResItemConfig cfg = SingleObj<ItemMgr>.Inst.GetItemConfig(info.item.dwId);
            if (null != cfg)
            {
                // Rent cards show their icon on the cut sprite and leave its atlas unchanged.
                // Other items set the plain sprite's atlas from the item type before naming the
                // icon.
                if (info.item.bType == (byte)ITEM_TYPE.ITEM_TYPE_RENTCARD)
                {
                    spr_itemIcon.gameObject.SetActive(false);
                    spr_itemIconCut.gameObject.SetActive(true);
                    spr_itemIconCut.spriteName = StringUtility.UTF8BytesToString(cfg.szIcon);
                }
                else
                {
                    spr_itemIcon.atlas = SingleObj<ItemMgr>.Inst.GetItemAtlas((ITEM_TYPE)(int)cfg.dwItemtpye);
                    spr_itemIcon.spriteName = StringUtility.UTF8BytesToString(cfg.szIcon);
					
					spr_itemIcon.gameObject.SetActive(true);
					spr_itemIconCut.gameObject.SetActive(false);
                }

                // The frame sprite depends on both the configured quality colour and the item
                // type.
                spr_itemBg.spriteName = SingleObj<ItemMgr>.Inst.GetFrame((ITEM_QUALITY)(int)cfg.dwColor, (ITEM_TYPE)(int)cfg.dwItemtpye);
            }
        }
        // The count is set even when no config is found; a count of 5 reads x 5.
        lbl_Cnt.text = "x " + info.item.dwNum;
    }

    /// <summary>
    /// 根据货币类型，找到对应资源图片
    /// </summary>
    private string GetCoinSpriteName(ITEM_TYPE type)
    {
        string spriteName = "";
        switch (type)
        {
            case ITEM_TYPE.ITEM_TYPE_GOLDCOIN:
                spriteName = "interface_054";
                break;
            case ITEM_TYPE.ITEM_TYPE_DIAMOND:
                spriteName = "interface_053";
                break;
            case ITEM_TYPE.ITEM_TYPE_EXP:
                spriteName = "interface_016_002";
                break;

            case ITEM_TYPE.ITEM_TYPE_PVPMONEY:
            case ITEM_TYPE.ITEM_TYPE_HEART:
                spriteName = "interface_055";
                break;
            case ITEM_TYPE.ITEM_TYPE_DOTAPVPMONEY:
                spriteName = "interface_275";
                break;
            case ITEM_TYPE.ITEM_TYPE_EXPEDITION_COIN:
                spriteName = "interface_267";
                break;
            case ITEM_TYPE.ITEM_TYPE_WOOD:
                spriteName = "interface_463";
                break;
            case ITEM_TYPE.ITEM_TYPE_IRON:
                spriteName = "interface_465";
                break;
            case ITEM_TYPE.ITEM_TYPE_CRYSTAL:
                spriteName = "interface_464";
                break;
            case ITEM_TYPE.ITEM_TYPE_PUREMODE_KEY:
            case ITEM_TYPE.ITEM_TYPE_ENDLESSMONEY:
            default:
                // PUREMODE_KEY, ENDLESSMONEY and every unlisted type land here, log an error and
                // return an empty name. OnReset never asks for them, because GetIsCoin reports
                // them as non-currency.
                ssLogger.LogError("unkown coin spriteName type =" + type);
                break;
        }
        return spriteName;
    }

    /// <summary>
    /// 是否是货币类资源
    /// </summary>
    private bool GetIsCoin(ITEM_TYPE type)
    {
        bool isCoin = false;
        switch (type)
        {
            case ITEM_TYPE.ITEM_TYPE_DOTAPVPMONEY:
            case ITEM_TYPE.ITEM_TYPE_EXPEDITION_COIN:
            case ITEM_TYPE.ITEM_TYPE_WOOD:
            case ITEM_TYPE.ITEM_TYPE_IRON:
            case ITEM_TYPE.ITEM_TYPE_CRYSTAL:
            case ITEM_TYPE.ITEM_TYPE_PVPMONEY:
            case ITEM_TYPE.ITEM_TYPE_GOLDCOIN:
            case ITEM_TYPE.ITEM_TYPE_DIAMOND:
            case ITEM_TYPE.ITEM_TYPE_EXP:
            case ITEM_TYPE.ITEM_TYPE_HEART:
                isCoin = true;
                break;
            case ITEM_TYPE.ITEM_TYPE_PUREMODE_KEY:
            case ITEM_TYPE.ITEM_TYPE_ENDLESSMONEY:
            default:
                isCoin = false;
                break;
        }
        return isCoin;
    }
}
