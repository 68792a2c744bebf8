/*
 * Drives the forging furnace screen: it lists every item the furnace can forge at its current
 * level and, in separate titled groups, the items each higher level unlocks. It also shows details
 * and costs for a picked item and a countdown panel for the item being forged. All data comes from
 * the shared ForgingMgr, and every action becomes a SendNetForgingReq call. The screen refreshes
 * when the "UpdateForgingData" message arrives, which it registers in OnOpen and drops in OnClose.
 * UpdateUI first toggles which panels are active, and the later update steps skip any panel that
 * is inactive.
 */
using Assets.Scripts.Common;
using LuaFramework;
using PkgCS;
using RESINFO;
using System.Collections.Generic;
using UnityEngine;
public class UIForgingForm : Form
{
    /// <summary>
    /// Title label, rewritten on every list rebuild to show the furnace's current level.
    /// </summary>
    public UILabel _lblTitle;

    /// <summary>
    /// Grid of items forgeable at or below the current furnace level; its parent holds the UITable
    /// that stacks this grid and the next-level groups.
    /// </summary>
    public UIItemGrid _curGridView;
    /// <summary>
    /// Slot template cloned by _curGridView; Awake gives it an equipment slot and selection sprite
    /// before the grid uses it.
    /// </summary>
    public UIForgingItemSlot _goCurViewTmp;

    /// <summary>
    /// Template title whose parent also parents the cloned per-level title groups; Awake hides it
    /// so only the clones appear.
    /// </summary>
    public UILabel _nextTitle;
    public UIItemGrid _nextGridView;
    public UIForgingItemSlot _goNextViewTmp;

    public GameObject _goNoSelectRoot;
    /// <summary>
    /// Divider placed just below the last row of the current grid by UpdateForgingItemList.
    /// </summary>
    public GameObject _goSplitlineNext;

    /// <summary>
    /// Shown when the furnace is idle; hidden by CheckInfoView while forging runs.
    /// </summary>
    public GameObject _goSelectedRoot;

    public GameObject _btnForing;
    /// <summary>
    /// Detail popup for the picked item; Escape and its close button hide it, and OnForgingComplete
    /// hides it too.
    /// </summary>
    public GameObject _goSelecteInfoRoot;
    public GameObject _goNeedLevel;
    public UILabel _lblNeedLevel;
    /// <summary>
    /// Countdown panel shown only while forging is in progress; UpdateForgingView does nothing
    /// while it is inactive.
    /// </summary>
    public GameObject _goForgingRoot;
    public UILabel _lblForgingName;
    public UIForgingNetItemSlot _slotForgingNetItem;
    public GameObject _btnItemForging;
    /// <summary>
    /// Countdown bar; its remaining time also sets the diamond price of fast forging.
    /// </summary>
    public UITimeTextAndSlider _forgingCountDownTime;
    public UISprite _spFastCostIcon;
    public UILabel _lblFastCostNum;
    public GameObject _btnFastForing;
    /// <summary>
    /// Pointer moved under a target slot by the guided selection and hidden as soon as the player
    /// picks any slot.
    /// </summary>
    public GameObject ObjFinger;

    /// <summary>
    /// Columns per grid row, used to turn an item count into a row count when placing the divider.
    /// </summary>
    private const int MAX_COL = 5;
    /// <summary>
    /// Shared confirm box with per-resource labels, filled in by ShowMsg.
    /// </summary>
    public GameObject gMsg;
    public UIScrollView ScrollView;
    /// <summary>
    /// Item picked in either grid; reset to null each time the form opens so the detail popup stays
    /// empty until a new pick.
    /// </summary>
    private UIForgingData _selectedData = null;
    private UITable _mTable;

    /// <summary>
    /// Pool of cloned next-level title groups, kept between rebuilds so clones are reused rather
    /// than created again.
    /// </summary>
    private List<UILabel> nextTitles = new List<UILabel>();


    /// <summary>
    /// True when the pick came from the current grid, false when it came from a locked next-level
    /// grid; it decides whether the forge buttons appear in the popup.
    /// </summary>
    public bool _selectItemEnable;

    /// <summary>
    /// Last awakened instance, cleared in DoDestroy; other code checks it for null before use.
    /// </summary>
    public static UIForgingForm Instance { get; private set; }

