/*
 * Drives the grid-style activity page. Init loads the activity's title image, builds one
 * UIActivityProgressData per progress entry and hands that list to an item grid whose slots use
 * the ProcessSlot_Grid template. Selecting a node, either by the user or through Refresh, runs
 * OnSelectProgcess, which fills the detail area with that entry's awards, claim button and
 * markers. The claim button asks the activity to handle the selected entry's award index. Init
 * must run before Refresh, because Refresh reads the activity data that Init stores.
 */
using Assets.Scripts.Common;
using PkgCS;
using System;
using System.Collections.Generic;
using UnityEngine;
using Assets.Scripts.Info.Activity;
using RESINFO;
using AwardItem = RESINFO.AwardItem;

public class ActivelyType_Grid : UBehaviorEx
{
    private Transform _loading;
    /// <summary>
    /// Auto Generated Code
    /// </summary>
    public Transform loading
    {
        get
        {
            return _loading;
        }
    }

    private UILabel _activelyDec;
    /// <summary>
    /// Auto Generated Code
    /// </summary>
    public UILabel activelyDec
    {
        get
        {
            return _activelyDec;
        }
    }

    private UIScrollView _scroll;
    /// <summary>
    /// Auto Generated Code
    /// </summary>
    public UIScrollView scroll
    {
        get
        {
            return _scroll;
        }
    }

    private UIItemGrid _grid;
    /// <summary>
    /// Auto Generated Code
    /// </summary>
    public UIItemGrid grid
    {
        get
        {
            return _grid;
        }
    }

    private Transform _slot_ProcessSlot_Grid;
    /// <summary>
    /// Auto Generated Code
    /// </summary>
    public Transform slot_ProcessSlot_Grid
    {
        get
        {
            return _slot_ProcessSlot_Grid;
        }
    }

    private Transform _goRightBracket;
    /// <summary>
    /// Auto Generated Code
    /// </summary>
    public Transform goRightBracket
    {
        get
        {
            return _goRightBracket;
        }
    }

    private UILabel _title;
    /// <summary>
    /// Auto Generated Code
    /// </summary>
    public UILabel title
    {
        get
        {
            return _title;
        }
    }

    private Transform _mainAward;
    /// <summary>
    /// Auto Generated Code
    /// </summary>
    public Transform mainAward
    {
        get
        {
            return _mainAward;
        }
    }

    private Transform _selectFinishEff;
    /// <summary>
    /// Auto Generated Code
    /// </summary>
    public Transform selectFinishEff
    {
        get
        {
            return _selectFinishEff;
        }
    }

    private UIGrid _awardsGrid;
    /// <summary>
    /// Auto Generated Code
    /// </summary>
    public UIGrid awardsGrid
    {
        get
        {
            return _awardsGrid;
        }
    }

    private Transform _selectProcessSlotFinish;
    /// <summary>
    /// Auto Generated Code
    /// </summary>
    public Transform selectProcessSlotFinish
    {
        get
        {
            return _selectProcessSlotFinish;
        }
    }

    private UIButton _getAward;
    /// <summary>
    /// Auto Generated Code
    /// </summary>
    public UIButton getAward
    {
        get
        {
            return _getAward;
        }
    }

    private Transform _goBtnEffect;
    /// <summary>
    /// Auto Generated Code
    /// </summary>
    public Transform goBtnEffect
    {
        get
        {
            return _goBtnEffect;
        }
    }

    private UITexture _titleLogo;
    /// <summary>
    /// Auto Generated Code
    /// </summary>
    public UITexture titleLogo
    {
        get
        {
            return _titleLogo;
        }
    }




    /// <summary>
    /// Auto Generated Code
    /// </summary>
    private void DoRegisterItem()
    {
        // All paths are relative to this component's object; Awake runs this before touching any
        // field, and the fields stay null until it does.
        _loading = Util.Get<Transform>(gameObject, "out_loading");
        _activelyDec = Util.Get<UILabel>(gameObject, "out_activelyDec");
        _scroll = Util.Get<UIScrollView>(gameObject, "out_scroll");
        _grid = Util.Get<UIItemGrid>(gameObject, "out_scroll/out_grid");
        _slot_ProcessSlot_Grid = Util.Get<Transform>(gameObject, "out_scroll/out_grid/out_slot_ProcessSlot_Grid");
        UIEventListener.Get(_slot_ProcessSlot_Grid.gameObject).onClick = slot_ProcessSlot_GridClick;
        _goRightBracket = Util.Get<Transform>(gameObject, "selectProcess/out_goRightBracket");
        _title = Util.Get<UILabel>(gameObject, "selectProcess/out_title");
        _mainAward = Util.Get<Transform>(gameObject, "selectProcess/out_mainAward");
        _selectFinishEff = Util.Get<Transform>(gameObject, "selectProcess/out_mainAward/out_selectFinishEff");
        _awardsGrid = Util.Get<UIGrid>(gameObject, "selectProcess/out_awardsGrid");
        _selectProcessSlotFinish = Util.Get<Transform>(gameObject, "selectProcess/out_selectProcessSlotFinish");
        _getAward = Util.Get<UIButton>(gameObject, "selectProcess/out_getAward");
        UIEventListener.Get(_getAward.gameObject).onClick = getAwardClick;
        _goBtnEffect = Util.Get<Transform>(gameObject, "selectProcess/out_getAward/out_goBtnEffect");
        _titleLogo = Util.Get<UITexture>(gameObject, "out_titleLogo");
    }

