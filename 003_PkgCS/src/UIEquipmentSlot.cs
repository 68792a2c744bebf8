/*
 * An item-slot widget. In Awake it finds its child widgets by "out_" paths, and it draws a
 * BaseItemData: icon, frame, mark, background, count, name and VIP level. SetInfo turns a type and
 * ID, or an ItemCell, into item data through ItemMgr and marks the slot dirty. OnReset reads the
 * stored data and draws it through ShowInfo. If EnableTip is set, or ShowTip is set to true,
 * holding the slot down shows an item tip.
 */
using UnityEngine;
using Assets.Scripts.Common;

/// <summary>
/// 显示物品整体 新版
/// </summary>
public class UIEquipmentSlot : UIItemSlot
{
    #region CACHE DATA

    /// <summary>
    /// These fields are filled by DoRegisterItem in Awake and stay null before then.
    /// </summary>
    private UILabel _viplv;
    private UILabel _lblName;
    private UISprite _sprHurtBlack;
    private UILabel _sprHurtBlack_lblHurt;

    private UILabel _lblNum;
    private UISprite _sprScroll;
    private UISprite _sprMark;
    private UISprite _sprSelect;
    private UISprite _sprFrame;
    private UISprite _sprIcon;

    #region PROPERTY UI

    public UILabel viplv
    {
        get { return _viplv; }
    }

    public UILabel lblName
    {
        get { return _lblName; }
    }

    public UISprite sprHurtBlack
    {
        get { return _sprHurtBlack; }
    }

    public UILabel sprHurtBlack_lblHurt
    {
        get { return _sprHurtBlack_lblHurt; }
    }

    public UILabel lblNum
    {
        get { return _lblNum; }
    }

    public UISprite sprScroll
    {
        get { return _sprScroll; }
    }

    public UISprite sprMark
    {
        get { return _sprMark; }
    }

    public UISprite sprSelect
    {
        get { return _sprSelect; }
    }

    public UISprite sprFrame
    {
        get { return _sprFrame; }
    }

    public UISprite sprIcon
    {
        get { return _sprIcon; }
    }

    #endregion

    //显示名字
    public bool ShowName = false;

    public bool EnableTip;

    /// <summary>
    /// Each path is relative to this slot. Awake and ShowInfo use the results without null checks,
    /// so every child must exist.
    /// </summary>
    private void DoRegisterItem()
    {
        _viplv = Util.Get<UILabel>(gameObject, "out_viplv");
        _lblName = Util.Get<UILabel>(gameObject, "out_lblName");
        _sprHurtBlack = Util.Get<UISprite>(gameObject, "out_sprHurtBlack");
        _sprHurtBlack_lblHurt = Util.Get<UILabel>(gameObject, "out_sprHurtBlack/out_lblHurt");
        _lblNum = Util.Get<UILabel>(gameObject, "out_lblNum");
        _sprScroll = Util.Get<UISprite>(gameObject, "out_sprScroll");
        _sprMark = Util.Get<UISprite>(gameObject, "out_sprMark");
        _sprSelect = Util.Get<UISprite>(gameObject, "out_sprSelect");
        _sprFrame = Util.Get<UISprite>(gameObject, "out_sprFrame");
        _sprIcon = Util.Get<UISprite>(gameObject, "out_sprIcon");
    }

    /// <summary>
    /// Setting it to false does not remove the press handler. OnPressSlot checks ShowTip on press,
    /// so no tip opens, but a release still calls DisableItemTip.
    /// </summary>
    public bool ShowTip
    {
        get { return EnableTip; }
    set
    {
        EnableTip = value;
        if(EnableTip)
            UIEventListener.Get(gameObject).onPress = OnPressSlot;
    }
    }
    #endregion

    #region METHOD
    private void Awake()
    {
        DoRegisterItem();
        // Stores sprSelect in the inherited mSelectSprite and starts it fully transparent. The
        // hurt overlay starts hidden.
        mSelectSprite = sprSelect;
        sprSelect.alpha = 0;
        sprHurtBlack.gameObject.SetActive(false);
        if (EnableTip)
            UIEventListener.Get(gameObject).onPress = OnPressSlot;
    }

