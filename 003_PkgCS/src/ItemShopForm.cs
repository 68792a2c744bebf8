/*
 * Item shop dialog for buying one item in fixed bundle sizes paid in diamonds. A caller passes
 * SetItemType the item id, up to four bundle counts, the needed count and a change callback.
 * SetItemType fills the grid with one ItemData per bundle, shows the item in a slot and prints
 * owned against needed. Choosing a grid cell asks for confirmation, checks diamonds and sends a
 * bag-item buy request; a successful response refreshes the count and runs the callback.
 * ItemShopSlot renders each grid cell with its cost and description and recolours the cost when
 * player attributes change.
 */
using System.Collections.Generic;
using System;
using System.Globalization;
using UnityEngine;
using Assets.Scripts.Common;

/// <summary>
/// 道具商城窗口
/// 用于显示购买指定道具
/// </summary>
public class ItemShopForm : Form
{
    /// <summary>
    ///  当前拥有物品数量
    /// </summary>
    private UILabel _lblItemCnt;
    public UILabel lblItemCnt
    {
        get
        {
            return this._lblItemCnt;
        }
    }
    
    /// <summary>
    /// 道具
    /// </summary>
    private Transform _goItem;
    public Transform goItem
    {
        get
        {
            return this._goItem;
        }
    }
    
    /// <summary>
    /// grid
    /// </summary>
    private UIItemGrid _grid;
    public UIItemGrid grid
    {
        get
        {
            return this._grid;
        }
    }
    
    /// <summary>
    /// ItemShopSlot
    /// </summary>
    private UIButton _slot_ItemShopSlot;
    public UIButton slot_ItemShopSlot
    {
        get
        {
            return this._slot_ItemShopSlot;
        }
    }
    
    /// <summary>
    /// 关闭按钮
    /// </summary>
    private UIButton _btnClose;
    public UIButton btnClose
    {
        get
        {
            return this._btnClose;
        }
    }
    
    
    /// <summary>
    /// 注册Item实体
    /// </summary>
    private void DoRegisterItem()
    {
        this._lblItemCnt = Util.Get<UILabel>(this.gameObject, "Sprite/out_lblItemCnt");
        this._goItem = Util.Get<Transform>(this.gameObject, "Sprite/out_goItem");
        this._grid = Util.Get<UIItemGrid>(this.gameObject, "Sprite/Sprite/out_grid");
        this._slot_ItemShopSlot = Util.Get<UIButton>(this.gameObject, "Sprite/Sprite/out_grid/out_slot_ItemShopSlot");
        UIEventListener.Get(_slot_ItemShopSlot.gameObject).onClick = slot_ItemShopSlotClick;
        this._btnClose = Util.Get<UIButton>(this.gameObject, "Sprite/out_btnClose");
        UIEventListener.Get(_btnClose.gameObject).onClick = btnCloseClick;
    }

    private static ItemShopForm _instance;
    public static ItemShopForm Instance
    {
        get { return _instance; }
        private set { _instance = value; }
    }

    private void Awake()
    {
        // The lookups run first because the lines below use the slot template and the grid.
        DoRegisterItem();
        Instance = this;     
        // The template gets the ItemShopSlot component, so each cell the grid builds from it
        // renders a bundle.
        Util.Add<ItemShopSlot>(this.slot_ItemShopSlot.transform);
        grid.m_template = this.slot_ItemShopSlot.gameObject;
        _equipSlot = SingleObj<ItemMgr>.Inst.GetEquipmentSlot(this.goItem.gameObject, Vector3.zero, 1.0f, true, false, false);
        // Cell selection drives buying, not the template's empty click handler.
        grid._OnSelect = OnItemSelected;
    }

    public override void DoDestroy()
    {
        _instance = null;
        base.DoDestroy();
    }