    /// <summary>
    /// Derived on each read from the selected grid slot, so it is null until a node is selected and
    /// follows _selectProgressSlot as it changes.
    /// </summary>
    private UIActivityProgressData _selectProgressData { get { if (null == _selectProgressSlot) return null; return _selectProgressSlot.GetItemData<UIActivityProgressData>(); } }

    private UIActivityData _activityData;
    private UIEquipmentSlot _mainAwardItemslot;
    /// <summary>
    /// Reused across Init calls: Reset clears this list rather than replacing it, and Init refills
    /// it before giving it to the grid.
    /// </summary>
    private List<UIItemData> _dataProvider = new List<UIItemData>();
    private UIItemSlot _selectProgressSlot = null;

    private void Awake()
    {
        DoRegisterItem();
        // The template gets the ProcessSlot_Grid component before it is assigned to the grid, so
        // slots made from it carry the node logic that reads UIActivityProgressData.
        Util.Add<ProcessSlot_Grid>(_slot_ProcessSlot_Grid.gameObject);
        this.grid.m_template = _slot_ProcessSlot_Grid.gameObject;
        this.grid._OnSelect = OnSelectProgcess;

        // Reuses a child named MainAwardItem if one exists; otherwise it creates a 0.9-scale
        // equipment slot and gives it that name, so a later lookup finds it instead of adding a
        // second one.
        _mainAwardItemslot = Util.Get<UIEquipmentSlot>(mainAward.transform, "MainAwardItem");
        if(null == _mainAwardItemslot)
        {
            _mainAwardItemslot = ItemMgr.Inst.GetEquipmentSlot(mainAward.gameObject, Vector3.zero, 0.9f, true, true, true);
            _mainAwardItemslot.name = "MainAwardItem";
        }        
                
    }

    public void Init(UIActivityData activity)
    {
        // Reset first drops the previous activity, selection and entries, so switching activities
        // starts clean and the entry list does not grow.
        Reset();
        _activityData = activity;
        titleLogo.gameObject.SetActive(false);
        loading.gameObject.SetActive(true);
        NetImageMgr.Instance().GetTexture(_activityData.activity.Res.IconUrl, titleLogo, () =>
        {
            titleLogo.gameObject.SetActive(true);
            loading.gameObject.SetActive(false);
        });
                        
        // Each entry's title, reward title and state are looked up by its iAwardIndex at this
        // moment; the state is a snapshot that changes only when Init runs again.
        foreach (ResActivityProgressInfo item in _activityData.activity.ProgressInfoList)
            _dataProvider.Add(new UIActivityProgressData(item, _activityData.activity.GetProcessTitle(item.iAwardIndex), _activityData.activity.GetProcessRewardTitle(item.iAwardIndex), _activityData.activity.GetProgressState(item.iAwardIndex)));

        grid.DataProvider = _dataProvider;

        // Scrolling is only enabled past seven nodes: with 7 entries the scroll view is disabled,
        // and with 8 it is enabled.
        if (_dataProvider.Count <= 7)
            scroll.enabled = false;
        else
            scroll.enabled = true;

        Refresh();


    }

    public void Reset()
    {
        _activityData = null;
        _selectProgressSlot = null;
        _dataProvider.Clear();
    }


    public void Refresh()
    {
        // With no remembered slot, the node at the highest awarded index is selected; otherwise
        // the same slot is reselected, so a refresh keeps the user's choice.
        int index = GetNowProcessIndex();

        if (null == _selectProgressSlot)
            grid.SelectItemSlot(index);
        else
            grid.SelectItemSlot(_selectProgressSlot);

        // The description always uses the highest awarded index, even when the user has selected
        // another node.
        activelyDec.text = _activityData.activity.GetNowProcessDec(index);

        // Notifies whoever listens on the activity data; CampaignTableSlot hooks this callback to
        // update its red marker.
        if (null != _activityData)
            _activityData.OnActivityStateChange();                
    }

    private void OnSelectProgcess(UIItemSlot slot)
    {
        if (slot == null)
            return;
        SoundManager.Instance().PlayAudioEffect("common_flip02");
        // Stored before _selectProgressData is read, because that property is derived from this
        // slot.
        _selectProgressSlot = slot;

        if (null != _selectProgressData)
        {
            ShowProgressData(_selectProgressData);
            title.text = _selectProgressData.rewardTitle;
        }
    }

