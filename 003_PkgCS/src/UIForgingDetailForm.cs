/*
 * Shows the furnace building's forging levels in a grid, highlights the player's current level,
 * and shows the current speed bonus with a button whose role depends on the building state. Awake
 * prepares the slot template and fills the list once from the manager's level-one configs. OnOpen
 * refreshes everything and registers UpdateUI for "UpdateForgingData", and OnClose unregisters it,
 * so the two calls must stay paired. Cancelling a forge first computes a refund, shows it in a
 * confirmation box, and sends the request only when OK is pressed.
 */
using Assets.Scripts.Framework;
using Assets.Scripts.Common;
using Assets.Scripts.GameSystem;
using Assets.Scripts.UI;
using System;
using System.Collections.Generic;
using UnityEngine;


public class UIForgingDetailForm : Form
{
    public GameObject _listElmTmp;
    public UIItemGrid _listGrid;
    public GameObject _btnGoBack;
    public UILabel _lblName;
    public UILabel _lblTitle;
    public UILabel _lblInfo;
    public UILabel _lblDetail;
    public UILabel _lbl_curLevel;
    public UILabel _lbl_curInfoName;
    public UILabel _lbl_curInfoNum;
    public GameObject _btnLevelUp;
    public GameObject gMsg;   //obj to show message box
    public ForgingMgr _mgr;

