/*
 * Runs the guild mall window, which has two tabs over one item grid. The goods tab lists items the
 * guild holds (GroupNum not 0) for members to buy. The stock tab lists every catalogue item
 * (GroupNum 0) so the guild can restock it with its total exploit. ShowBuyPanel and ShowStockPanel
 * store the chosen entry in currentCommodity, and the slider and plus/minus handlers read it, so
 * one of them must run first. The quantities _buyCount and _stockCount are kept at 1 or more. The
 * limit on them comes from personal exploit and the guild's holding when buying, and from total
 * exploit when stocking.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Common;
using Assets.Scripts.UI;
using PkgCS;
using UnityEngine;

/// <summary>
/// 帮派商城界面
/// </summary>
public class GangMallForm : Form
{
    public GameObject btn_close;
    public GameObject btn_previous;
    public GameObject btn_next;

    /// <summary>
    /// Both exploit labels are rewritten from GangInfo by every refresh path and by both result
    /// callbacks.
    /// </summary>
    public UILabel lbl_gangExploit;
    public UILabel lbl_myGangExploit;
    /// <summary>
    /// Its DataProvider is given _listCommodity by both RefreshGoods and RefreshStocks, so the grid
    /// shows whichever tab was filled last.
    /// </summary>
    public UIItemGrid grid_goods;

    /// <summary>
    /// 购买面板
    /// </summary>
    public GameObject panel_buy;

    /// <summary>
    /// Widgets of the buy panel, filled by ShowBuyPanel and updated by the buy slider and the
    /// plus/minus handlers.
    /// </summary>
    public UISprite spr_buyItemIcon;
    public UISprite spr_buyItemQuality;
    public UILabel lbl_buyItemName;
    public UILabel lbl_buyItemDesc;
    public UILabel lbl_buyCount;
    public UILabel lbl_ownForBuyCount;
    public GameObject btn_minusBuyCount;
    public GameObject btn_plusBuyCount;
    public UISprite spr_buyItemScrollBg;
    public UISprite spr_buyItemPieceMark;
    public UISlider sl_buyCount;
    public UILabel lbl_buyCost;
    public GameObject btn_buy;
    public GameObject btn_closeBuy;

    /// <summary>
    /// Widgets of the stock panel, the stock-side copy of the buy panel, filled by ShowStockPanel.
    /// </summary>
    public GameObject panel_stock;
    public UISprite spr_stockItemIcon;
    public UISprite spr_stockItemQuality;
    public UILabel lbl_stockItemName;
    public UILabel lbl_stockItemDesc;
    public UILabel lbl_stockCount;
    public UILabel lbl_ownForBuyCount2;
    public UISprite spr_stockItemScrollBg;
    public UISprite spr_stockItemPieceMark;
    public GameObject btn_minusStockCount;
    public GameObject btn_plusStockCount;
    public UISlider sl_stockCount;
    public UILabel lbl_stockCost;
    public GameObject btn_stock;
    public GameObject btn_closeStock;

    public GameObject btn_showGoods;//上输财物
    public GameObject btn_showStocks;//上输物资
    public GameObject sl_goodsList;
    public GameObject panel_showGoods;
    public GameObject lbl_notice;
    /// <summary>
    /// Chosen quantities for the two panels. OnOpen and ResetStockAndBuyCount set them to 1, and
    /// every handler sets them back to 1 if they reach 0.
    /// </summary>
    private uint _buyCount = 0;
    private uint _stockCount = 0;
    /// <summary>
    /// A single list is shared by both tabs: it is cleared and refilled in place, and the grid is
    /// pointed at the same object each time.
    /// </summary>
    List<UIItemData> _listCommodity = new List<UIItemData>();
    private GangMallCommodityInfo currentCommodity;//可上输的物品信息
    
    
    /// <summary>
    /// Binds every button and slider to its handler once, and publishes the form through Instance
    /// until OnDestroy clears it.
    /// </summary>
    private void Awake()
    {
        Instance = this;
        UIEventListener.Get(btn_close.gameObject).onClick = OnClickClose;
        UIEventListener.Get(btn_minusBuyCount.gameObject).onClick = OnClickMinusBuyCount;
        UIEventListener.Get(btn_plusBuyCount.gameObject).onClick = OnClickPlusBuyCount;
        UIEventListener.Get(btn_buy.gameObject).onClick = OnClickBuy;
        UIEventListener.Get(btn_closeBuy.gameObject).onClick = OnClickCloseBuy;

        UIEventListener.Get(btn_minusStockCount.gameObject).onClick = OnClickMinusStockCount;
        UIEventListener.Get(btn_plusStockCount.gameObject).onClick = OnClickPlusStockCount;
        UIEventListener.Get(btn_stock.gameObject).onClick = OnClickStock;
        UIEventListener.Get(btn_closeStock.gameObject).onClick = OnClickCloseStock;

        // Press and drag on each slider both recompute the quantity from the slider position, so
        // the labels follow the thumb.
        UIEventListener.Get(sl_buyCount.gameObject).onPress = OnPressBuySlider;
        UIEventListener.Get(sl_buyCount.gameObject).onDrag = OnDragBuySlider;

        UIEventListener.Get(sl_stockCount.gameObject).onPress = OnPressStockSlider;
        UIEventListener.Get(sl_stockCount.gameObject).onDrag = OnDragStockSlider;

        UIEventListener.Get(btn_showGoods.gameObject).onClick = OnClickShowGoods;
        UIEventListener.Get(btn_showStocks.gameObject).onClick = OnClickShowStocks;

        // The grid clones nothing new for its template: it uses the first child already placed
        // under it.
        grid_goods.m_template = grid_goods.transform.GetChild(0).gameObject;
    }

    #region Singleton
    /// <summary>
    /// Static access to the live form. It is null before Awake and after OnDestroy, so callers must
    /// check it.
    /// </summary>
    public static GangMallForm Instance { get; private set; }

    private void OnDestroy()
    {
        Instance = null;
    }
    #endregion Singleton
    #region 生命周期

    /// <summary>
    /// 帮派商城界面打开时
    /// </summary>
    protected override void OnOpen()
    {
        // Quantities restart at 1 on each opening, before any panel can read them.
        _stockCount = 1;
        _buyCount = 1;
        // These subscriptions are paired with the removals in OnClose. Without that pairing, each
        // reopening would add another handler.
        GangInfo.BuyGangMallCommodityDelegate += OnBuyGangMallCommodityDelegate;
        GangInfo.StockGangMallCommodityDelegate += OnStockGangMallCommodityDelegate;
        // Selects the goods tab toggle so the visible tab matches the list RefreshGoods is about
        // to load.
        btn_showGoods.GetComponent<UIToggle>().value = true;
        RefreshGoods();
    }

    /// <summary>
    /// 帮派商城界面关闭时
    /// </summary>
    protected override void OnClose()
    {
        GangInfo.BuyGangMallCommodityDelegate -= OnBuyGangMallCommodityDelegate;
        GangInfo.StockGangMallCommodityDelegate -= OnStockGangMallCommodityDelegate;
    }

   

    /// <summary>
    /// Runs after GangInfo reports a purchase. Holdings may have changed, so the goods list is
    /// rebuilt along with the labels.
    /// </summary>
    public void OnBuyGangMallCommodityDelegate()
    {
        lbl_gangExploit.text = GangInfo.GangTotalExploit.ToString();
        lbl_myGangExploit.text = GangInfo.GangPersonalExploit.ToString();
        RefreshGoods();
    }

    /// <summary>
    /// Runs after a restock result. Only the exploit labels are refreshed here; the grid keeps its
    /// current list.
    /// </summary>
    public void OnStockGangMallCommodityDelegate()
    {
        lbl_gangExploit.text = GangInfo.GangTotalExploit.ToString();
        lbl_myGangExploit.text = GangInfo.GangPersonalExploit.ToString();
    }

    /// <summary>
    /// 刷新商品列表
    /// </summary>
    public void RefreshGoods()
    {
        lbl_gangExploit.text = GangInfo.GangTotalExploit.ToString();
        lbl_myGangExploit.text = GangInfo.GangPersonalExploit.ToString();
        // Keeps only entries the guild actually holds. For example, entries with GroupNum 3 and 0
        // leave just the first one.
        _listCommodity.Clear();
        foreach (
            var item in GangInfo.GangMallCommodityInfoList.Where(item => item.GroupNum != 0))
        {
            _listCommodity.Add(item);
        }

        grid_goods.DataProvider = _listCommodity;
        // The notice label appears only when the filtered goods list is empty.
        NGUITools.SetActive(lbl_notice.gameObject, _listCommodity.Count == 0);
    }

    public void RefreshStocks()
    {
        lbl_gangExploit.text = GangInfo.GangTotalExploit.ToString();
        lbl_myGangExploit.text = GangInfo.GangPersonalExploit.ToString();
        // In stock mode the notice stays hidden even if the catalogue yields no entries.
        NGUITools.SetActive(lbl_notice.gameObject, false);
        _listCommodity.Clear();
        foreach (var item in ResDataSingleton<GangDataManager>.Instance().GetGangCommodityConfigs())
        {
            // Catalogue entries carry only the item id. GroupNum 0 puts the slot in restock mode,
            // so a tap opens the stock panel.
            var mallCommodity = new GangMallCommodityInfo { ItemId = item.Id, GroupNum = 0 };
            _listCommodity.Add(mallCommodity);
        }

        grid_goods.DataProvider = _listCommodity;
    }
    
    protected override void Update()
    {
        base.Update();
        // The Escape key closes the form only when FormManager says this form type should answer
        // it; the button argument is null here.
        if (MonoSingleton<FormManager>.Instance().ShouldResponseEscapeKey(GetFormType()))
        {
            OnClickClose(null);
        }
    }

    /// <summary>
    /// 点击关闭按钮
    /// </summary>
    /// <param name="button"></param>
    void OnClickClose(GameObject button)
    {
        // Closes by form type through Form.SafeClose rather than by hiding this object directly.
        Form.SafeClose(FormType.FORM_TYPE_GANGMALL);
    }

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_GANGMALL;
    }
    #endregion
    /// <summary>
    /// currentCommodity is the entry last passed to ShowBuyPanel or ShowStockPanel. It stays set
    /// after a panel is closed.
    /// </summary>
    public GangMallCommodityInfo GetCurrentCommodity()
    {
        return currentCommodity;
    }

    public void SetCurrentCommodity(GangMallCommodityInfo info)
    {
        currentCommodity = info;
    }
    /// <summary>
    /// 打开购买面板
    /// </summary>
    /// <param name="info"></param>
    public void ShowBuyPanel(GangMallCommodityInfo info)
    {
        // Stores the entry before anything else, because the slider lines at the end of this
        // method read currentCommodity, not info.
        SetCurrentCommodity(info);
        NGUITools.SetActive(panel_buy, true);
        // Both decorations are hidden first and the switch turns on only what the item type needs.
        // A hero card gets the scroll background; a hero chip gets the background plus mark
        // interface_175; a star gets mark interface_176; an equipment chip gets mark
        // interface_175; any other type gets neither.
        NGUITools.SetActive(spr_buyItemScrollBg.gameObject,false);
        NGUITools.SetActive(spr_buyItemPieceMark.gameObject, false);
        switch (SingleObj<ItemMgr>.Inst.GetItemConfig(info.ItemId).dwItemtpye)
        {
            case (int)(ITEM_TYPE.ITEM_TYPE_CARD_HERO):
                 NGUITools.SetActive(spr_buyItemScrollBg.gameObject, true);
                spr_buyItemScrollBg.atlas = SingleObj<ItemMgr>.Inst.GetAtlasByType(EAtlasType.eEquipment);
                spr_buyItemScrollBg.spriteName = "equipment_icon_04";
                break;
            case (int)(ITEM_TYPE.ITEM_TYPE_CHIP_HERO)://英雄碎片
                 NGUITools.SetActive(spr_buyItemScrollBg.gameObject, true);
                spr_buyItemScrollBg.atlas = SingleObj<ItemMgr>.Inst.GetAtlasByType(EAtlasType.eEquipment);
                spr_buyItemScrollBg.spriteName = "equipment_icon_04";
                NGUITools.SetActive(spr_buyItemPieceMark.gameObject, true);
                spr_buyItemPieceMark.spriteName = "interface_175";
                break;
            case (int)(ITEM_TYPE.ITEM_TYPE_STAR):
                 NGUITools.SetActive(spr_buyItemPieceMark.gameObject, true);
                spr_buyItemPieceMark.spriteName = "interface_176";
                break;
            case (int)(ITEM_TYPE.ITEM_TYPE_CHIP_EQUIPMENT):
                 NGUITools.SetActive(spr_buyItemPieceMark.gameObject, true);
                spr_buyItemPieceMark.spriteName = "interface_175";
                break;
        }
        // Total cost is unit cost times quantity. For example, a cost of 20 and a quantity of 3
        // show 60.
        lbl_buyCost.text = (ResDataSingleton<GangDataManager>.Instance().GetGangCommodityConfig(info.ItemId).Cost*_buyCount).ToString();
        // Shows the guild's current holding of this item, taken from the entry's GroupNum.
        lbl_ownForBuyCount.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("联盟拥有:") + info.GroupNum;
        lbl_buyCount.text = _buyCount.ToString();
        // Wraps the localized name in an NGUI colour tag, [hex] … [-], using the colour for the
        // item's quality.
        lbl_buyItemName.text = "[" + SingleObj<ItemMgr>.Inst.GetColorHex((ITEM_QUALITY)SingleObj<ItemMgr>.Inst.GetItemConfig(info.ItemId).dwColor) + "]" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(StringUtility.UTF8BytesToString(SingleObj<ItemMgr>.Inst.GetItemConfig(info.ItemId).szName)) +
                                "[-]";
        spr_buyItemIcon.atlas = SingleObj<ItemMgr>.Inst.GetItemAtlas((ITEM_TYPE)SingleObj<ItemMgr>.Inst.GetItemConfig(info.ItemId).dwItemtpye);
        spr_buyItemIcon.spriteName = StringUtility.UTF8BytesToString(SingleObj<ItemMgr>.Inst.GetItemConfig(info.ItemId).szIcon);
        spr_buyItemQuality.spriteName = SingleObj<ItemMgr>.Inst.GetFrame((ITEM_QUALITY)SingleObj<ItemMgr>.Inst.GetItemConfig(info.ItemId).dwColor, (ITEM_TYPE)SingleObj<ItemMgr>.Inst.GetItemConfig(info.ItemId).dwItemtpye);
        lbl_buyItemDesc.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(StringUtility.UTF8BytesToString(SingleObj<ItemMgr>.Inst.GetItemConfig(info.ItemId).szInfoDesc));
        var itemCost = ResDataSingleton<GangDataManager>.Instance().GetGangCommodityConfig(currentCommodity.ItemId).Cost;
        // The slider position is quantity divided by the buy limit, where the limit is
        // min(GroupNum, floor(personal exploit / cost)). For example, GroupNum 10, personal
        // exploit 95 and cost 20 give floor(4.75) = 4, so a quantity of 2 puts the slider at 0.5.
        sl_buyCount.value = (float)_buyCount/Mathf.Min(currentCommodity.GroupNum,Mathf.FloorToInt(GangInfo.GangPersonalExploit/(float)itemCost));
        // The slider's collider is turned off when the limit is 1 or less, so the slider cannot be
        // dragged when at most one unit can be bought.
        sl_buyCount.GetComponent<BoxCollider>().enabled = Mathf.Min(currentCommodity.GroupNum, Mathf.FloorToInt(GangInfo.GangPersonalExploit / (float)itemCost)) > 1;
    }

    /// <summary>
    /// 打开上输面板
    /// </summary>
    /// <param name="info"></param>
    public void ShowStockPanel(GangMallCommodityInfo info)
    {
        // Same order as ShowBuyPanel: store the entry first, then set the decorations by item type
        // with the same rules.
        SetCurrentCommodity(info);
        NGUITools.SetActive(panel_stock, true);
        NGUITools.SetActive(spr_stockItemScrollBg.gameObject, false);
        NGUITools.SetActive(spr_stockItemPieceMark.gameObject, false);
        switch (SingleObj<ItemMgr>.Inst.GetItemConfig(info.ItemId).dwItemtpye)
        {
            case (int)(ITEM_TYPE.ITEM_TYPE_CARD_HERO):
                NGUITools.SetActive(spr_stockItemScrollBg.gameObject, true);
                spr_stockItemScrollBg.atlas = SingleObj<ItemMgr>.Inst.GetAtlasByType(EAtlasType.eEquipment);
                spr_stockItemScrollBg.spriteName = "equipment_icon_04";
                break;
            case (int)(ITEM_TYPE.ITEM_TYPE_CHIP_HERO)://英雄碎片
                NGUITools.SetActive(spr_stockItemScrollBg.gameObject, true);
                spr_stockItemScrollBg.atlas = SingleObj<ItemMgr>.Inst.GetAtlasByType(EAtlasType.eEquipment);
                spr_stockItemScrollBg.spriteName = "equipment_icon_04";
                NGUITools.SetActive(spr_stockItemPieceMark.gameObject, true);
                spr_stockItemPieceMark.spriteName = "interface_175";
                break;
            case (int)(ITEM_TYPE.ITEM_TYPE_STAR):
                NGUITools.SetActive(spr_stockItemPieceMark.gameObject, true);
                spr_stockItemPieceMark.spriteName = "interface_176";
                break;
            case (int)(ITEM_TYPE.ITEM_TYPE_CHIP_EQUIPMENT):
                NGUITools.SetActive(spr_stockItemPieceMark.gameObject, true);
                spr_stockItemPieceMark.spriteName = "interface_175";
                break;
        }
        // The unit cost is read once here for the slider limit below. The cost label repeats the
        // lookup through info.
        uint itemCost = ResDataSingleton<GangDataManager>.Instance().GetGangCommodityConfig(currentCommodity.ItemId).Cost;
        lbl_stockCost.text = (ResDataSingleton<GangDataManager>.Instance().GetGangCommodityConfig(info.ItemId).Cost * _stockCount).ToString();
        lbl_stockCount.text = _stockCount.ToString();
        // Catalogue entries carry GroupNum 0, so the guild's holding is read from the shop list.
        var held = GangInfo.GangMallCommodityInfoList.FirstOrDefault(c => c.ItemId == info.ItemId);
        // An item the guild does not hold yet has no entry in the shop list and is shown as owning
        // 0.
        lbl_ownForBuyCount2.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("联盟拥有:") + (held != null ? held.GroupNum : 0);
        lbl_stockItemName.text = "[" + SingleObj<ItemMgr>.Inst.GetColorHex((ITEM_QUALITY)SingleObj<ItemMgr>.Inst.GetItemConfig(info.ItemId).dwColor) + "]" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(StringUtility.UTF8BytesToString(SingleObj<ItemMgr>.Inst.GetItemConfig(info.ItemId).szName)) +
                                "[-]";
        spr_stockItemIcon.atlas = SingleObj<ItemMgr>.Inst.GetItemAtlas((ITEM_TYPE)SingleObj<ItemMgr>.Inst.GetItemConfig(info.ItemId).dwItemtpye);
        spr_stockItemIcon.spriteName = StringUtility.UTF8BytesToString(SingleObj<ItemMgr>.Inst.GetItemConfig(info.ItemId).szIcon);
        spr_stockItemQuality.spriteName = SingleObj<ItemMgr>.Inst.GetFrame((ITEM_QUALITY)SingleObj<ItemMgr>.Inst.GetItemConfig(info.ItemId).dwColor, (ITEM_TYPE)SingleObj<ItemMgr>.Inst.GetItemConfig(info.ItemId).dwItemtpye);
        lbl_stockItemDesc.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(StringUtility.UTF8BytesToString(SingleObj<ItemMgr>.Inst.GetItemConfig(info.ItemId).szInfoDesc));
        // The stock limit is floor(total exploit / cost), with no cap from holdings. For example,
        // a total of 250 and a cost of 20 give 12, so a quantity of 3 puts the slider at 0.25.
        sl_stockCount.value = (float)_stockCount / Mathf.FloorToInt(GangInfo.GangTotalExploit / (float)itemCost);
        sl_stockCount.GetComponent<BoxCollider>().enabled = Mathf.FloorToInt(GangInfo.GangTotalExploit / (float)itemCost) > 1;

    }

    /// <summary>
    /// Puts both quantities back to their starting value of 1, the same as OnOpen does.
    /// </summary>
    public void ResetStockAndBuyCount()
    {
        _buyCount = 1;
        _stockCount = 1;
    }
    #region ButtonEvent
    /// <summary>
    /// 购买滑块长按
    /// </summary>
    /// <param name="slider">Slider.</param>
    /// <param name="bPress">If set to <c>true</c> b press.</param>
    void OnPressBuySlider(GameObject slider, bool bPress)
    {
        // The bPress flag is ignored, so both pressing and releasing recompute the quantity.
        var itemCost = ResDataSingleton<GangDataManager>.Instance().GetGangCommodityConfig(currentCommodity.ItemId).Cost;
        // Quantity is ceil(slider value × buy limit). For example, a value of 0.3 with a limit of
        // 4 gives ceil(1.2) = 2.
        _buyCount = (uint)Mathf.CeilToInt(sl_buyCount.value * Mathf.Min(currentCommodity.GroupNum, Mathf.FloorToInt(GangInfo.GangPersonalExploit / (float)itemCost)));
        // A value of 0 would give a quantity of 0. The quantity is raised to 1 and the thumb moved
        // to 1/limit so the slider matches it.
        if (_buyCount == 0)
        {
            _buyCount = 1;
            sl_buyCount.value = (float)_buyCount / Mathf.Min(currentCommodity.GroupNum, Mathf.FloorToInt(GangInfo.GangPersonalExploit / (float)itemCost));
        }
        lbl_buyCost.text = (ResDataSingleton<GangDataManager>.Instance().GetGangCommodityConfig(currentCommodity.ItemId).Cost * _buyCount).ToString();
        lbl_buyCount.text = _buyCount.ToString();
    }
    void OnDragBuySlider(GameObject slider, Vector2 vec)
    {
        var itemCost = ResDataSingleton<GangDataManager>.Instance().GetGangCommodityConfig(currentCommodity.ItemId).Cost;
        // Same calculation as the press handler, so the labels update continuously while dragging.
        _buyCount = (uint)Mathf.CeilToInt(sl_buyCount.value * Mathf.Min(currentCommodity.GroupNum, Mathf.FloorToInt(GangInfo.GangPersonalExploit / (float)itemCost)));
        if (_buyCount == 0)
        {
            _buyCount = 1;
            sl_buyCount.value = (float)_buyCount / Mathf.Min(currentCommodity.GroupNum, Mathf.FloorToInt(GangInfo.GangPersonalExploit / (float)itemCost));
        }
        lbl_buyCost.text = (ResDataSingleton<GangDataManager>.Instance().GetGangCommodityConfig(currentCommodity.ItemId).Cost * _buyCount).ToString();
        lbl_buyCount.text = _buyCount.ToString();
    }

    void OnClickMinusBuyCount(GameObject button)
    {
        // Lowers the quantity without going below 1, then calls ShowBuyPanel to redraw the labels
        // and the slider position.
        _buyCount = _buyCount > 1 ? _buyCount-1 : 1;
        ShowBuyPanel(currentCommodity);
    }

    void OnClickPlusBuyCount(GameObject button)
    {
        var itemCost = ResDataSingleton<GangDataManager>.Instance().GetGangCommodityConfig(currentCommodity.ItemId).Cost;
        // Raises the quantity by one unless it already equals the buy limit. For example, a
        // quantity of 4 with a limit of 4 stays at 4.
        _buyCount = _buyCount >= Mathf.Min(currentCommodity.GroupNum, Mathf.FloorToInt(GangInfo.GangPersonalExploit / (float)itemCost)) ? _buyCount : _buyCount + 1;
        ShowBuyPanel(currentCommodity);
    }

    void OnClickBuy(GameObject button)
    {
        // Does nothing if no entry has been chosen or the quantity is 0.
        if (currentCommodity == null || _buyCount == 0) return;
        // The panel hides right after the request is sent. The labels and list change only when
        // GangInfo raises BuyGangMallCommodityDelegate.
        GangInfo.RequestBuyGangCommodity(currentCommodity.ItemId, _buyCount);
        NGUITools.SetActive(panel_buy, false);
    }
    /// <summary>
    /// 上输滑块长按
    /// </summary>
    /// <param name="slider">Slider.</param>
    /// <param name="bPress">If set to <c>true</c> b press.</param>
    void OnPressStockSlider(GameObject slider, bool bPress)
    {
        var itemCost = ResDataSingleton<GangDataManager>.Instance().GetGangCommodityConfig(currentCommodity.ItemId).Cost;
        // Quantity is ceil(slider value × stock limit), where the limit is floor(total exploit /
        // cost).
        _stockCount = (uint)Mathf.CeilToInt(sl_stockCount.value * Mathf.FloorToInt(GangInfo.GangTotalExploit / (float)itemCost));
        // As with buying, a slider at 0 gives a quantity of 0. The quantity is forced up to 1 and
        // the thumb moved to match.
        if (_stockCount == 0)
        {
            _stockCount = 1;
            sl_stockCount.value = (float)_stockCount / Mathf.FloorToInt(GangInfo.GangTotalExploit / (float)itemCost);
        }
        lbl_stockCount.text = _stockCount.ToString();
        lbl_stockCost.text = (itemCost * _stockCount).ToString();
    }
    void OnDragStockSlider(GameObject slider, Vector2 vec)
    {
        var itemCost = ResDataSingleton<GangDataManager>.Instance().GetGangCommodityConfig(currentCommodity.ItemId).Cost;
        // Same calculation as the stock press handler, applied on every drag step.
        _stockCount = (uint)Mathf.CeilToInt(sl_stockCount.value * Mathf.FloorToInt(GangInfo.GangTotalExploit / (float)itemCost));
        if (_stockCount == 0)
        {
            _stockCount = 1;
            sl_stockCount.value = (float)_stockCount / Mathf.FloorToInt(GangInfo.GangTotalExploit / (float)itemCost);
        }
        lbl_stockCount.text = _stockCount.ToString();
        lbl_stockCost.text = (itemCost * _stockCount).ToString();
    }

    void OnClickMinusStockCount(GameObject button)
    {
        // Lowers the stock quantity with a minimum of 1, then redraws through ShowStockPanel.
        _stockCount = _stockCount > 1 ? _stockCount - 1 : 1;
        ShowStockPanel(currentCommodity);
    }

    void OnClickPlusStockCount(GameObject button)
    {
        var itemCost = ResDataSingleton<GangDataManager>.Instance().GetGangCommodityConfig(currentCommodity.ItemId).Cost;
        // Raises the quantity by one only while it is below floor(total exploit / cost). For
        // example, a total of 250 and a cost of 20 allow up to 12.
        _stockCount = _stockCount < Mathf.FloorToInt(GangInfo.GangTotalExploit / (float)itemCost) ? _stockCount + 1 : _stockCount;
        ShowStockPanel(currentCommodity);
    }
    void OnClickStock(GameObject button)
    {
        // Same guard as OnClickBuy. The request sends the item id and quantity, and the result
        // arrives through StockGangMallCommodityDelegate.
        if (currentCommodity == null || _stockCount == 0) return;
        GangInfo.RequestStockGangCommodity(currentCommodity.ItemId, _stockCount);
        NGUITools.SetActive(panel_stock, false);
    }

    /// <summary>
    /// Only hides the panel. The quantity and currentCommodity stay as they were, so reopening the
    /// panel shows the old quantity.
    /// </summary>
    void OnClickCloseBuy(GameObject button)
    {
        NGUITools.SetActive(panel_buy, false);
    }

    /// <summary>
    /// Only hides the stock panel. _stockCount and currentCommodity are kept.
    /// </summary>
    void OnClickCloseStock(GameObject button)
    {
        NGUITools.SetActive(panel_stock, false);
    }

    /// <summary>
    /// Switching to the goods tab rebuilds the list from the guild's current shop data.
    /// </summary>
    void OnClickShowGoods(GameObject button)
    {
        RefreshGoods();
    }

    /// <summary>
    /// Switching to the stock tab rebuilds the list from the commodity configs rather than from
    /// GangInfo.
    /// </summary>
    void OnClickShowStocks(GameObject button)
    {
        RefreshStocks();
    }
    #endregion

}