    private void ShowProgressData(UIActivityProgressData slotdata)
    {
        ResActivityProgressInfo progressdata = slotdata.progressData;

        // With no awards, the award widgets keep whatever the previous selection showed; only the
        // bracket below moves.
        if(0 != progressdata.dwAwardCount)
        {            
            AwardItem item = progressdata.astAwards[0];
            // The first award is the main one; a stored count of 0 is shown as 1.
            _mainAwardItemslot.SetInfo((ITEM_TYPE)item.bType, item.dwId, item.dwNum > 0 ? item.dwNum : 1u);

            // Removes the previous selection's extra awards before the new ones are added; without
            // this they would pile up with each selection.
            ClearAwardGrid();


            UIEquipmentSlot slot = null;
            // Awards after the first become 0.7-scale slots in the side grid; with 3 awards, this
            // adds slots for entries 1 and 2.
            for (int i = 1; i < progressdata.dwAwardCount; ++i)
            {
                AwardItem a = progressdata.astAwards[i];
                slot = ItemMgr.Inst.GetEquipmentSlot(awardsGrid.gameObject, Vector3.zero, 0.7f, true, true, true);
                slot.name = "EqupmentItem";
                slot.SetInfo((ITEM_TYPE)a.bType, a.dwId, a.dwNum > 0 ? a.dwNum : 1u);
            }

            // The state is read live from the activity here, unlike the snapshot stored in
            // UIActivityProgressData.
            ActivityProgressState state = _activityData.activity.GetProgressState(progressdata.iAwardIndex);

            // Awarded hides the claim button, together with its child effect, and shows the
            // finished marker. Finish shows an enabled button with the effect. Ongoing shows a
            // disabled button without it. Any other state leaves these widgets as they were.
            if(ActivityProgressState.Awarded == state)
            {
                _selectProcessSlotFinish.gameObject.SetActive(true);
                getAward.gameObject.SetActive(false);
                Util.SetButtonEnable(getAward.gameObject, false, true);
            }
            else if (ActivityProgressState.Finish == state)
            {
                _selectProcessSlotFinish.gameObject.SetActive(false);
                getAward.gameObject.SetActive(true);
                Util.SetButtonEnable(getAward.gameObject, true, true);
                goBtnEffect.gameObject.SetActive(true);
            }
            else if(ActivityProgressState.Ongoing == state)
            {
                _selectProcessSlotFinish.gameObject.SetActive(false);
                getAward.gameObject.SetActive(true);
                Util.SetButtonEnable(getAward.gameObject, false, true);
                goBtnEffect.gameObject.SetActive(false);
            }

            // The main-award highlight shows only for entries with bIsImportant equal to 1 that
            // have not been claimed yet.
            if (ActivityProgressState.Awarded != state && 1 == progressdata.bIsImportant)
                selectFinishEff.gameObject.SetActive(true);
            else
                selectFinishEff.gameObject.SetActive(false);

            awardsGrid.enabled = true;
            slot = null;
        }

        // Places the closing bracket after the last extra award: with 3 awards and a cellWidth of
        // 80, x = -196 + 2 * 80 = -36, while y and z are kept.
        Vector3 pos = goRightBracket.localPosition;
        goRightBracket.localPosition = new Vector3(-196.0f + (progressdata.dwAwardCount - 1)* awardsGrid.cellWidth,
                                                            pos.y, pos.z);

    }

    /// <summary>
    /// Returns the highest iAwardIndex among entries already in the Awarded state, or 0 when none
    /// is awarded; for awarded indices 1 and 3 it returns 3. The result is used both as a grid
    /// position and as the description index.
    /// </summary>
    private int GetNowProcessIndex()
    {
        int index = 0;
        foreach (ResActivityProgressInfo item in _activityData.activity.ProgressInfoList)
        {
            if (_activityData.activity.GetProgressState(item.iAwardIndex) == ActivityProgressState.Awarded)
            {
                index = item.iAwardIndex > index ? item.iAwardIndex : index;
            }
        }

        return index;
    }

    private void ClearAwardGrid()
    {
        // Walks the children from last to first and destroys each one; Object.Destroy removes them
        // only after the current frame's update.
        List<Transform> childList = awardsGrid.GetChildList();
        for (int i =childList.Count; i > 0; i--)
        {
            Transform t = childList[i - 1];
            UnityEngine.Object.Destroy(t.gameObject);
        }
    }



    private void getAwardClick(GameObject button)
    {
        // Does nothing until a node is selected; after that, the activity handles the claim for
        // that entry's award index.
        if(null != _selectProgressData)
            _activityData.activity.Trigger(TriggerPoint.HandleProgress, _selectProgressData.progressData.iAwardIndex);
    }

    private void slot_ProcessSlot_GridClick(GameObject button)
    {
    }
}