    void Awake()
    {
        // The slot component and its select sprite are put on the template before the grid takes
        // it, so slots built from it carry the UIItemSlot that UpdateList and UpdateListSelect
        // query; clicks are off, so rows only display and mark selection.
        UIItemSlot e = _listElmTmp.AddComponent<UIItemSlot>();
        e.mSelectSprite = _listElmTmp.transform.FindChild("Sprite").GetComponent<UIWidget>();
        e.ClickEnable = false;
        _listGrid.m_template = _listElmTmp;
        // This first binding only holds until UpdateInfo rebinds the button for the current
        // building state.
        UIEventListener.Get(_btnLevelUp).onClick = OnCilckBtnLevelUp;
        _mgr = SingleObj<FunctionMgrFactory>.Inst.GetMgr<ForgingMgr>();
        // The list is filled only here, not on each open; later refreshes only move the selection.
        UpdateList(_mgr.LevelOneCfg);
        UIEventListener.Get(_btnGoBack).onClick = OnClickGoBack;

    }
    protected override void OnOpen()
    {
        base.OnOpen();

        UpdateUI();
        SingleObj<GameMsgMrg>.Inst.RegMsg("UpdateForgingData", UpdateUI);
    }
    protected override void OnClose()
    {
        base.OnClose();
        SingleObj<GameMsgMrg>.Inst.UnRegMsg("UpdateForgingData", UpdateUI);
    }
    void UpdateUI(object obj = null)
    {
        BuildInfo Info = SingleObj<CityMgr>.Inst.GetBuildInfo(PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_FURNACE);
        UpdateBuildInfo(Info);
        RESINFO.ForgingCfg cfg = null;
        // Only the first entry enumerated is used; if the dictionary is empty cfg stays null and
        // UpdateInfo leaves its labels as they were.
        Dictionary<int,RESINFO.ForgingCfg> cfgs  = _mgr.GetForgingCfgByLevel(_mgr.Level);
        foreach (KeyValuePair<int, RESINFO.ForgingCfg> kv in cfgs)
        {
            cfg = kv.Value;
            break;
        }
        UpdateInfo(cfg);
        UpdateListSelect(_mgr.Level);
    }
    void UpdateBuildInfo(BuildInfo buildInfo)
    {
        _lblName.text = buildInfo.Name;
        _lblTitle.text = string.Format("Lv{0}", buildInfo.Level);
        // When no building config is found, the info label keeps its previous text.
        RESINFO.BuildConfig cfg = SingleObj<CityMgr>.Inst.GetBuildConfig(buildInfo.ID);
        if (cfg != null)
        {
            _lblInfo.text = StringUtility.UTF8BytesToString(cfg.szUnLockDesc);
        }
        _lblDetail.text = string.Format("{0} 细节", buildInfo.Name);

    }
    void UpdateList(List<RESINFO.ForgingCfg> cfgs)
    {
        StorehouseMgr mgr = SingleObj<FunctionMgrFactory>.Inst.GetMgr<StorehouseMgr>();
        List<UIItemData> itemDatas = new List<UIItemData>();
        foreach (RESINFO.ForgingCfg cfg in cfgs)
        {
            UIForgingData data = new UIForgingData();
            data._fgCfg = cfg;
            itemDatas.Add(data); 
        }
        _listGrid.DataProvider = itemDatas;

        //更新细节
        List< UIItemSlot> _slots =  _listGrid.getComponentsInChildren();
        foreach(UIItemSlot _slot in _slots)
        {
            // Each slot is marked dirty before its data is read and its level and bonus labels are
            // written by child name "1" and "2".
            _slot.Dirty(true);
            UIForgingData data = _slot.GetItemData<UIForgingData>();
            _slot.transform.FindChild("1").GetComponent<UILabel>().text = data._fgCfg.iLevel.ToString();
            // The bonus is stored in ten-thousandths: 1500 becomes 0.15 and is shown as "15.0%" by
            // the P1 format.
            float rate = data._fgCfg.iForgingTimeAdd / 10000.0f;
            _slot.transform.FindChild("2").GetComponent<UILabel>().text = string.Format("{0:P1}", rate);
        }
    }
    void UpdateListSelect(int level)
    {
        List<UIItemSlot> _slots = _listGrid.getComponentsInChildren();
        foreach (UIItemSlot _slot in _slots)
        {
            // Inactive slots are skipped and keep whatever selection flag they had.
            if (!_slot.gameObject.activeSelf) continue;

            UIForgingData data = _slot.GetItemData<UIForgingData>();
            if(data._fgCfg.iLevel == level)
            {
                _slot.IsSelected = true;
            }
            else
                _slot.IsSelected = false;
        }
    }
    protected override void Update()
    {
        base.Update();

        // When the form manager reports that this form should respond to the escape key, it closes
        // the same way as the back button.
        if (MonoSingleton<FormManager>.Instance().ShouldResponseEscapeKey(GetFormType()))
        {
            OnClickGoBack(null);
        }
    }
    private void UpdateInfo(RESINFO.ForgingCfg cfg)
    {
        if (cfg == null) return;
        _lbl_curLevel.text = string.Format("当前等级 {0}", cfg.iLevel);
        _lbl_curInfoName.text = "锻造加速";

        // The total is the base rate times one plus the college rate: a base of 2000 with a
        // college rate of 1 gives 0.2 + 0.2 = 0.4, shown as "40.0%".
        _lbl_curInfoNum.text = string.Format("{0:P1}",(cfg.iForgingTimeAdd / 10000.0f + SingleObj<CollegeMgr>.Inst.GetCollegeRate(PkgCS.ABSKILL_FUNC_DEF.GDET_EQUIPMENT_SPEED) * cfg.iForgingTimeAdd / 10000.0f));

        // During an upgrade the button offers cancel-upgrade, during forging it offers
        // cancel-forging with the other handler, and in any other state it is hidden.
        if (_mgr.BuildState == PkgCS.BUILDING_STATE_DEF.BUILDING_STATE_LVUP)
        {
            _btnLevelUp.SetActive(true);
            _btnLevelUp.transform.FindChild("Label").GetComponent<UILabel>().text = "取消升级";
            UIEventListener.Get(_btnLevelUp).onClick = OnCilckBtnLevelUp;
        }
        else if (_mgr.BuildState == PkgCS.BUILDING_STATE_DEF.BUILDING_STATE_FORGING)
        {
            _btnLevelUp.SetActive(true);
            _btnLevelUp.transform.FindChild("Label").GetComponent<UILabel>().text = "取消锻造";
            UIEventListener.Get(_btnLevelUp).onClick = OnCilckBtnCancelForging;
        }
        else
        {
            _btnLevelUp.SetActive(false);
        }
    }

    /// <summary>
    /// Sends the cancel-upgrade building operation for the furnace, addressed by its land type and
    /// position, with no confirmation step.
    /// </summary>
    void OnCilckBtnLevelUp(GameObject go)
    {
        BuildInfo Info = SingleObj<CityMgr>.Inst.GetBuildInfo(PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_FURNACE);
        PkgCS.CSPKG pkg = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_BUILDING_OPERATION_REQ);
        PkgCS.CSBuildingOperationReq msg = pkg.stBody.stCSBuildingOperationReq;