    private void OnItemSelected(UIItemSlot slot)
    {
        if (slot == null) return;
        SoundManager.Instance().PlayAudioEffect("common_button");
        _selectedItemData = slot.GetItemData<ItemData>();
        if (_selectedItemData == null) return;
        // The prompt shows the bundle's diamond cost, its count and the item name.
        string msg = String.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("是否确定花费{0}钻石购买{1}个{2}"), _selectedItemData.GetItemCost(), _selectedItemData.Count, _selectedItemData.GetName());
        MessageBoxManager.Instance.PopMsgBox("",msg,"取消", null, "确定", (box) =>
        {
            // Diamonds are checked when the player confirms, against the bundle stored in
            // _selectedItemData; a shortfall only plays a sound and shows a tip.
            if (_selectedItemData.IsDiamondEnoughBuyItem())
            {
                SoundManager.Instance().PlayAudioEffect("common_money");
                PkgCS.CSPKG pkg = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_BAGITEM_BUY_REQ);
                PkgCS.CSBagItemBuyReq req = pkg.stBody.stCSBagItemBuyReq;
                req.stItem.bType = (byte)_selectedItemData.GetItemType();
                req.stItem.wResID = _selectedItemData.Id;
                // The request carries the bundle's own count, narrowed to short.
                req.stItem.nCount = (short)_selectedItemData.Count;
                SSNetwork.Instance().SendCSMsgWaitting(ref pkg, OnBuyItemResponse);
            }
            else
            {
                SoundManager.Instance().PlayAudioEffect("common_upgrade_fail");
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("货币不足,无法购买"));
            }
        });
    }

    private void OnBuyItemResponse(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if(msg == null) return;
        PkgCS.CSBagItemBuyRes res = msg.stBody.stCSBagItemBuyRes;
        // Zero means success: the owned count is refreshed, and the caller's callback lets its own
        // view update.
        if (res.iRet == 0)
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("购买成功"));
            RefreshItemCnt();
            if(_changeCallBack != null)
                _changeCallBack();
        }
        else if(res.iRet == (int)ProtoErrorCode.BAG_NO_GOLD || res.iRet == (int)ProtoErrorCode.P2P_TRADE_NOT_ENOUGH_GOLD)//金币不足
        {
            // Both gold-shortage codes share this one message.
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("货币不足,无法购买!"));
        }
        else
        {
            // In debug mode the failure tip includes the server's result code.
            if (Const.DebugMode)
            {
                FloatingTipManager.Instance.PopMsgBox(string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("购买失败!错误码：{0}"),res.iRet));
            }
            else
            {
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("购买失败!"));
            }
        }
    }

    /// <summary>
    /// Bundles shown in the grid; each SetItemType call that gets past its checks clears and
    /// rebuilds this list.
    /// </summary>
    private List<UIItemData> _dataProvider = new List<UIItemData>();

    /// <summary>
    /// 道具装备槽
    /// </summary>
    private UIEquipmentSlot _equipSlot;
    /// <summary>
    /// 选中的道具数据
    /// </summary>
    private ItemData _selectedItemData;
    //道具最少需要个数
    private ushort _needCnt;
    //物品数据
    private ItemData _itemData;
    //更改过数量的回调 用于刷新界面数量等
    private Action _changeCallBack;

    /// <summary>
    /// 设置要购买的道具
    /// </summary>
    /// <param name="itemId">物品id</param>
    /// <param name="cntList">可以购买的数量 最多4种</param>
    /// <param name="needCnt">最少需要的个数</param>
    public void SetItemType(ushort itemId,ushort[] cntList,ushort needCnt,Action changeCallBack)
    {
        // An empty or missing count list, or more than four counts, returns without changing the
        // form; the second case also logs an error.
        if (cntList == null || cntList.Length <= 0) return;
        if (cntList.Length > 4)
        {
            ssLogger.LogError("当前不支持大于4种数量的道具，因为没做滑动，会超出框，想要支持多于4种的情况，自己想办法");
            return;
        }
        // The base item data is looked up on the first call and kept, and looked up again when a
        // later call passes a different itemId.
        if(_itemData == null || _itemData.Id != itemId)
            _itemData = SingleObj<ItemMgr>.Inst.GetBaseItemData(PkgCS.ITEM_TYPE.ITEM_TYPE_ITEM, itemId, 1) as ItemData;
        // Without config data the method returns before the callback and needed count are
        // replaced, leaving the form as it was.
        if (_itemData == null || _itemData.Config == null) return;
        _changeCallBack = changeCallBack;
        _needCnt = needCnt;
        _dataProvider.Clear();
        // Each bundle is a separate ItemData for the same id, with its count taken from cntList.
        // Bundles whose data or config is missing are dropped, so the grid may show fewer cells
        // than the counts passed.
        for (byte i = 0; i < cntList.Length; i++)
        {
            ItemData itemData = SingleObj<ItemMgr>.Inst.GetBaseItemData(PkgCS.ITEM_TYPE.ITEM_TYPE_ITEM, itemId, cntList[i]) as ItemData;
            if (itemData != null && itemData.Config != null)
                _dataProvider.Add(itemData);
        }
        grid.DataProvider = _dataProvider;
        _equipSlot.SetItemData(_itemData);
        _equipSlot.Dirty(true);
        RefreshItemCnt();
    }

    /// <summary>
    /// 刷新道具数量
    /// </summary>
    private void RefreshItemCnt()
    {
        // Relies on _itemData set by a successful SetItemType. An owned count below the needed
        // count is shown in red: 2 owned with 5 needed gives [ff0000]2[-]/5, while 5 owned gives
        // 5/5.
        uint curCnt = _itemData.GetHaveItemNum();
        lblItemCnt.text = string.Format(curCnt < _needCnt ? "[ff0000]{0}[-]/{1}" : "{0}/{1}", curCnt, _needCnt);
    }


    private void slot_ItemShopSlotClick(GameObject button)
    {
        
    }
    
    private void btnCloseClick(GameObject button)
    {
        SoundManager.Instance().PlayAudioEffect("common_back");
        FormManager.Instance().PopForm();
    }
}

