/*
 * Shows a two-pane view of attack entries: the left grid lists what ArmyMgr.GetAllAttackInfo
 * returns, and selecting a row fills the right pane with that entry's teams. Awake binds the node
 * references and row templates and routes grid selection to OnSelectSlot; OnOpen then loads the
 * list and calls gridAll.SelectAutoItemSlot. On selection the row's detail is either requested
 * from ArmyMgr or reused from the row, and RefreshSelectData shows the player team table or the
 * monster team table depending on troop state. _selectData and _selectSlot hold the current
 * selection and are shared by the selection handler, the asynchronous request callback and the
 * refresh.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Common;
using Assets.Scripts.Info.Activity;
using UnityEngine;

public class TowerSelectData : UIItemData
{
    public TowerCard Towercard;
    public bool IsSelect;
}

public class WarSituationForm:Form
{

    #region 变量部分

    private UIButton _btnWarSituation;

    private UIItemTable _tbMonsterTeam;

    private Transform _slot_WarSituationMonsterTeamSlot;

    private UIItemTable _tbTeam;

    private Transform _slot_WarSituationTeamSlot;

    private UIItemGrid _gridAll;

    private Transform _slot_WarSituationSlot;

    private UIButton _btnClose;

    /// <summary>
    /// Data of the selected left-hand row; the request callback compares against it to drop
    /// responses for rows no longer selected.
    /// </summary>
    private WarSituationData _selectData;

    /// <summary>
    /// Slot showing _selectData; RefreshSelectData marks it dirty so updated totals are redrawn.
    /// </summary>
    private UIItemSlot _selectSlot;

    /// <summary>
    /// Rows for gridAll, replaced in full on each OnOpen.
    /// </summary>
    private List<UIItemData> _dataProvider=new List<UIItemData>();

    public UIButton btnWarSituation
    {
        get { return _btnWarSituation; }
    }

    public UIItemTable tbMonsterTeam
    {
        get { return _tbMonsterTeam; }
    }

    public Transform slot_WarSituationMonsterTeamSlot
    {
        get { return _slot_WarSituationMonsterTeamSlot; }
    }

    public UIItemTable tbTeam
    {
        get { return _tbTeam; }
    }

    public Transform slot_WarSituationTeamSlot
    {
        get { return _slot_WarSituationTeamSlot; }
    }

    public UIItemGrid gridAll
    {
        get { return _gridAll; }
    }

    public Transform slot_WarSituationSlot
    {
        get { return _slot_WarSituationSlot; }
    }

    public UIButton btnClose
    {
        get { return _btnClose; }
    }

    #endregion

    #region 方法部分

    /// <summary>
    /// Looks up each named child under this form's GameObject and wires click handlers; the paths
    /// must match the prefab hierarchy, and Awake relies on these fields being set before it
    /// touches them.
    /// </summary>
    private void DoRegisterItem()
    {
        _btnWarSituation = Util.Get<UIButton>(gameObject, "objRight/out_btnWarSituation");

        UIEventListener.Get(_btnWarSituation.gameObject).onClick = btnWarSituationClick;

        _tbMonsterTeam = Util.Get<UIItemTable>(gameObject, "objRight/ListRight/scrollView/out_tbMonsterTeam");

        _slot_WarSituationMonsterTeamSlot =
            Util.Get<Transform>(gameObject, "objRight/ListRight/scrollView/out_tbMonsterTeam/out_slot_WarSituationMonsterTeamSlot");

        UIEventListener.Get(_slot_WarSituationMonsterTeamSlot.gameObject).onClick = slot_WarSituationMonsterTeamSlotClick;

        _tbTeam = Util.Get<UIItemTable>(gameObject, "objRight/ListRight/scrollView/out_tbTeam");

        _slot_WarSituationTeamSlot = Util.Get<Transform>(gameObject, "objRight/ListRight/scrollView/out_tbTeam/out_slot_WarSituationTeamSlot");

        UIEventListener.Get(_slot_WarSituationTeamSlot.gameObject).onClick = slot_WarSituationTeamSlotClick;

        _gridAll = Util.Get<UIItemGrid>(gameObject, "objLeft/ListLeft/scrollView/out_gridAll");

        _slot_WarSituationSlot = Util.Get<Transform>(gameObject, "objLeft/ListLeft/scrollView/out_gridAll/out_slot_WarSituationSlot");

        UIEventListener.Get(_slot_WarSituationSlot.gameObject).onClick = slot_WarSituationSlotClick;

        _btnClose = Util.Get<UIButton>(gameObject, "out_btnClose");

        UIEventListener.Get(_btnClose.gameObject).onClick = btnCloseClick;
    }

    void Awake()
    {
        DoRegisterItem();

        // Each template gets its slot component before it is assigned as its list's template, so
        // that list's rows are driven by that slot class.
        Util.Add<WarSituationSlot>(slot_WarSituationSlot);

        gridAll.m_template = slot_WarSituationSlot.gameObject;

        // Grid selections are routed to OnSelectSlot.
        gridAll._OnSelect = OnSelectSlot;

        Util.Add<WarSituationTeamSlot>(slot_WarSituationTeamSlot);

        tbTeam.m_template = slot_WarSituationTeamSlot.gameObject;

        Util.Add<WarSituationMonsterTeamSlot>(slot_WarSituationMonsterTeamSlot);

        tbMonsterTeam.m_template = slot_WarSituationMonsterTeamSlot.gameObject;

        btnWarSituation.gameObject.SetActive(false);
    }





    #endregion

    #region 界面打开关闭

    //界面打开时会调用
    protected override void OnOpen()
    {
        // The list is rebuilt on every opening, so rows reflect ArmyMgr's attack info at that
        // moment rather than a previous opening.
        _dataProvider = SingleObj<ArmyMgr>.Inst.GetAllAttackInfo().Cast<UIItemData>().ToList();

        gridAll.DataProvider = _dataProvider;

        gridAll.SelectAutoItemSlot();
    }

    #endregion

    #region 列表选中部分

    /// <summary>
    /// 检测标签列表选中
    /// </summary>
    /// <param name="slot"></param>
    private void OnSelectSlot(UIItemSlot slot)
    {
        // A null slot leaves the previous selection and the right pane unchanged.
        if (slot == null)
            return;

        _selectSlot = slot;

        _selectData = slot.GetItemData<WarSituationData>();

        // Without WarSituationData the new slot is kept as _selectSlot but _selectData is null and
        // nothing is redrawn.
        if (_selectData == null)
        {
            return;
        }

        // Detail is requested when none is cached, and also whenever GatherEndTime is non-zero, so
        // such rows are re-requested on every selection; otherwise the cached detail is redrawn
        // with the row's own TroopState.
        if (_selectData.DetatilData == null || _selectData.GatherEndTime != 0)
        {
            RequestTeamDetailInfo();
        }
        else
        {
            RefreshSelectData(_selectData,_selectData.TroopState);
        }
    }

    private void RequestTeamDetailInfo()
    {
        // The selection at request time is captured so the callback can tell whether another row
        // has been picked since; without this check a slow response could fill the right pane with
        // a different row's teams.
        WarSituationData requested = _selectData;

        SingleObj<ArmyMgr>.Inst.RequestAttackTeamDetailInfo(_selectData, (detail, troopState) =>
        {
            if (requested == _selectData)
            {
                RefreshSelectData(detail, troopState);
            }
        });
    }

    /// <summary>
    /// Also runs from the detail request callback, but only while the requested row is still
    /// selected; totals are written to _selectData and _selectSlot, the current
    /// selection, not to detail.
    /// </summary>
    private void RefreshSelectData(WarSituationData detail,byte troopState)
    {

        // Any state other than the monster state shows the player team table fed from DetatilData;
        // the monster state uses MonsterDetailData instead.
        if(troopState != (byte)PkgCS.TROOP_STATE.TROOP_STATE_MONSTER)
        {
            tbTeam.gameObject.SetActive(true);

            tbMonsterTeam.gameObject.SetActive(false);

            tbTeam.DataProvider = detail.DetatilData.TeamDatas.Cast<UIItemData>().ToList();

            int teamNum = 0;

            uint armyNum = 0;

            foreach (var teamData in detail.DetatilData.TeamDatas)
            {
                teamNum++;

                armyNum += (uint) teamData.ArmyNum;
            }

            // Example: teams with ArmyNum 100, 250 and 50 give teamNum 3 and armyNum 400; if the
            // row had TeamNum 2, both totals are written and the slot redrawn, but if it already
            // had 3 nothing is written, even when the army total differs.
            if (_selectData.TeamNum != teamNum)
            {
                _selectData.TeamNum = teamNum;

                _selectData.ArmyNum = armyNum;

                _selectSlot.Dirty(true);
            }
        }
        else
        {
            tbTeam.gameObject.SetActive(false);

            tbMonsterTeam.gameObject.SetActive(true);

            tbMonsterTeam.DataProvider = detail.MonsterDetailData.TeamDatas.Cast<UIItemData>().ToList();

            int teamNum = 0;

            uint armyNum = 0;

            foreach (var teamData in detail.MonsterDetailData.TeamDatas)
            {
                teamNum++;

                armyNum += (uint)teamData.ArmyNum;
            }

            // Same total update as the player branch, counted over the monster teams.
            if (_selectData.TeamNum != teamNum)
            {
                _selectData.TeamNum = teamNum;

                _selectData.ArmyNum = armyNum;

                _selectSlot.Dirty(true);
            }
        }
    }

    #endregion

    #region 按钮点击

    void btnWarSituationClick(GameObject button)
    {

    }

    void slot_WarSituationTeamSlotClick(GameObject button)
    {

    }

    void slot_RFMInfoSlotClick(GameObject button)
    {

    }

    void btnCloseClick(GameObject button)
    {
        MonoSingleton<FormManager>.Instance().PopForm();
    }

    void slot_WarSituationSlotClick(GameObject button)
    {
        
    }


    void slot_WarSituationMonsterTeamSlotClick(GameObject button)
    {
        
    }

    #endregion
}