        msg.bOp = (byte)PkgCS.BUILDING_OP_DEF.BUILDING_OP_CANCLE_UP;
        PkgCS.CSLandBlock block = new PkgCS.CSLandBlock();
        block.bLandType = (byte)Info.Type;
        block.iLandPostion = Info.Pos;
        msg.stLandInfo.stLandBlock = block;
        MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref pkg);
    }


    void OnCilckBtnCancelForging(GameObject go)
    {
        // The cancel ratio is turned into a percent, e.g. 0.5 becomes 50, which the tip text shows
        // and the refund loop divides back out.
        float refund_rate = SingleObj<CityMgr>.Inst.CityConfig.fRatioCancel * 100;

        //找到退款多少资源
        RESINFO.ForgingCfg fgCfg = _mgr.GetForgingCfgByItemID((int)_mgr.ForgingNetData.dwResID);
        RESINFO.ResItemConfig itemCfg = SingleObj<ItemMgr>.Inst.GetItemConfig(_mgr.ForgingNetData.dwResID, true);
        // Bounding by both the declared count and the array length keeps the loop inside the cost
        // array.
        int count = Mathf.Min(itemCfg.wResTypeNum, itemCfg.astForgingResCostList.Length);
        int gold = 0, wood = 0, iron = 0, crystal = 0;
        for (int i = 0; i < count; ++i)
        {
            PkgCS.ITEM_TYPE resType = (PkgCS.ITEM_TYPE)itemCfg.astForgingResCostList[i].wType;
            // With a 50 percent rate, a cost of 1000 gives 1000 * 50 / 100 = 500; the cast drops
            // any fraction.
            int refundNum = (int)(itemCfg.astForgingResCostList[i].dwNum * refund_rate / 100);
            // Resource types other than these four are not shown, and a repeated type overwrites
            // the earlier amount rather than adding to it.
            switch (resType)
            {
                case PkgCS.ITEM_TYPE.ITEM_TYPE_GOLDCOIN:
                    gold = refundNum;
                    break;
                case PkgCS.ITEM_TYPE.ITEM_TYPE_WOOD:
                    wood = refundNum;
                    break;
                case PkgCS.ITEM_TYPE.ITEM_TYPE_IRON:
                    iron = refundNum;
                    break;
                case PkgCS.ITEM_TYPE.ITEM_TYPE_CRYSTAL:
                    crystal = refundNum;
                    break;
            }
        }


        string tipinfo = string.Format("取消建设后将返还[465AE1]{0}%[-]的资源，退还全部加速道具 \n返还资源：", refund_rate);


        // The arguments follow ShowMsg's order of wood, iron, crystal, gold; the cancel request is
        // sent only from the OK callback.
        ShowMsg(tipinfo, wood, iron,crystal, gold, (GameObject btn) =>
        {
            _mgr.SendNetForgingReq(_mgr.ForgingNetData.dwResID, PkgCS.BUILDING_OP_DEF.BUILDING_OP_CANCLE_FORGING);
        });
    }

    private void ShowMsg(string str, int w, int i, int c, int g, UIEventListener.VoidDelegate OnOk)
    {
        // Without a message box nothing is shown and the OK callback never runs, so no cancel
        // request is sent.
        if (gMsg == null) return;

        //set text
        gMsg.transform.FindChild("Info/Text").GetComponent<UILabel>().text = str;
        UILabel _ui;

        //set wood
        _ui = gMsg.transform.FindChild("Info/Res/Wood").GetComponent<UILabel>();
        _ui.text = w.ToString();
        // A resource with a zero amount is hidden.
        _ui.gameObject.SetActive(w > 0);
        //set iron
        _ui = gMsg.transform.FindChild("Info/Res/Iron").GetComponent<UILabel>();
        _ui.text = i.ToString();
        _ui.gameObject.SetActive(i > 0);
        //set Crystal
        _ui = gMsg.transform.FindChild("Info/Res/Crystal").GetComponent<UILabel>();
        _ui.text = c.ToString();
        _ui.gameObject.SetActive(c > 0);
        //set Gold
        _ui = gMsg.transform.FindChild("Info/Res/Gold").GetComponent<UILabel>();
        _ui.text = g.ToString();
        _ui.gameObject.SetActive(g > 0);
      
        //reposition
        gMsg.transform.FindChild("Info/Res").GetComponent<UIGrid>().enabled = true;

        gMsg.SetActive(true);

        //register events for ok
        GameObject path = gMsg.transform.FindChild("Info/OK").gameObject;
        // The handlers are assigned, not added, so each call replaces the previous OK action; OK
        // runs the callback before hiding the box.
        UIEventListener.Get(path).onClick = (GameObject obj) =>
        {
            if (OnOk != null)
                OnOk(obj);
            gMsg.SetActive(false);
        };

        //register events for cancel
        path = gMsg.transform.FindChild("Info/Cancel").gameObject;
        // Cancel only hides the box and sends nothing.
        UIEventListener.Get(path).onClick = (GameObject obj) =>
        {
            gMsg.SetActive(false);
        };
    }



    void OnClickGoBack(GameObject go)
    {
        // Closing the form leads to OnClose, which unregisters the data-update message.
        Form.SafeClose(this);
    }
}