/// <summary>
/// 道具商城 道具滑块
/// </summary>
public class ItemShopSlot : UIItemSlot
{
    /// <summary>
    /// 价格
    /// </summary>
    private UILabel _lblCost;
    public UILabel lblCost
    {
        get
        {
            return this._lblCost;
        }
    }
    
    /// <summary>
    /// 描述
    /// </summary>
    private UILabel _lblDesc;
    public UILabel lblDesc
    {
        get
        {
            return this._lblDesc;
        }
    }
    
    /// <summary>
    /// 物品
    /// </summary>
    private Transform _goItem;
    public Transform goItem
    {
        get
        {
            return this._goItem;
        }
    }

    /// <summary>
    /// 注册Item实体
    /// </summary>
    private void DoRegisterItem()
    {
        this._lblCost = Util.Get<UILabel>(this.gameObject, "diamond/out_lblCost");
        this._lblDesc = Util.Get<UILabel>(this.gameObject, "out_lblDesc");
        this._goItem = Util.Get<Transform>(this.gameObject, "out_goItem");
    }

    private void Awake()
    {
        DoRegisterItem();
        // Reuses an equipment slot already under goItem, as found in a cloned cell, and creates
        // one only when none is found.
        if (goItem.childCount > 0)
        {
            _itemSlot = goItem.GetChild(0).GetComponent<UIEquipmentSlot>();
        }
        if (_itemSlot == null)
            _itemSlot = SingleObj<ItemMgr>.Inst.GetEquipmentSlot(this.goItem.gameObject, Vector3.zero, 1.0f, true, false, false);
    }

    public override void DoEnable()
    {
        base.DoEnable();
        // Subscribed while enabled and removed in DoDisable, so disabled cells neither refresh nor
        // stay registered on the player info singleton.
        Singleton<PlayerGameInfo>.Instance().onAttrDataChanged += OnPlayerAttrChanged;
    }

    public override void DoDisable()
    {
        Singleton<PlayerGameInfo>.Instance().onAttrDataChanged -= OnPlayerAttrChanged;
        base.DoDisable();
    }

    private void OnPlayerAttrChanged(PkgCS.CSAttribute type)
    {
        RefreshCostState();
    }

    /// <summary>
    /// 道具装备槽
    /// </summary>
    private UIEquipmentSlot _itemSlot;
    private ItemData _itemData;
    protected override void OnReset()
    {
        base.OnReset();
        // Each reset reads the bundle bound to this cell; with no ItemData, the labels keep their
        // previous text.
        _itemData = GetItemData<ItemData>();
        if(_itemData == null) return;       
        _itemSlot.SetItemData(_itemData);
        _itemSlot.Dirty(true);
        // Invariant culture keeps the number formatting independent of the device locale.
        lblCost.text = _itemData.GetItemCost().ToString(CultureInfo.InvariantCulture);
        // The description is stored as UTF-8 bytes, which are decoded and then localized; missing
        // config gives empty text.
        lblDesc.text = _itemData.Config == null ? "" : ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(StringUtility.UTF8BytesToString(_itemData.Config.szFuncDesc));
        RefreshCostState();
    }

    private void RefreshCostState()
    {
        if (_itemData == null) return;
        // White when diamonds cover this bundle and red otherwise; this reruns on each player
        // attribute change.
        lblCost.color = _itemData.IsDiamondEnoughBuyItem() ? Color.white : Color.red;
    }
}