    private ForgingMgr _mgr;
    // Use this for initialization
    void Awake()
    {
        // Wires the slot templates once, before any grid is filled from them.
        Instance = this;
        _mgr = SingleObj<FunctionMgrFactory>.Inst.GetMgr<ForgingMgr>();
        // The table lays out the current grid and next-level groups; setting repositionNow after a
        // rebuild restacks them.
        _mTable = _curGridView.transform.parent.GetComponent<UITable>();

        _goCurViewTmp._itemSlot = SingleObj<ItemMgr>.Inst.GetEquipmentSlot(_goCurViewTmp.gameObject, Vector3.zero, 0.9f, true, false, false);
        _goCurViewTmp.mSelectSprite = _goCurViewTmp._itemSlot.sprSelect;
        _curGridView.m_template = _goCurViewTmp.gameObject;

        _goNextViewTmp._itemSlot = SingleObj<ItemMgr>.Inst.GetEquipmentSlot(_goNextViewTmp.gameObject, Vector3.zero, 0.9f, true, false, false);
        _goNextViewTmp.mSelectSprite = _goNextViewTmp._itemSlot.sprSelect;
        _nextGridView.m_template = _goNextViewTmp.gameObject;

        // The next-level title is the label on the next grid's parent, so each cloned title
        // carries its own child named "Grid".
        _nextTitle = _nextGridView.transform.parent.GetComponent<UILabel>();
        _nextTitle.gameObject.SetActive(false);

        _slotForgingNetItem._itenSlot = SingleObj<ItemMgr>.Inst.GetEquipmentSlot(_slotForgingNetItem.gameObject, Vector3.zero, 1f, true, false, false);
        _slotForgingNetItem.mSelectSprite = _slotForgingNetItem._itenSlot.sprSelect;

        // Adds a looping sound component to the forging panel, so it sounds only while that panel
        // is active.
        _goForgingRoot.transform.Add<PlaySoundLoop>();
    }

