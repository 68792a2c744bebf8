/*
 * Shows the player's resources as tabs; for the selected resource it lists the items that give it
 * and shows the total owned next to the stored amount. OnOpen calls Refresh and registers it for
 * the "OnUpdateAttr" and "OnUpdateBagItem" messages. Refresh rebuilds the tabs and reselects the
 * tab at the static _selectIndex, which runs OnSelectTabBtn to fill the item grid and both info
 * rows. OnClose unregisters both handlers and turns EnableResPopMsg back off. Each item row is a
 * StorehouseUseElem: clicking it either asks for a count and sends a bag-item use request, or
 * checks the coin balance, confirms and sends a recharge request.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Assets.Scripts.Common;
using PkgCS;


public class StorehouseForm : Form
{
    public UIItemGrid _itemGrid_TabBtn;
    public GameObject _btnTmp;
    public UIItemGrid _itemGrid_view;
    public GameObject _view_elem_Tmp;
    public GameObject _totalInfo;
	public GameObject _storeInfo;
	public GameObject _btnBack;

    /// <summary>
    /// Static, so the chosen tab survives closing and reopening the form and is shared by every
    /// instance.
    /// </summary>
    static int _selectIndex = 0;
    /// <summary>
    /// Reset to false on each open and set to true by StorehouseUseElem once a purchase is
    /// confirmed.
    /// </summary>
    public static bool IsOpenBuyMsgBox = false;

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_STOREHOUSEFORM;
    }
    
	void Awake()
	{
        _btnTmp.AddComponent<UIItemSlot>();
        _itemGrid_TabBtn.m_template = _btnTmp;

        // Item-grid rows are StorehouseUseElem, which fills itself in OnReset.
        _view_elem_Tmp.AddComponent<StorehouseUseElem>();
        _itemGrid_view.m_template = _view_elem_Tmp;
        UIEventListener.Get(_btnBack).onClick = OnBtnBack;
	}

    void OnBtnOpenDetail(GameObject go)
    {
        FormManager.Instance().PushForm("StorehouseDetailForm", true);
    }
    void OnBtnBack(GameObject go)
    {
        Form.SafeClose(this);
    }
    protected override void OnOpen()
    {
        base.OnOpen();

        FormManager.Instance().PushShortcut(gameObject, OnBtnBack, false, false);

        // Refresh runs once now and again whenever either message is raised. OnClose must
        // unregister the same names with the same delegate.
        Refresh();
        SingleObj<GameMsgMrg>.Inst.RegMsg("OnUpdateAttr", Refresh);
        SingleObj<GameMsgMrg>.Inst.RegMsg("OnUpdateBagItem", Refresh);
        IsOpenBuyMsgBox = false;

        // EnableResPopMsg stays true only while the form is open; OnClose sets it back to false.
        PlayerGameInfo.EnableResPopMsg = true;
    }

    protected override void OnClose()
    {
        base.OnClose();
        SingleObj<GameMsgMrg>.Inst.UnRegMsg("OnUpdateAttr", Refresh);
        SingleObj<GameMsgMrg>.Inst.UnRegMsg("OnUpdateBagItem", Refresh);

        PlayerGameInfo.EnableResPopMsg = false;
    }

    protected override void Update()
    {
        base.Update();
        if (FormManager.Instance().ShouldResponseEscapeKey(GetFormType()))
        {
            OnBtnBack(null);
        }
    }
    void Refresh(object obj = null)
    {
        RefreshTabBtn();
        // The handler is assigned before SelectItemSlot, so reselecting the stored index runs
        // OnSelectTabBtn and refills the panels.
        _itemGrid_TabBtn._OnSelect = OnSelectTabBtn;
        _itemGrid_TabBtn.SelectItemSlot(_selectIndex);
    }
    void OnSelectTabBtn(UIItemSlot selected)
	{
        // With no slot passed, the panels and _selectIndex are left unchanged.
        if (selected == null) return;
        // The toggle is set by hand so the tab looks selected even when the selection comes from
        // code rather than a click.
        selected.GetComponent<UIToggle>().value = true;
        ZhiYuanData data = selected.GetItemData<ZhiYuanData>();
        RefreshViewUseElem(data._type);
        RefreshStoreInfo(data);
        // Stored after the panels refresh; the next Refresh reselects this index.
        _selectIndex = selected.nIndex;
        ssLogger.Log(string.Format("select btn:type={0}", data._type.ToString()));
	}
    void RefreshTabBtn()
    {
        UIItemGrid grid = _itemGrid_TabBtn;
        StorehouseMgr mgr = SingleObj<FunctionMgrFactory>.Inst.GetMgr<StorehouseMgr>();
        // The tab grid is rebuilt from the manager's data on every Refresh.
        grid.DataProvider = mgr.GetZhiYuanData();
        List<UIItemSlot> slots = grid.getComponentsInChildren();
        foreach (var slot in slots)
        {
            if (!slot.gameObject.activeSelf) continue;

            slot.Dirty(true);
            ZhiYuanData data = slot.GetItemData<ZhiYuanData>();

            slot.transform.FindChild("Label").GetComponent<UILabel>().text = GlobalFunction.GetResStringByType(data._type);
        }
    }

    void RefreshViewUseElem(ITEM_FUNC_TYPE type)
    {
        StorehouseMgr mgr = SingleObj<FunctionMgrFactory>.Inst.GetMgr<StorehouseMgr>();
        UIItemGrid grid = _itemGrid_view;
        grid.DataProvider = mgr.GetZhiYuanItem(type);        
    }

    void RefreshStoreInfo(ZhiYuanData data)
    {
        StorehouseMgr mgr = SingleObj<FunctionMgrFactory>.Inst.GetMgr<StorehouseMgr>();
        int totalCount = GlobalFunction.GetResValue(GlobalFunction.ResFuncTypeToItemType(data._type));
        
        int count = mgr.GetStoreRes(GlobalFunction.ResFuncTypeToItemType(data._type));
        // The stored amount is clamped to the total owned. With 800 owned and 1000 stored it shows
        // 800; with 800 owned and 300 stored it shows 300. Both rows use the same resource icon.
        count = Mathf.Min(totalCount, count);
        UIAtlas atlas = null;
        UISprite sprite;
        string spriteName = "";
        GameObject row = _totalInfo;
        row.transform.FindChild("num").GetComponent<UILabel>().text = StringUtility.GetCoinString((uint)totalCount);
        GlobalFunction.GetResIconByItemFuncType(data._type, out atlas, out spriteName);
        sprite = row.transform.FindChild("icon").GetComponent<UISprite>();
        sprite.atlas = atlas;
        sprite.spriteName = spriteName;

        row = _storeInfo;
        row.transform.FindChild("num").GetComponent<UILabel>().text = StringUtility.GetCoinString((uint)count);
        sprite = row.transform.FindChild("icon").GetComponent<UISprite>();
        sprite.atlas = atlas;
        sprite.spriteName = spriteName;
    }
    /// <summary>
    /// Finds the first tab whose function type matches the converted resource type and sends it
    /// "OnClick", so the normal selection path runs. With no match, nothing changes.
    /// </summary>
    public void SelectResTab(ITEM_TYPE resType)
    {
        List<UIItemSlot> slots = _itemGrid_TabBtn.getComponentsInChildren();
        foreach (var slot in slots)
        {
            ZhiYuanData data = slot.GetItemData<ZhiYuanData>();

            if (data._type == GlobalFunction.ResItemTypeToFuncType(resType))
            {
                slot.SendMessage("OnClick", slot);
                break;
            }
        }
    }
}

public class StorehouseUseElem : UIItemSlot
{
    /// <summary>
    /// Each time the grid resets this slot, InitElem redraws the row from its bound ZhiYuanItem.
    /// </summary>
    protected override void OnReset()
    {
        base.OnReset();
        InitElem();
    }

    void InitElem()
    {
        ZhiYuanItem item = GetItemData<ZhiYuanItem>();
        // A slot with no ZhiYuanItem bound is left as it is.
        if (item == null) return;
        StorehouseMgr mgr = SingleObj<FunctionMgrFactory>.Inst.GetMgr<StorehouseMgr>();

        UISprite icon = transform.FindChild("icon").GetComponent<UISprite>();
        UISprite iconBack = icon.transform.FindChild("bak").GetComponent<UISprite>();
        ITEM_TYPE type = item._resType;
        icon.atlas = item._atlas;
        icon.spriteName = item._iconName;

        transform.FindChild("name").GetComponent<UILabel>().text = item._name;
        transform.FindChild("num").GetComponent<UILabel>().text = (item._count).ToString();

        transform.FindChild("resname").GetComponent<UILabel>().text = item._resName;

        bool isUsedItem = item._isUsedItem;//使用(true)还是购买(false) 
        Transform btnUse = transform.FindChild("btn_0");
        Transform btnBuy = transform.FindChild("btn_1");
        // The click handler goes on the whole row, not on a button. btn_0 is shown for use and
        // btn_1 for buy, and only the buy branch fills in the coin icon and price.
        if (isUsedItem)
        {
            UIEventListener.Get(gameObject).onClick = OnUseItem;
            NGUITools.SetActive(btnUse.gameObject, true);
            NGUITools.SetActive(btnBuy.gameObject, false);
        }
        else
        {
            UIEventListener.Get(gameObject).onClick = OnBuyItem;
            NGUITools.SetActive(btnUse.gameObject, false);
            NGUITools.SetActive(btnBuy.gameObject, true);

            UISprite buySprite = btnBuy.FindChild("icon").GetComponent<UISprite>();

            UIAtlas atlas;
            string spriteName = "";
            GlobalFunction.GetCoinIconByItemType(item._coinType, out atlas, out spriteName);
            buySprite.atlas = atlas;
            buySprite.spriteName = spriteName;
            btnBuy.FindChild("num").GetComponent<UILabel>().text = item._coinNum.ToString();
        }
        // The icon background colour is applied in both branches.
        iconBack.color = item._backColor;
    }
    void OnUseItem(GameObject go)
    {
        ZhiYuanItem item = GetItemData<ZhiYuanItem>();

        // The count box is given the item's name, its count, its coin type and _getNum; the count
        // the player picks is passed to UseItem.
        CountBox.PopBox(string.Format("领主大人，你要使用{0}吗?", item._name), "使用", 1, item._count, 1, UseItem, (int)item._coinType, item._getNum  );

    }
    void OnBuyItem(GameObject go)
    {
        ZhiYuanItem item = GetItemData<ZhiYuanItem>();

        // The player's balance in the item's coin type is compared with the price. If it is short,
        // a floating tip names the coin; otherwise a confirm box opens, whose confirm button calls
        // OnMsgBoxBuy.
        UInt32 count = (UInt32)GlobalFunction.GetResValue(item._coinType);
        if (count < item._coinNum)
            FloatingTipManager.Instance.PopMsgBox(string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("对不起，{0}不足"), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(GlobalFunction.GetConsumStringByCoinType(item._coinType))), null);
        else
         MessageBoxManager.Instance.PopMsgBox("",string.Format("你确定要花费{0}{1}购买{2}吗?", item._coinNum,  ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(GlobalFunction.GetConsumStringByCoinType(item._coinType)), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(item._name) ),  ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消"), null, ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), OnMsgBoxBuy);

    }

    void OnMsgBoxBuy(MessageBox msgBox)
    {
        // The recharge request is sent first, then the static flag on StorehouseForm is set.
        BuyItem();
        StorehouseForm.IsOpenBuyMsgBox = true;
    }
    void UseItem(int count)
    {
        ZhiYuanItem item = GetItemData<ZhiYuanItem>();

        // Builds a bag-item use request for a single item: iCnt is 1 because only astItem[0] is
        // filled. The chosen count is cast to short.
        CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_BAGITEM_USE_REQ);

        CSBagItemUseReq req = msg.stBody.stCSBagItemUseReq;

        BagItem i = new BagItem();

        i.bType = 12;
        i.wResID = (ushort)item._index;
        i.nCount = (short)count;
        
      
        req.iCnt = 1;
        req.astItem[0] = i;

        Assets.Scripts.Common.MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref msg, delegate(CSMsgResult result, CSPKG rspMsg)
        {
        }, false);

        ssLogger.Log(String.Format("{0}::OnUseItem->name={1}, id={2}", GetType(), item._name, item._index));
    }
    void BuyItem()
    {
        ZhiYuanItem item = GetItemData<ZhiYuanItem>();

        CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_RECHARGE_REQ);

        CSRechargeReq req = msg.stBody.stCSRechargeReq;

        // The item's _index serves as the resource ID here, as it does for wResID in the use
        // request.
        req.dwResID = (UInt32)item._index;

        Assets.Scripts.Common.MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref msg, BuyResNetRes, false);

        ssLogger.Log(String.Format("{0}::OnUseItem->name={1}, id={2}", GetType(), item._name, item._index));
    }

    void BuyResNetRes(CSMsgResult result, CSPKG msg)
    {
       
    }

  

}