    void OnPressSlot(GameObject btn, bool pressd)
    {
        if (pressd)
        {
            if(!ShowTip)
                return;
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip02");
            // A tip appears only when the slot's data is an ItemData with a Config.
            ItemData itemInfo = GetItemData<ItemData>();
            if (itemInfo != null && null != itemInfo.Config)
            {
                ItemTipMgr.ShowItemTip(itemInfo.Config, gameObject);
            }
        }
        else
        {
            ItemTipMgr.DisableItemTip();
        }
    }
    #region INHERITED METHOD
    protected override void OnReset()
    {
        base.OnReset();
        // With no data, OnReset returns early and the widgets keep what they showed before.
        BaseItemData itemdata = GetItemData<BaseItemData>();
        if (itemdata == null)
            return;
        ShowInfo(itemdata);
    }
    #endregion

    public void SetInfo(PkgCS.ITEM_TYPE type, uint id, uint count = 1)
    {
        // The ID is cut down to ushort. For example, 70000 becomes 4464.
        var itemData = SingleObj<ItemMgr>.Inst.GetBaseItemData(type, (ushort)id, count);
        SetItemData(itemData);

        Dirty(true);
    }


    public void SetInfo(ItemCell cell)
    {
        var itemData = SingleObj<ItemMgr>.Inst.GetBaseItemData(cell.ItemType, cell.Index, cell.Count);
        SetItemData(itemData);
        Dirty(true);
    }

    public void ShowInfo(BaseItemData itemData)
    {
        sprIcon.atlas = itemData.GetIconAtlas();
        sprIcon.spriteName = itemData.GetIconSpriteName();
        // Keeps the atlas sprite's aspect ratio at the widget's current width. For example, a
        // 64x128 sprite in an 80-wide icon gets height 160.
        if (sprIcon.GetAtlasSprite() != null)
        {
            int width = sprIcon.width;
            int height = Mathf.RoundToInt(sprIcon.GetAtlasSprite().height * 1f / sprIcon.GetAtlasSprite().width * width);
            sprIcon.height = height;
        }

        if (itemData.ShowFrame())
        {
            sprFrame.gameObject.SetActive(true);
            sprFrame.spriteName = itemData.GetFrameSpriteName();
        }
        else
        {
            sprFrame.gameObject.SetActive(false);
        }

        string markName = itemData.GetMarkSpriteName();
        // A null or empty mark name hides the mark sprite.
        if (string.IsNullOrEmpty(markName))
        {
            sprMark.gameObject.SetActive(false);
        }
        else
        {
            sprMark.gameObject.SetActive(true);
            sprMark.spriteName = markName;
            if (sprMark.GetAtlasSprite() != null)
            {
                int width = sprMark.width;
                int height = Mathf.RoundToInt(sprMark.GetAtlasSprite().height * 1f / sprMark.GetAtlasSprite().width * width);
                sprMark.height = height;
            }
        }
        string bgName = itemData.GetIconBgSpriteName();
        if (string.IsNullOrEmpty(bgName))
        {
            sprScroll.gameObject.SetActive(false);
        }
        else
        {
            sprScroll.gameObject.SetActive(true);
            // The background uses the same atlas as the icon, tinted by the item's background
            // colour.
            sprScroll.atlas = itemData.GetIconAtlas();
            sprScroll.spriteName = bgName;

            sprScroll.color = itemData.GetBgIconColor();
        }
        lblNum.text = itemData.GetCountInfo();
        // ShowInfo always hides the hurt overlay.
        sprHurtBlack.gameObject.SetActive(false);
        if (ShowName)
        {
            lblName.gameObject.SetActive(true);
            // The item name is used as a key into MultiLangDataManager, and the result is shown.
            lblName.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(itemData.GetName());
        }
        else
        {
            lblName.gameObject.SetActive(false);
        }
        // The VIP-level label is shown only for items of function type ITEM_FUNC_SPEVIP.
        if (itemData.GetItemFuncType() == PkgCS.ITEM_FUNC_TYPE.ITEM_FUNC_SPEVIP)
        {
            viplv.text = itemData.GetVipLv().ToString();
            viplv.gameObject.SetActive(true);
        }
        else
        {
            viplv.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Unlike ShowInfo, this checks lblNum for null. The next ShowInfo replaces the text with the
    /// item's own count.
    /// </summary>
    public void SetItemNum(string sNum)
    {
        if (lblNum != null)
            lblNum.text = sNum;
    }
    #endregion
}