    // Update is called once per frame
    protected override void Update()
    {
        base.Update();
        // Escape works in two steps: the first press closes an open detail popup, and a press with
        // no popup open leaves the form.
        if (FormManager.Instance().ShouldResponseEscapeKey(GetFormType()))
        {
            if (NGUITools.GetActive(_goSelecteInfoRoot))
            {
                NGUITools.SetActive(_goSelecteInfoRoot, false);
            }
            else
                OnBtnBack(null);
        }
    }

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_FORGING;
    }

    /// <summary>
    /// Opening clears the old pick, rebuilds everything, listens for data and completion messages,
    /// and at once claims an item that finished while the form was closed.
    /// </summary>
    protected override void OnOpen()
    {
        base.OnOpen();
        
        FormManager.Instance().PushShortcut(this.gameObject, OnBtnBack);
        _selectedData = null;
        UpdateUI();
        SingleObj<GameMsgMrg>.Inst.RegMsg("UpdateForgingData", UpdateUI);
        SingleObj<GameMsgMrg>.Inst.RegMsg("OnForgingComplete", OnForgingComplete);
        CheckGetForgingItem();
        NGUITools.SetActive(_goSelecteInfoRoot, false);
        LuaManager.Instance().TriggerTutorial(5, (int)GetFormType());
    }

    protected override void OnClose()
    {
        base.OnClose();
        SingleObj<GameMsgMrg>.Inst.UnRegMsg("UpdateForgingData", UpdateUI);
        SingleObj<GameMsgMrg>.Inst.UnRegMsg("OnForgingComplete", OnForgingComplete);
    }

    /// <summary>
    /// Closes the form and then reacts to whatever form is now on top: it pushes MainForm if the
    /// main form surfaced, or refreshes tower equipment if the compose form did.
    /// </summary>
    void OnBtnBack(GameObject go)
    {
        LuaManager.Instance().EndTutorial();
        Form.SafeClose(this);
        if (FormManager.Instance().GetTopMostFormType() == FormType.FORM_TYPE_MAIN)
        {
            FormManager.Instance().PushForm("MainForm");
        }
        if (FormManager.Instance().IsTopmostFormByType(FormType.FORM_TYPE_COMPOSE))
        {
            if (TowerDetailForm.Instance != null)
                TowerDetailForm.Instance.UpdateTowerEquip();
        }
    }

    /// <summary>
    /// Forging-in-progress shows the countdown panel instead of the idle panel; the update steps
    /// that follow depend on this choice.
    /// </summary>
    void CheckInfoView()
    {
        if (_mgr.CheckIsForgingState())
        {
            NGUITools.SetActive(_goForgingRoot, true);
            NGUITools.SetActive(_goNoSelectRoot, false);
        }
        else
        {
            NGUITools.SetActive(_goForgingRoot, false);
            NGUITools.SetActive(_goNoSelectRoot, true);
        }
    }

    /// <summary>
    /// Order matters: CheckInfoView must run first because the later view updates return early for
    /// inactive roots.
    /// </summary>
    void UpdateUI(object obj = null)
    {
        CheckInfoView();
        UpdateForgingItemList();
        UpdateNoSelectView();
        UpdateSelectInfoView();
        UpdateForgingView();
    }

    /// <summary>
    /// Points the player at an item by id, searching the current grid first and then each
    /// next-level group.
    /// </summary>
    public void GuideToSelectItem(int itemId)
    {
        StartCoroutine(MoveToTarget(itemId));
    }

    /// <summary>
    /// Waits half a second before searching, then parents ObjFinger to the first slot whose config
    /// item id matches and scrolls to it; if no slot matches, the finger is left as it was.
    /// </summary>
    IEnumerator<WaitForSeconds> MoveToTarget(int itemId)
    {
        yield return new WaitForSeconds(0.5f);
        List<UIItemSlot> itemSlots = _curGridView.getComponentsInChildren();
        bool isSelect = false;
        foreach (UIItemSlot _slot in itemSlots)
        {
            UIForgingData _data = _slot.GetItemData<UIForgingData>();
            if (_data == null)
            {
            }
            else if (_data._fgCfg.iItemID == itemId)
            {
                ObjFinger.transform.parent = _slot.transform;
                ObjFinger.transform.localPosition = Vector3.zero;
                ObjFinger.SetActive(true);
                isSelect = true;
                ScrollToTarget(_slot.transform);
                break;
            }

        }
        // Only reached when the current grid had no match; the outer loop stops at the first group
        // that contains a match.
        if (!isSelect)
        {
            foreach (UILabel tit in nextTitles)
            {
                var grid = tit.Get<UIItemGrid>("Grid");
                if (grid != null)
                {

                    itemSlots = grid.getComponentsInChildren();
                    foreach (UIItemSlot _slot in itemSlots)
                    {
                        UIForgingData _data = _slot.GetItemData<UIForgingData>();
                        if (_data == null)
                        {
                        }
                        else if (_data._fgCfg.iItemID == itemId)
                        {
                            ObjFinger.transform.parent = _slot.transform;
                            ObjFinger.transform.localPosition = Vector3.zero;
                            ObjFinger.SetActive(true);
                            isSelect = true;
                            ScrollToTarget(_slot.transform);
                            break;
                        }

                    }
                    if (isSelect)
                    {
                        break;
                    }

                }
            }
        }

    }

    /// <summary>
    /// Builds grid entries for one furnace level; a level with no configs gives an empty list,
    /// never null, and the entry whose item id equals the one being forged is flagged as forging.
    /// </summary>
    private List<UIItemData> HelpCreateItemDataList(int buildLevel)
    {
        List<UIItemData> ret_dataList = new List<UIItemData>();
        Dictionary<int, ForgingCfg> _dic = _mgr.GetForgingCfgByLevel(buildLevel);
        if (_dic != null)
        {
            var cur_isForging = _mgr.CheckIsForgingState();
            foreach (var item in _dic)
            {
                bool is_forging = cur_isForging && _mgr.ForgingNetData.dwResID == item.Value.iItemID;
                UIForgingData _data = new UIForgingData();
                _data._fgCfg = item.Value;
                _data._isForging = is_forging;
                ret_dataList.Add(_data);
            }
        }
        return ret_dataList;
    }

    /// <summary>
    /// Rebuilds both lists: levels 1 to Level fill the current grid, then each higher level gets
    /// its own titled group until a level has no configs.
    /// </summary>
    private void UpdateForgingItemList()
    {
        _lblTitle.text = string.Format("锻造熔炉 Lv {0}", _mgr.Level);

        List<UIItemData> _dataList = new List<UIItemData>();

        List<UIItemData> _tmpdataList;
        int curbuildLevel = 1;
        while (curbuildLevel <= _mgr.Level)
        {
            _tmpdataList = HelpCreateItemDataList(curbuildLevel);
            if (_tmpdataList != null)
                _dataList.AddRange(_tmpdataList);

            curbuildLevel++;
        }

        _curGridView.DataProvider = _dataList;
        _curGridView._OnSelect = OnSelect;

        int itemCount = _dataList.Count;
        // Row count is the item count divided by MAX_COL, rounded up: 7 items give 7/5+1 = 2 rows,
        // 10 items give 2 rows, and 0 items give a height of 0.
        float old_h = (itemCount % MAX_COL != 0) ? _curGridView.cellHeight * (itemCount / MAX_COL + 1) : _curGridView.cellHeight * (itemCount / MAX_COL);

        // Puts the divider one unit above the bottom of the current grid's rows.
        _goSplitlineNext.transform.localPosition = new Vector3(-285, _curGridView.transform.localPosition.y - old_h + 1, 0);

        List<UIItemData> _nextdataList = null;
        curbuildLevel = _mgr.Level + 1;
        // Moves the finger back under the form before slots may be reused, so it is not left
        // inside a rebound slot.
        ObjFinger.transform.parent = this.transform;
        foreach (UILabel tit in nextTitles)
        {
            // Every pooled title starts hidden; only the groups rebuilt below are activated again.
            tit.gameObject.SetActive(false);
        }
        // Loop ends through the empty-list break, because HelpCreateItemDataList never returns
        // null; curbuildLevel is incremented first, so the label uses curbuildLevel - 1.
        while (null != (_nextdataList = HelpCreateItemDataList(curbuildLevel)))
        {
            curbuildLevel++;
            if (_nextdataList.Count == 0)
            {
                break;
            }
            GameObject newObj;
            // Reuse rotates the pool: an inactive clone is taken from the front and appended at
            // the back after activation. Once the front holds an active clone, all pooled ones are
            // in use, so a new clone is made.
            if (nextTitles.Count > 0 && !nextTitles[0].gameObject.activeSelf)
            {
                newObj = nextTitles[0].gameObject;
                nextTitles.RemoveAt(0);
            }
            else
            {
                newObj = Object.Instantiate(_nextTitle.gameObject) as GameObject;
            }


            newObj.transform.parent = _nextTitle.gameObject.transform.parent;
            newObj.transform.localPosition = Vector3.zero;
            newObj.transform.localScale = Vector3.one;

            UILabel cmp_nextTitle = newObj.GetComponent<UILabel>();
            UIItemGrid _nextgrid = newObj.Get<UIItemGrid>("Grid");
            _nextgrid._OnSelect = OnSelectNext;

            UILabel _titleLabel = newObj.GetComponent<UILabel>();
            _titleLabel.text = string.Format(MultiLangDataManager.Instance().GetLangString("锻造熔炉{0}级可锻造"), curbuildLevel - 1);

            if (null != cmp_nextTitle && null != _nextgrid)
            {
                NGUITools.SetActive(cmp_nextTitle.gameObject, true);
                _nextgrid.DataProvider = _nextdataList;
            }
            nextTitles.Add(cmp_nextTitle);
        }

        _mTable.repositionNow = true;
    }

    /// <summary>
    /// Handles a pick from the current grid: it marks the item as forgeable, restarts the tutorial
    /// step, opens the popup without the level requirement, and fills it in.
    /// </summary>
    void OnSelect(UIItemSlot selected)
    {
        ObjFinger.gameObject.SetActive(false);
        if (selected == null)
            return;
        SoundManager.Instance().PlayAudioEffect("common_button");
        _selectedData = selected.GetItemData<UIForgingData>();
        _selectItemEnable = true;
        LuaManager.Instance().EndTutorial();
        LuaManager.Instance().TriggerTutorial(7, (int)GetFormType());
        CheckInfoView();
        NGUITools.SetActive(_goSelecteInfoRoot, true);
        _goNeedLevel.SetActive(false);
        UpdateSelectInfoView();
    }

    /// <summary>
    /// Handles a pick from a locked group: it hides the forge buttons through _selectItemEnable and
    /// shows the furnace level the item's config requires.
    /// </summary>
    void OnSelectNext(UIItemSlot selected)
    {
        ObjFinger.gameObject.SetActive(false);
        if (selected == null)
            return;
        SoundManager.Instance().PlayAudioEffect("common_button");
        _selectedData = selected.GetItemData<UIForgingData>();
        _selectItemEnable = false;
        
        LuaManager.Instance().EndTutorial();
        LuaManager.Instance().TriggerTutorial(7, (int)GetFormType());
        CheckInfoView();
        NGUITools.SetActive(_goSelecteInfoRoot, true);
        _lblNeedLevel.text = string.Format(MultiLangDataManager.Instance().GetLangString("需要锻造熔炉{0}级"), _selectedData._fgCfg.iLevel);
        _goNeedLevel.SetActive(true);
        UpdateSelectInfoView();
    }

    void UpdateNoSelectView()
    {
        if (!_goNoSelectRoot.activeSelf)
        {
            return;
        }
    }

    /// <summary>
    /// Fills the popup only when it is visible and a pick exists; assigning onClick replaces any
    /// earlier close handler, so repeated refreshes do not stack handlers.
    /// </summary>
    void UpdateSelectInfoView()
    {
        if (!_goSelecteInfoRoot.activeSelf || _selectedData == null)
            return;

        UpdateSelectSubView(_goSelecteInfoRoot);

        GameObject _btnClose = _goSelecteInfoRoot.transform.FindChild("btnClose").gameObject;
        UIEventListener.Get(_btnClose).onClick = obj =>
        {
            SoundManager.Instance().PlayAudioEffect("common_back");
            _goSelecteInfoRoot.SetActive(false);
        };
    }

    /// <summary>
    /// Finds its widgets by child path under root, so these names must match the popup's hierarchy.
    /// </summary>
    private void UpdateSelectSubView(GameObject root)
    {
        UILabel _itemNameLabel = root.transform.FindChild("name").GetComponent<UILabel>();
        UILabel _itemCountLabel = root.transform.FindChild("num").GetComponent<UILabel>();
        UIItemGrid _costGrid = root.transform.FindChild("CostPanel/GridCost").GetComponent<UIItemGrid>();
        UIForgingItemSlot _itemSlot = root.transform.FindChild("item").GetComponent<UIForgingItemSlot>();
        _itemSlot.IsEnable = _selectItemEnable;
        GameObject _btnForging = root.transform.FindChild("_btnForing").gameObject;
        GameObject _btnFastForging = root.transform.FindChild("_btnFastForing").gameObject;

        ForgingCfg _fgCfg = _selectedData._fgCfg;
        ResItemConfig _itemCfg = SingleObj<ItemMgr>.Inst.GetItemConfig((uint)_fgCfg.iItemID);

        _btnForging.SetActive(_itemSlot.IsEnable);
        _btnFastForging.SetActive(_itemSlot.IsEnable);
        // Time and instant-cost labels, and the button handlers, are set only for forgeable picks;
        // locked picks keep the buttons hidden.
        if (_itemSlot.IsEnable == true)
        {
            UILabel _timeLabel = _btnForging.transform.FindChild("_lblTime").GetComponent<UILabel>();
            int buildTime = ForgingMgr.GetForgingTime((int)_itemCfg.fForgeTime, _fgCfg.iForgingTimeAdd);
            _timeLabel.text = StringUtility.GetTimeString(buildTime);
            UILabel _timeCostLabel = _btnFastForging.transform.FindChild("_lblFastCostNum").GetComponent<UILabel>();
            UIEventListener.Get(_btnForging).onClick = OnClickForing;
            UIEventListener.Get(_btnFastForging).onClick = OnClickImmediateForing;
            _timeCostLabel.text = _mgr.GetImmediateForgingCost(_fgCfg.iItemID, buildTime).ToString();
        }

        // The slot and cost-grid template are created lazily on the first fill and reused after
        // that.
        if (_itemSlot._itemSlot == null)
        {
            _itemSlot._itemSlot = SingleObj<ItemMgr>.Inst.GetEquipmentSlot(_itemSlot.gameObject, Vector3.zero, 0.9f, true, false, false);
            _itemSlot.mSelectSprite = _itemSlot._itemSlot.sprSelect;
        }
        if (_costGrid.m_template == null)
        {
            Transform tmplt = _costGrid.transform.FindChild("info_elem");
            _costGrid.m_template = tmplt.gameObject;
        }


        _itemSlot.SetItemData(_selectedData);
        _itemSlot.Dirty();
        _itemNameLabel.text = StringUtility.UTF8BytesToString(_itemCfg.szName);
        _itemNameLabel.color = SingleObj<ItemMgr>.Inst.GetColor((ITEM_QUALITY)_itemCfg.dwColor);
        _itemCountLabel.text = string.Format("拥有{0}件", SingleObj<ItemMgr>.Inst.GetItemCount((uint)_fgCfg.iItemID));
        //cost
        List<UIItemData> _costItemList = new List<UIItemData>();
        // Only the first min(wResTypeNum, array length) cost entries are shown: a type count of 3
        // with 4 array entries shows 3 costs.
        int itemNum = Mathf.Min(_itemCfg.wResTypeNum, _itemCfg.astForgingResCostList.Length);
        ItemResCost[] _costItem = _itemCfg.astForgingResCostList;

        // While forging runs, the cost list starts with an entry holding the forging item's id and
        // its remaining time, ahead of the resource costs.
        if (_mgr.CheckIsForgingState())
        {
            UIResCheckItemData _costData = new UIResCheckItemData();
            _costData._forgingItemID = (int)_mgr.ForgingNetData.dwResID;
            _costData._time = (int)ForgingMgr.GetForgingCountTime(_mgr.ForgingNetData.dwForgingTime);
            _costItemList.Add(_costData);
        }

        for (int i = 0; i < itemNum; ++i)
        {
            UIResCheckItemData _costData = new UIResCheckItemData();
            _costData._resType = (ITEM_TYPE)_costItem[i].wType;
            _costData._resNum = (int)_costItem[i].dwNum;
            _costItemList.Add(_costData);
        }
        _costGrid.DataProvider = _costItemList;
        LuaManager.Instance().TriggerTutorial(5, (int)GetFormType());
    }

    /// <summary>
    /// Fills the countdown panel from the manager's furnace data; it returns early if the panel is
    /// hidden or the item config is missing.
    /// </summary>
    void UpdateForgingView()
    {
        if (!_goForgingRoot.activeSelf)
            return;

        ComDtFurnaceData _forgingData = _mgr.ForgingNetData;
        ResItemConfig _itemCfg = SingleObj<ItemMgr>.Inst.GetItemConfig(_forgingData.dwResID);
        if (_itemCfg == null)
            return;

        _lblForgingName.text = StringUtility.UTF8BytesToString(_itemCfg.szName);
        _lblForgingName.color = SingleObj<ItemMgr>.Inst.GetColor((ITEM_QUALITY)_itemCfg.dwColor);
        UIForgingNetData _netData = new UIForgingNetData();
        _netData._data = _forgingData;
        _slotForgingNetItem.SetItemData(_netData);
        _slotForgingNetItem.nIndex = 0;
        _slotForgingNetItem.Dirty();
        ForgingCfg _fgCfg = _mgr.GetForgingCfgByItemID((int)_forgingData.dwResID);
        int totalTime = 0;
        int time = 0;
        // Without a forging config both times stay 0; remaining time is clamped so that an overdue
        // item shows 0, not a negative value.
        if (_fgCfg != null)
        {
            totalTime = ForgingMgr.GetForgingTime((int)_itemCfg.fForgeTime, _fgCfg.iForgingTimeAdd);
            time = (int)ForgingMgr.GetForgingCountTime(_forgingData.dwForgingTime);
            if (time < 0) time = 0;
        }
        _forgingCountDownTime.TotalTime = totalTime;
        _forgingCountDownTime.CountDownTime = time;
        // When the countdown ends, CheckGetForgingItem runs and asks the server to hand over the
        // finished item.
        _forgingCountDownTime.TimeEndCallBack = CheckGetForgingItem;
        _spFastCostIcon.atlas = GlobalFunction.GetCoinIconUIAtlas();
        _spFastCostIcon.spriteName = GlobalFunction.GetCoinIconUISpriteName(ITEM_TYPE.ITEM_TYPE_DIAMOND);
        // Fast-forging price is computed from the clamped remaining seconds, so it matches the
        // countdown just set.
        _lblFastCostNum.text = ForgingMgr.GetFastForgingCost(time).ToString();
        UIEventListener.Get(_btnFastForing).onClick = OnClickFastForing;
        UIEventListener.Get(_btnItemForging).onClick = OnClickItemForing;
    }

    /// <summary>
    /// Sends the collect request only when the manager reports the complete state, so it is
    /// harmless to call on open or when the timer ends.
    /// </summary>
    void CheckGetForgingItem()
    {
        if (_mgr.CheckIsCompleteState())
            _mgr.SendNetForgingReq(_mgr.ForgingNetData.dwResID, BUILDING_OP_DEF.BUILDING_OP_GET_FORGING);
    }

    /// <summary>
    /// Starts forging the picked item; a second forge while one is running is refused locally with
    /// a tip.
    /// </summary>
    void OnClickForing(GameObject obj)
    {
        LuaManager.Instance().EndTutorial();
        if (_mgr.CheckIsForgingState())
        {
            SoundManager.Instance().PlayAudioEffect("common_upgrade_fail");
            FloatingTipManager.Instance.PopMsgBox(MultiLangDataManager.Instance().GetLangString("已有装备正在锻造!"));
        }
        else
        {
            _goSelecteInfoRoot.SetActive(false);
            int itemID = _selectedData._fgCfg.iItemID;
            int costDM = 0;
            List<ItemResCost> lackRes = null;
            LuaManager.Instance().EndTutorial();
            // On a shortfall, costDM is the diamond price to cover it and lackRes lists the
            // missing amounts that feed the confirm box.
            bool isEnoughRes = _mgr.CheckIsEnoughRes(itemID, out costDM, out lackRes);
            if (isEnoughRes)
            {
                SoundManager.Instance().PlayAudioEffect("common_button");
                _mgr.SendNetForgingReq((uint)itemID, BUILDING_OP_DEF.BUILDING_OP_FORGING);
            }
            else
            {
                string str = "您的资源不足以锻造该装备，花费[465AE1]" + costDM + "钻石[-]可以补齐资源！是否确认这样做？\n缺少资源：";
                int wood = _mgr.GetResNumFromList(ITEM_TYPE.ITEM_TYPE_WOOD, lackRes);
                int metal = _mgr.GetResNumFromList(ITEM_TYPE.ITEM_TYPE_IRON, lackRes);
                int stone = _mgr.GetResNumFromList(ITEM_TYPE.ITEM_TYPE_CRYSTAL, lackRes);
                int gold = _mgr.GetResNumFromList(ITEM_TYPE.ITEM_TYPE_GOLDCOIN, lackRes);
                SoundManager.Instance().PlayAudioEffect("common_button");
                ShowMsg(str, wood, metal, stone, gold, btn =>
                {
                    // Balance is read again when OK is pressed, since it may have changed while
                    // the box was open.
                    int myMoney = GlobalFunction.GetResValue(ITEM_TYPE.ITEM_TYPE_DIAMOND);
                    if (myMoney < costDM)
                    {
                        SoundManager.Instance().PlayAudioEffect("common_upgrade_fail");
                        FloatingTipManager.Instance.PopMsgBox(MultiLangDataManager.Instance().GetLangString("钻石不足"));
                    }
                    else
                    {
                        SoundManager.Instance().PlayAudioEffect("common_lose_diamond");
                        _mgr.SendNetForgingReq((uint)itemID, BUILDING_OP_DEF.BUILDING_OP_FORGING);
                    }
                });
            }
        }
    }
    /// <summary>
    /// Fills the confirm box: each resource label is shown only for a positive amount, and
    /// re-enabling the UIGrid lays out the labels still visible.
    /// </summary>
    void ShowMsg(string str, int w, int i, int c, int g, UIEventListener.VoidDelegate OnOk)
    {
        if (gMsg == null) return;
        gMsg.transform.FindChild("Info/Text").GetComponent<UILabel>().text = str;
        UILabel wood = gMsg.transform.FindChild("Info/Res/Wood").GetComponent<UILabel>();
        wood.text = w.ToString();
        wood.gameObject.SetActive(w > 0);
        UILabel metal = gMsg.transform.FindChild("Info/Res/Iron").GetComponent<UILabel>();
        metal.text = i.ToString();
        metal.gameObject.SetActive(i > 0);
        UILabel stone = gMsg.transform.FindChild("Info/Res/Crystal").GetComponent<UILabel>();
        stone.text = c.ToString();
        stone.gameObject.SetActive(c > 0);
        UILabel gold = gMsg.transform.FindChild("Info/Res/Gold").GetComponent<UILabel>();
        gold.text = g.ToString();
        gold.gameObject.SetActive(g > 0);
        gMsg.transform.FindChild("Info/Res").GetComponent<UIGrid>().enabled = true;
        gMsg.SetActive(true);

        GameObject btn = gMsg.transform.FindChild("Info/OK").gameObject;
        // OK runs the caller's callback and then hides the box; Cancel only hides it. If gMsg is
        // missing, nothing is shown and the callback never runs.
        UIEventListener.Get(btn).onClick = obj =>
        {
            if (OnOk != null)
                OnOk(obj);
            gMsg.SetActive(false);
        };
        btn = gMsg.transform.FindChild("Info/Cancel").gameObject;
        UIEventListener.Get(btn).onClick = obj =>
        {
            SoundManager.Instance().PlayAudioEffect("common_back");
            gMsg.SetActive(false);
        };
    }

    /// <summary>
    /// Speed-up by items: needs the furnace's build info, and opens the accelerate form only if the
    /// player holds at least one forging speed-up item.
    /// </summary>
    void OnClickItemForing(GameObject obj)
    {
        BuildInfo buildInfo = SingleObj<CityMgr>.Inst.GetBuildInfo(BUILDING_TYPE_DEF.BUILDING_TYPE_FURNACE);
        if (buildInfo == null)
            return;
        List<ItemCell> _accItemList = SingleObj<ItemMgr>.Inst.GetAccItemsByFuncType(ITEM_FUNC_TYPE.ITEM_FUNC_FORGING_SPEEDUP, false);
        if (_accItemList.Count > 0)
        {
            FormManager.Instance().PushForm("ItemAccelerateForm");
            SoundManager.Instance().PlayAudioEffect("common_button");
            if (ItemAccelerateForm.Instance != null)
                ItemAccelerateForm.Instance.ShowAccForm(buildInfo);
        }
        else
        {
            SoundManager.Instance().PlayAudioEffect("common_upgrade_fail");
            FloatingTipManager.Instance.PopMsgBox(MultiLangDataManager.Instance().GetLangString("没有可用于加速的道具"));
        }
    }

    /// <summary>
    /// Instant forge of the picked item; the cost is computed as in UpdateSelectSubView, so the
    /// charged price matches the price shown.
    /// </summary>
    void OnClickImmediateForing(GameObject obj)
    {
        SoundManager.Instance().PlayAudioEffect("common_button");
        var fgCfg = _selectedData._fgCfg;
        ResItemConfig itemCfg = SingleObj<ItemMgr>.Inst.GetItemConfig((uint)fgCfg.iItemID);
        int buildTime = ForgingMgr.GetForgingTime((int)itemCfg.fForgeTime, fgCfg.iForgingTimeAdd);
        int costDM = _mgr.GetImmediateForgingCost(fgCfg.iItemID, buildTime);
        int myMoney = GlobalFunction.GetResValue(ITEM_TYPE.ITEM_TYPE_DIAMOND);
        // Balance is checked before the confirmation box, and the request is sent on confirm
        // without a second check.
        if (myMoney < costDM)
        {
            FloatingTipManager.Instance.PopMsgBox(MultiLangDataManager.Instance().GetLangString("钻石不足"));
        }
        else
        {
            MessageBoxManager.Instance.PopMsgBox("", string.Format(MultiLangDataManager.Instance().GetLangString("立即完成锻造,需要花费[465AE1]{0}钻石[-]，是否确认？"), costDM), MultiLangDataManager.Instance().GetLangString("取消"), null, MultiLangDataManager.Instance().GetLangString("确定"), box =>
            {
                _mgr.SendNetForgingReq((uint)fgCfg.iItemID, BUILDING_OP_DEF.BUILDING_OP_FASTFORGING);
            });
        }
    }

    /// <summary>
    /// Offers to cancel the current forge; the refund per resource is its cost times fRatioCancel.
    /// </summary>
    void OnClickCancelForing(GameObject obj)
    {
        float prect = SingleObj<CityMgr>.Inst.CityConfig.fRatioCancel * 100;
        var fgCfg = _mgr.GetForgingCfgByItemID((int)_mgr.ForgingNetData.dwResID);
        ResItemConfig itemCfg = SingleObj<ItemMgr>.Inst.GetItemConfig(_mgr.ForgingNetData.dwResID);
        int itemNum = Mathf.Min(itemCfg.wResTypeNum, itemCfg.astForgingResCostList.Length);
        int cost, wood, metal, stone, gold;
        cost = wood = metal = stone = gold = 0;
        for (int i = 0; i < itemNum; ++i)
        {
            var type = (ITEM_TYPE)itemCfg.astForgingResCostList[i].wType;
            // Example: fRatioCancel 0.5 gives prect 50, and a cost of 1001 gives 1001*50/100 =
            // 500.5, which the int cast cuts to 500.
            int value = (int)(itemCfg.astForgingResCostList[i].dwNum * prect / 100);
            // Only gold, wood, iron and crystal are shown; other types are skipped, and a repeated
            // type keeps its last value.
            switch (type)
            {
                case ITEM_TYPE.ITEM_TYPE_GOLDCOIN:
                    gold = value;
                    break;
                case ITEM_TYPE.ITEM_TYPE_WOOD:
                    wood = value;
                    break;
                case ITEM_TYPE.ITEM_TYPE_IRON:
                    metal = value;
                    break;
                case ITEM_TYPE.ITEM_TYPE_CRYSTAL:
                    stone = value;
                    break;
            }
        }
        string str = string.Format("取消建设后将返还[465AE1]{0}%[-]的资源，退还全部加速道具 \n返还资源：", prect);
        ShowMsg(str, wood, metal, stone, gold, btn =>
        {
            _mgr.SendNetForgingReq(_mgr.ForgingNetData.dwResID, BUILDING_OP_DEF.BUILDING_OP_CANCLE_FORGING);
        });
    }

    /// <summary>
    /// Finishes the running forge with diamonds, priced from the countdown's remaining seconds
    /// rounded down when clicked.
    /// </summary>
    void OnClickFastForing(GameObject obj)
    {
        SoundManager.Instance().PlayAudioEffect("common_button");
        int time = Mathf.FloorToInt(_forgingCountDownTime.CountDownTime);
        int costDM = ForgingMgr.GetFastForgingCost(time);
        string strContent = string.Format("立即完成锻造,需要花费[465AE1]{0}钻石[-]，是否确认？", costDM);
        MessageBoxManager.Instance.PopMsgBox("", strContent, "取消", null, "确定", box =>
        {
            // Here the balance is checked after confirmation, when OK is pressed.
            int myMoney = GlobalFunction.GetResValue(ITEM_TYPE.ITEM_TYPE_DIAMOND);
            if (myMoney >= costDM)
                _mgr.SendNetForgingReq(_mgr.ForgingNetData.dwResID, BUILDING_OP_DEF.BUILDING_OP_FASTFORGING);
            else FloatingTipManager.Instance.PopMsgBox(MultiLangDataManager.Instance().GetLangString("钻石不足"));
        });

    }

    /// <summary>
    /// On a completion message the detail popup closes so it does not show the state from before
    /// forging ended.
    /// </summary>
    void OnForgingComplete(object obj = null)
    {
        _goSelecteInfoRoot.SetActive(false);
    }

    public override void DoDestroy()
    {
        Instance = null;
        base.DoDestroy();
    }

    /// <summary>
    /// Scrolls the list so the target widget lies inside the panel's clip area. It uses the panel's
    /// constrain offset, kept only on the scroll view's movement axis.
    /// </summary>
    public void ScrollToTarget(Transform target)
    {
        if (ScrollView.panel == null)
            return;
        Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds(ScrollView.panel.cachedTransform, target);
        Vector3 min = bounds.min;
        Vector3 max = bounds.max;
        float pixelScale = 1f;
        if (pixelScale != 1f)
        {
            min /= pixelScale;
            max /= pixelScale;
        }
        Vector3 offset = ScrollView.panel.CalculateConstrainOffset(min, max) * pixelScale;
        if (ScrollView.movement == UIScrollView.Movement.Horizontal)
        {
            offset = new Vector3(offset.x, 0f, 0f);
        }
        else if (ScrollView.movement == UIScrollView.Movement.Vertical)
        {
            offset = new Vector3(0f, offset.y, 0f);
        }
        else
        {
            offset = new Vector3(offset.x, offset.y, 0f);
        }
        // Offsets with a squared length of 0.1 or less are ignored. The spring mode animates to a
        // rounded position, and other drag modes jump at once.
        if (offset.sqrMagnitude > 0.1f)
        {
            if (ScrollView.dragEffect == UIScrollView.DragEffect.MomentumAndSpring)
            {
                Vector3 localPosition = ScrollView.transform.localPosition + offset;
                localPosition.x = Mathf.Round(localPosition.x);
                localPosition.y = Mathf.Round(localPosition.y);
                SpringPanel.Begin(ScrollView.panel.gameObject, localPosition, 13f).strength = 8f;
            }
            else
            {
                ScrollView.MoveRelative(offset);
            }
        }
    }
}
