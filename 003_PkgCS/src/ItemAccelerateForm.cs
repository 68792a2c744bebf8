/*
 * Shows a window that speeds up a building's running timer with consumable speed-up items, or
 * finishes it for free once the remaining time drops under a VIP free allowance. ShowAccForm is
 * the entry point: it stores the BuildInfo, picks the free allowance and the matching item
 * function type, fills the item grid and restarts the CountDown coroutine. Selecting a grid slot
 * runs UpdateSelect, which derives a suggested item count and its cap; UpdateInfo then renders
 * both. CountDown refreshes the remaining time every second, re-caps the counts and switches the
 * main button into free mode. The button either sends a free speed-up building operation or a bag
 * item use request, and OnUse either closes the window or reopens the item list.
 */
using Assets.Scripts.Common;
using Assets.Scripts.Framework;
using Assets.Scripts.GameSystem;
using DG.Tweening;
using LuaFramework;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ItemAccelerateForm : Form
{
    #region Component
    private UIButton _btn;
    public UIButton btn
    {
        get { return _btn; }
    }
    private UISprite _btnSpr;
    public UISprite btnSpr
    {
        get { return _btnSpr; }
    }

    private UILabel _lblBtn;
    public UILabel lblBtn
    {
        get { return _lblBtn; }
    }

    private UILabel _lblFreeTime;
    public UILabel lblFreeTime
    {
        get { return _lblFreeTime; }
    }
    private UILabel _lblAccTime;
    public UILabel lblAccTime
    {
        get { return _lblAccTime; }
    }
    private UIButton _btnReduce;
    public UIButton btnReduce
    {
        get { return _btnReduce; }
    }

    private UIButton _btnAdd;
    public UIButton btnAdd
    {
        get { return _btnAdd; }
    }

    private UISlider _sldUseNum;
    public UISlider sldUseNum
    {
        get { return _sldUseNum; }
    }

    private UILabel _lblUseNum;
    public UILabel lblUseNum
    {
        get { return _lblUseNum; }
    }

    private UIScrollView _scrollView;
    public UIScrollView scrollView
    {
        get { return _scrollView; }
    }
    private UIItemGrid _gridItems;
    public UIItemGrid gridItems
    {
        get { return _gridItems; }
    }
    private UISlider _sldTime;
    public UISlider sldTime
    {
        get { return _sldTime; }
    }
    private UILabel _lblTime;
    public UILabel lblTime
    {
        get { return _lblTime; }
    }

    private UILabel _lblTitle;
    public UILabel lblTitle
    {
        get { return _lblTitle; }
    }

    private UIButton _btnClose;
    public UIButton btnClose
    {
        get { return _btnClose; }
    }

    void DoRegisterItem()
    {
        // Every control is found by a fixed path under "Center", so these paths must match the
        // prefab hierarchy; the getters above return null until Awake has run this.
        _btn = Util.Get<UIButton>(gameObject, "Center/out_btn");
        UIEventListener.Get(_btn.gameObject).onClick = btnClick;

        _btnSpr = Util.Get<UISprite>(gameObject, "Center/out_btn/out_btnSpr");

        _lblBtn = Util.Get<UILabel>(gameObject, "Center/out_btn/out_lblBtn");

        _lblFreeTime = Util.Get<UILabel>(gameObject, "Center/useNumobj/out_lblFreeTime");

        _lblAccTime = Util.Get<UILabel>(gameObject, "Center/useNumobj/out_lblAccTime");

        _btnReduce = Util.Get<UIButton>(gameObject, "Center/useNumobj/out_btnReduce");
        UIEventListener.Get(_btnReduce.gameObject).onClick = btnReduceClick;

        _btnAdd = Util.Get<UIButton>(gameObject, "Center/useNumobj/out_btnAdd");
        UIEventListener.Get(_btnAdd.gameObject).onClick = btnAddClick;

        _sldUseNum = Util.Get<UISlider>(gameObject, "Center/useNumobj/out_sldUseNum");
        UIEventListener.Get(_sldUseNum.gameObject).onClick = sldUseNumClick;

        _lblUseNum = Util.Get<UILabel>(gameObject, "Center/useNumobj/out_lblUseNum");

        _scrollView = Util.Get<UIScrollView>(gameObject, "Center/itemList/out_scrollView");

        _gridItems = Util.Get<UIItemGrid>(gameObject, "Center/itemList/out_scrollView/out_gridItems");

        _sldTime = Util.Get<UISlider>(gameObject, "Center/out_sldTime");

        _lblTime = Util.Get<UILabel>(gameObject, "Center/out_sldTime/out_lblTime");

        _lblTitle = Util.Get<UILabel>(gameObject, "Center/out_lblTitle");

        _btnClose = Util.Get<UIButton>(gameObject, "Center/out_btnClose");
        UIEventListener.Get(_btnClose.gameObject).onClick = btnCloseClick;
    }
    #endregion
    /// <summary>
    /// Cap for the chosen count: the items needed to cover the remaining time minus the free time,
    /// limited to how many the player owns; it is also the slider's full scale.
    /// </summary>
    private uint _tatalUseNum;
    /// <summary>
    /// Count the player has chosen; sent as nCount and multiplied by the item's dwSpecification to
    /// get the seconds skipped.
    /// </summary>
    private uint _currentUseNum;
    public static ItemAccelerateForm Instance { get; private set; }
    private uint _freeTime;//免费时间
    /// <summary>
    /// Null until a slot is selected; UpdateSelect and UpdateInfo return early while it is null.
    /// </summary>
    private ItemData _selectCell;
    private bool _isFree = false;
    private bool isFreeState
    {
        get
        {
            return _isFree;
        }

        set
        {
            // Only a real change redraws the button, so CountDown can assign this every second
            // cheaply.
            if (_isFree != value)
            {
                _isFree = value;
                RefreshBtnState();
            }
        }
    }
    private void RefreshBtnState()
    {
        // The Chinese strings are keys for the language lookup: free mode uses the free text and
        // interface_042, otherwise the speed-up text and interface_057.
        lblBtn.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(isFreeState ? "免费" : "加速");
        btnSpr.spriteName = isFreeState ? "interface_042" : "interface_057";
    }
    /// <summary>
    /// 建造建筑信息
    /// </summary>
    private BuildInfo _buildInfo;

    /// <summary>
    /// 建筑剩余总时间
    /// </summary>
    private long _needTime;

    /// <summary>
    /// Kept so OnUse can query again which items of this function are left after a use.
    /// </summary>
    private PkgCS.ITEM_FUNC_TYPE _accItemFuncType;


    /// <summary>
    /// Copied from info.MaxTime so CountDown can compute elapsed time for the progress bar.
    /// </summary>
    private uint _MaxTime;

    void Awake()
    {
        DoRegisterItem();
        Instance = this;
        // One slot is built as the grid's template; giving it a drag-scroll component lets a drag
        // that starts on an item scroll the list.
        UIEquipmentSlot slot = SingleObj<ItemMgr>.Inst.GetEquipmentSlot(gridItems.gameObject, Vector3.zero, 1, false, true);
        slot.ShowName = true;
        slot.gameObject.AddComponent<UIDragScrollView>().scrollView = scrollView;
        gridItems.m_template = slot.gameObject;

        gridItems._OnSelect = OnItemSelected;
        EventDelegate.Add(sldUseNum.onChange, OnSldValueChange);
    }

    private void OnSldValueChange()
    {
        // Maps the slider back to a count; for example, value 0.4 with a cap of 7 gives
        // RoundToInt(2.8) = 3. It passes false so the slider is not written back while it is being
        // dragged.
        _currentUseNum = (uint)Mathf.RoundToInt(sldUseNum.value * _tatalUseNum);
        UpdateInfo(false);
    }

    private void OnItemSelected(UIItemSlot selectedSlot)
    {
        // Null selections are ignored, so the previous selection stays in effect.
        if (selectedSlot == null)
            return;

        _selectCell = selectedSlot.GetItemData<ItemData>();
        UpdateSelect();
    }

    public override void DoDestroy()
    {
        Instance = null;
        base.DoDestroy();
    }


    public void ShowAccItems(PkgCS.ITEM_FUNC_TYPE itemType)
    {
        List<ItemCell> accItems = SingleObj<ItemMgr>.Inst.GetAccItemsByFuncType(itemType);
        List<UIItemData> itemDatas = new List<UIItemData>();
        foreach (ItemCell cell in accItems)
        {
            // Each bag cell becomes grid data built from its type, index and count.
            itemDatas.Add(SingleObj<ItemMgr>.Inst.GetBaseItemData(cell.ItemType, cell.Index, cell.Count));
        }
        gridItems.DataProvider = itemDatas;
    }
    protected override void OnOpen()
    {
        base.OnOpen();

        // Tells the Lua tutorial system that this form opened, keyed by its form type.
        MonoSingleton<LuaManager>.Instance().TriggerTutorial(5, (int)GetFormType(), 0);
    }


    protected override void OnClose()
    {
        // The coroutine was started by name, and Unity's string overload of StopCoroutine stops
        // coroutines started that way.
        StopCoroutine("CountDown");
        base.OnClose();
    }

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_CITYACC;
    }

    void OnUse(CSMsgResult result, PkgCS.CSPKG msg)
    {
        //收到响应后关闭界面
        if (msg == null)
            return;
        PkgCS.CSBagItemUseRes res = msg.stBody.stCSBagItemUseRes;
        // A null message or a nonzero iRet leaves the form as it is.
        if (res.iRet != 0)
            return;

        // For example, 3 items of 600 s give 1800 s. If that exceeds the remaining time last
        // refreshed by CountDown, the timer is taken as finished: an academy building shows the
        // research tip, and the form closes.
        uint useTime = _currentUseNum * _selectCell.Config.dwSpecification;
        if (useTime > _needTime)
        {
            PkgCS.BUILDING_TYPE_DEF e_type = _buildInfo.Type;
            if (e_type == PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_ABSTUDY)
            {
                    // s_SkillID was captured in UseItem before the request was sent, so the tip
                    // refers to the research running at that moment.
                    CollegeForm.PopTips(s_SkillID);
                

            }
            MonoSingleton<FormManager>.Instance().PopForm();
        }
        else
        {
            //继续弹出加速界面;
            List<ItemCell> leftCells = SingleObj<ItemMgr>.Inst.GetAccItemsByFuncType(_accItemFuncType);

            if (leftCells.Count > 0)
            {
                // When the time is not fully covered and items remain, the form reloads for the
                // same building to refresh the list, the counts and the countdown.
                ShowAccForm(_buildInfo);
            }
            else
            {
                MonoSingleton<FormManager>.Instance().PopForm();
            }
        }


    }
    /// <summary>
    /// Research id read from CollegeMgr at send time and used only by the academy tip in OnUse.
    /// </summary>
    uint s_SkillID;
    /// <summary>
    /// 显示道具加速
    /// </summary>
    public void ShowAccForm(BuildInfo info)
    {
        if (info == null) return;
        _buildInfo = info;
        switch (_buildInfo.State)
        {
            case PkgCS.BUILDING_STATE_DEF.BUILDING_STATE_BUILDING:
            case PkgCS.BUILDING_STATE_DEF.BUILDING_STATE_LVUP:
            case PkgCS.BUILDING_STATE_DEF.BUILDING_STATE_CAMPSITE_LVUP:
                // Only build, level-up and campsite level-up states get a free allowance, read
                // from the VIP table at the player's current VIP level. Other states get 0, so
                // CountDown closes the form before free mode could turn on.
                _freeTime = SingleObj<CityMgr>.Inst.CityConfig.astVipFreeTime[PlayerVipInfo.CurrentVipLv].dwFreeTime;
                break;
            default:
                _freeTime = 0;
                break;
        }

        // Remaining seconds by the server clock; negative once the end time has passed.
        _needTime = _buildInfo.EndTime - (long)HeartBeat.Instance.CurrentServerSec;
        _accItemFuncType = SingleObj<ItemMgr>.Inst.GetBuildAccItemFuncType(info);

        if (_accItemFuncType == PkgCS.ITEM_FUNC_TYPE.ITEM_FUNC_INVALID)
            return;

        List<ItemCell> accItems = SingleObj<ItemMgr>.Inst.GetAccItemsByFuncType(_accItemFuncType, true);
        List<UIItemData> accItemDatas = accItems.Select(itemCell => SingleObj<ItemMgr>.Inst.GetBaseItemData(itemCell.ItemType, itemCell.Index, itemCell.Count)).Cast<UIItemData>().ToList();

        gridItems.DataProvider = accItemDatas;
        foreach (UIItemSlot slot in gridItems.getComponentsInChildren())
            slot.Dirty(true);

        gridItems.SelectAutoItemSlot();

        RefreshTitle();

        _MaxTime = info.MaxTime;//剩余时间进度条

        // Called directly because the isFreeState setter reacts only to changes, and _isFree may
        // already hold the right value.
        RefreshBtnState();

        // Stopping first keeps repeated calls, such as the reload from OnUse, from running two
        // countdowns.
        StopCoroutine("CountDown");
        StartCoroutine("CountDown");
    }

    void RefreshTitle()
    {
        switch (_buildInfo.State)
        {
            case PkgCS.BUILDING_STATE_DEF.BUILDING_STATE_BUILDING://建筑中
            case PkgCS.BUILDING_STATE_DEF.BUILDING_STATE_LVUP:
                // Build and level-up share one title, and unknown states blank it. Unlike the
                // button text, these titles skip the language lookup.
                lblTitle.text = "建筑建造中";
                break;
            case PkgCS.BUILDING_STATE_DEF.BUILDING_STATE_FORGING:
                lblTitle.text = "装备锻造中";
                break;
            case PkgCS.BUILDING_STATE_DEF.BUILDING_STATE_STUDY:
                lblTitle.text = "科技研究中";
                break;
            case PkgCS.BUILDING_STATE_DEF.BUILDING_STATE_CURING:
                lblTitle.text = "英雄训练中";
                break;
            case PkgCS.BUILDING_STATE_DEF.BUILDING_STATE_REPAIR:
                lblTitle.text = "装备修理中";
                break;
            case PkgCS.BUILDING_STATE_DEF.BUILDING_STATE_CAMPSITE_LVUP:
                lblTitle.text = "营地升级中";
                break;
            default:
                lblTitle.text = "";
                break;
        }

    }

    void UpdateSelect()
    {
        if (_selectCell == null) return;

        float needTime = _needTime;//剩余时间
        if (needTime < 0)
            needTime = 0;

        // Items worth 300 s or less round the suggestion up and larger ones round down. For
        // example, with 1000 s left, 300 s free and a 300 s item, 700/300 = 2.33 gives 3 and a cap
        // of 3. With a 600 s item, 1.17 gives 1 with a cap of 2, so a big item is not wasted by
        // default.
        if (_selectCell.Config.dwSpecification <= 300)
        {
            _currentUseNum = (uint)Mathf.CeilToInt((needTime - _freeTime) / _selectCell.Config.dwSpecification);
        }
        else
        {
            _currentUseNum = (uint)Mathf.FloorToInt((needTime - _freeTime) / _selectCell.Config.dwSpecification);
        }
        _tatalUseNum = (uint)Mathf.CeilToInt((needTime - _freeTime) / _selectCell.Config.dwSpecification);

        // A count of 0 means uint zero: a rounded-down suggestion of 0 with a cap of at least 1 is
        // bumped to 1. For example, 400 s left and a 600 s item gives floor 0, cap 1, and then 1.
        if (_currentUseNum <= 0 && _currentUseNum < _tatalUseNum)
            _currentUseNum++;
        // Both values are capped by the stack owned; owning 1 item turns 3 and 3 into 1 and 1.
        if (_currentUseNum > _selectCell.Count)
            _currentUseNum = _selectCell.Count;

        if (_tatalUseNum > _selectCell.Count)
            _tatalUseNum = _selectCell.Count;

        UpdateInfo();
    }

    void UpdateInfo(bool updateBar = true)
    {
        if (_selectCell == null)
            return;
        string timeStr = StringUtility.GetTimeString((int)(_currentUseNum * _selectCell.Config.dwSpecification));

        lblAccTime.text = "[ACACAC]加速时间：[-][9ED851]" + timeStr;

        lblUseNum.text = _currentUseNum.ToString();

        lblFreeTime.text = "[-][ACACAC](免费时间：" + StringUtility.GetTimeString((int)_freeTime) + ")[-]";

        if (updateBar)
            sldUseNum.value = _tatalUseNum > 0 ? _currentUseNum * 1f / _tatalUseNum : 0;
    }

    IEnumerator CountDown()
    {
        while (true)
        {
            _needTime = _buildInfo.EndTime - (long)HeartBeat.Instance.CurrentServerSec;
            // For example, MaxTime 3600 with 900 s left gives 2700 passed and a bar at 0.75.
            long timepassed = _MaxTime - _needTime;

            sldTime.value = ((float)timepassed) / _buildInfo.MaxTime;
            lblTime.text = StringUtility.GetTimeString((int)_needTime);

            float needTime = _needTime;//剩余时间
            // Once the timer has passed, the form closes and the loop ends.
            if (needTime < 0)
            {
                needTime = 0;
                btnCloseClick(null);
                yield break;
            }
            // The cap is recomputed the same way as in UpdateSelect. The chosen count is clamped
            // and redrawn only when the cap changes, so the player's choice otherwise persists.
            uint total = (uint)Mathf.CeilToInt((needTime - _freeTime) / _selectCell.Config.dwSpecification);
            if (total > _selectCell.Count)
                total = _selectCell.Count;
            if (_tatalUseNum != total)
            {
                _tatalUseNum = total;
                if (_currentUseNum > _tatalUseNum)
                    _currentUseNum = _tatalUseNum;
                UpdateInfo();
            }
            // For example, with 300 s free, 299 s remaining switches the button to free mode.
            isFreeState = _needTime < _freeTime;
            yield return new WaitForSeconds(1);
        }
    }
    #region 按钮点击事件

    private void UseItem(MessageBox box)
    {

        PkgCS.CSPKG msg = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_BAGITEM_USE_REQ);
        PkgCS.CSBagItemUseReq req = msg.stBody.stCSBagItemUseReq;
        req.iCnt = 1;

        // A single item entry carries the type, id and chosen count; the extra params identify the
        // building by type and position.
        req.astItem[0].bType = (byte)_selectCell.GetItemType();
        req.astItem[0].wResID = _selectCell.Id;
        req.astItem[0].nCount = (short)_currentUseNum;
        req.stExtra.iParam1 = (int)_buildInfo.Type;
        req.stExtra.iParam2 = _buildInfo.Pos;

        s_SkillID = SingleObj<CollegeMgr>.Inst.LearningId;

        // OnUse handles the response.
        MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref msg, OnUse);

    }
    private void btnReduceClick(GameObject button)
    {
        // The guard at zero keeps the uint count from wrapping when decremented.
        if (_currentUseNum == 0)
            return;
        _currentUseNum--;
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip01");
        UpdateInfo();
    }

    private void btnAddClick(GameObject button)
    {
        // Incrementing stops at the cap, which already reflects the owned count and the remaining
        // time.
        if (_currentUseNum >= _tatalUseNum)
            return;
        _currentUseNum++;
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip01");
        UpdateInfo();
    }

    private void btnCloseClick(GameObject button)
    {
        MonoSingleton<LuaManager>.Instance().EndTutorial();

        MonoSingleton<FormManager>.Instance().PopForm();
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");
    }

    private void btnClick(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        if (isFreeState)
        {
            OnClickFree();
        }
        else
        {

            // A zero count cannot be sent, so the player is told to pick at least one item.
            if (_currentUseNum == 0)
            {
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("请至少选择使用1个道具"), null);
                return;
            }
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
            MonoSingleton<LuaManager>.Instance().EndTutorial();
            // When the chosen time exceeds the remaining time, a confirm box asks first, with
            // UseItem as the confirm callback; cancel does nothing.
            if (_needTime < _currentUseNum * _selectCell.Config.dwSpecification)
            {
                MessageBoxManager.Instance.PopMsgBox("",
                    ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("领主大人，你选择的时间远远大于计时器中的剩余时间，是否确定使用？"),
                    ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消"), null,
                    ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), UseItem);
            }
            else
            {
                UseItem(null);
            }
        }
    }

    private void sldUseNumClick(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
    }

    #endregion
    private void OnClickFree()
    {
        if (null == _buildInfo) return;
        // The free path needs a building and a non-empty login id, and silently does nothing
        // otherwise.
        if (string.IsNullOrEmpty(MonoSingleton<SSNetwork>.Instance().LoginOpenID)) return;
        if ( _buildInfo.State == PkgCS.BUILDING_STATE_DEF.BUILDING_STATE_CAMPSITE_LVUP )
        {
            // A campsite level-up is finished through MilitaryMgr, and the form stays open on this
            // branch.
            SingleObj<MilitaryMgr>.Inst.CampsiteFree();
            return;
        }
        else
        {
            PkgCS.CSPKG msg = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_BUILDING_OPERATION_REQ);
            PkgCS.CSBuildingOperationReq msgBody = msg.stBody.stCSBuildingOperationReq;
            msgBody.bOp = (byte)PkgCS.LAND_OP_DEF.LAND_OP_SPEEDUP;
            PkgCS.CSLandBlock landInfo = new PkgCS.CSLandBlock();
            landInfo.bLandType = (byte)_buildInfo.Type;
            landInfo.iLandPostion = _buildInfo.Pos;
            msgBody.stLandInfo.stLandBlock = landInfo;

            // Sends the speed-up operation with the building's type and position, then closes at
            // once without waiting for the reply; OnBuildOPRes only reports failure.
            MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref msg, OnBuildOPRes, false);
            btnCloseClick(null);
        }


    }
    //领主请求操作响应
    private void OnBuildOPRes(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (msg == null)
            return;
        PkgCS.CSBuildingOperationRes res = msg.stBody.stCSBuildingOperationRes;
        // A nonzero iRet shows a conditions-not-met tip, and success needs no action here.
        if (0 != res.iRet)
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("条件不满足!!"), null);
        }
    }
}
