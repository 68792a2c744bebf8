/*
 * Shows the reinforcements received on a two-pane screen. The left grid lists ReinforcementInfo
 * entries from ReinforcementsInfoMgr, and the right grid shows the armies of the selected entry,
 * fetched through RequestReinforcementDetailInfo. OnOpen subscribes to the manager's add, delete,
 * update and tower-count events, which OnClose removes again; it then copies the current list and
 * auto-selects a row. The selected row is kept in _currentSelectInfo, which drives the detail
 * request, the send-back button's visibility and the troop-back request. Empty lists show
 * placeholder labels instead.
 */
using Assets.Scripts.Common;
using UnityEngine;
using System.Collections.Generic;

public class ReinforcementsInfoForm : Form
{
    UISprite _btnSendBack;
    UILabel _lblNoArmyInfo;
    UIItemGrid _mGridDetail;
    Transform _slot_RFMArmyDetailSlot;
    UILabel _lblTeamNum;
    UILabel _lblNoRFMInfo;
    UIItemGrid _mGrid;
    Transform _slot_RFMInfoSlot;
    UIButton _btnClose;
    public UISprite btnSendBack	{ get { return _btnSendBack;	} }
    public UILabel lblNoArmyInfo	{ get { return _lblNoArmyInfo;	} }
    public UIItemGrid mGridDetail	{ get { return _mGridDetail;	} }
    public Transform slot_RFMArmyDetailSlot	{ get { return _slot_RFMArmyDetailSlot;	} }
    public UILabel lblTeamNum	{ get { return _lblTeamNum;	} }
    public UILabel lblNoRFMInfo	{ get { return _lblNoRFMInfo;	} }
    public UIItemGrid mGrid	{ get { return _mGrid;	} }
    public Transform slot_RFMInfoSlot	{ get { return _slot_RFMInfoSlot;	} }
    public UIButton btnClose	{ get { return _btnClose;	} }

    void DoRegisterItem()
    {
        _btnSendBack = Util.Get<UISprite>(gameObject,"out_btnSendBack");
        UIEventListener.Get(_btnSendBack.gameObject).onClick = btnSendBackClick;
        _lblNoArmyInfo = Util.Get<UILabel>(gameObject,"ListRight/out_lblNoArmyInfo");
        _mGridDetail = Util.Get<UIItemGrid>(gameObject,"ListRight/scrollView/out_mGridDetail");
        _slot_RFMArmyDetailSlot = Util.Get<Transform>(gameObject,"ListRight/scrollView/out_mGridDetail/out_slot_RFMArmyDetailSlot");
        _lblTeamNum = Util.Get<UILabel>(gameObject,"out_lblTeamNum");
        _lblNoRFMInfo = Util.Get<UILabel>(gameObject,"ListLeft/out_lblNoRFMInfo");
        _mGrid = Util.Get<UIItemGrid>(gameObject,"ListLeft/scrollView/out_mGrid");
        _slot_RFMInfoSlot = Util.Get<Transform>(gameObject,"ListLeft/scrollView/out_mGrid/out_slot_RFMInfoSlot");
        UIEventListener.Get(_slot_RFMInfoSlot.gameObject).onClick = slot_RFMInfoSlotClick;
        _btnClose = Util.Get<UIButton>(gameObject,"out_btnClose");
        UIEventListener.Get(_btnClose.gameObject).onClick = btnCloseClick;
    }

    void Awake()
    {
        DoRegisterItem();

        mGrid.m_template = slot_RFMInfoSlot.gameObject;
        // Each grid template is the prefab child found above, given its slot component through
        // Util.Add.
        Util.Add<RFMInfoSlot>(mGrid.m_template);

        mGridDetail.m_template = slot_RFMArmyDetailSlot.gameObject;
        Util.Add<RFMArmyDetailSlot>(mGridDetail.m_template);

        // Any selection mGrid reports through _OnSelect lands in OnReinForcementSlotSelected.
        mGrid._OnSelect = OnReinForcementSlotSelected;
    }

    #region override functions
    protected override void OnOpen()
    {
        SingleObj<ReinforcementsInfoMgr>.Inst.OnReinForcementInfoUpdate += OnReinForcementUpdate;
        SingleObj<ReinforcementsInfoMgr>.Inst.OnReinForcementInfoDelete += OnReinForcementDel;
        SingleObj<ReinforcementsInfoMgr>.Inst.OnReinForcementInfoAdd += OnReinForcementAdd;
        SingleObj<ReinforcementsInfoMgr>.Inst.OnReinForcementTowerCntUpdate += RefreshArriveTowerCnt;

        var list = SingleObj<ReinforcementsInfoMgr>.Inst.GetMyAllReinforcementsInfo();

        // Rebuilt as a fresh copy on each open, because the add and delete events edit this list
        // in place.
        _reinforcementDataProvider.Clear();

        foreach (var item in list)
        {
            _reinforcementDataProvider.Add(item);
        }

        RefreshReinForcementContent();
        mGrid.SelectAutoItemSlot();
        RefreshArriveTowerCnt();
    }


    void RefreshArriveTowerCnt()
    {
        // Reads received/capacity, with the capacity taken from WarDataMgr, for example 4/10.
        lblTeamNum.text = SingleObj<ReinforcementsInfoMgr>.Inst.ReinforcementTowerCnt + "/" +
            ResDataSingleton<WarDataMgr>.Instance().GetEmbassyCanContainTowerNum();

        // Send back shows only once the selected entry has arrived, meaning its ArriveTime is at
        // or before the current server second.
        if (_currentSelectInfo != null)
            btnSendBack.gameObject.SetActive(_currentSelectInfo.ArriveTime <= HeartBeat.Instance.CurrentServerSec);
    }

    protected override void OnClose()
    {
        SingleObj<ReinforcementsInfoMgr>.Inst.OnReinForcementInfoUpdate -= OnReinForcementUpdate;
        SingleObj<ReinforcementsInfoMgr>.Inst.OnReinForcementInfoDelete -= OnReinForcementDel;
        SingleObj<ReinforcementsInfoMgr>.Inst.OnReinForcementInfoAdd -= OnReinForcementAdd;
        SingleObj<ReinforcementsInfoMgr>.Inst.OnReinForcementTowerCntUpdate -= RefreshArriveTowerCnt;
    }
    #endregion

    readonly List<UIItemData> _reinforcementDataProvider = new List<UIItemData>();

    void OnReinForcementSlotSelected(UIItemSlot slot)
    {
        if (slot == null)
            return;
        _currentSelectInfo = slot.GetItemData<ReinforcementInfo>();

        // The army grid refreshes in RefreshArmyInfo when the manager answers, not here.
        SingleObj<ReinforcementsInfoMgr>.Inst.RequestReinforcementDetailInfo(_currentSelectInfo.NewsId, RefreshArmyInfo);
    }

    void RefreshArmyInfo(PlayerLeadArmyInfo info)
    {
        btnSendBack.gameObject.SetActive(_currentSelectInfo.ArriveTime <= HeartBeat.Instance.CurrentServerSec);

        _armysDataProvider.Clear();

        foreach (var item in info.ArmyInfoList)
        {
            _armysDataProvider.Add(item);
        }
        RefreshArmysContent();
    }

    void RefreshReinForcementContent()
    {
        mGrid.DataProvider = _reinforcementDataProvider;
        if (mGrid.DataProvider.Count == 0)
        {
            // With no entries the army pane is cleared too, so it does not keep the last
            // selection's armies.
            _armysDataProvider.Clear();
            RefreshArmysContent();

            lblNoRFMInfo.gameObject.SetActive(true);
        }
        else
        {
            lblNoRFMInfo.gameObject.SetActive(false);
        }


    }

    readonly List<UIItemData> _armysDataProvider = new List<UIItemData>();

    void RefreshArmysContent()
    {
        mGridDetail.DataProvider = _armysDataProvider;
        lblNoArmyInfo.gameObject.SetActive(mGridDetail.DataProvider.Count == 0);
    }

    void OnReinForcementUpdate(ulong newsId)
    {
        if (_currentSelectInfo == null)
            return;
        // Only an update to the selected entry refetches its armies.
        if (_currentSelectInfo.NewsId != newsId)
            return;
        SingleObj<ReinforcementsInfoMgr>.Inst.RequestReinforcementDetailInfo(_currentSelectInfo.NewsId,RefreshArmyInfo);
    }

    void OnReinForcementAdd(ulong newsId)
    {
        ReinforcementInfo info = SingleObj<ReinforcementsInfoMgr>.Inst.GetReinforcementsInfoByNewsId(newsId);
        if (info == null)
            return;
        // New entries go to the end, and the grid is reassigned the same list so it redraws.
        _reinforcementDataProvider.Add(info);

        RefreshReinForcementContent();
    }

    void OnReinForcementDel(ulong newsId)
    {
        foreach (var item in _reinforcementDataProvider)
        {
            ReinforcementInfo info = item as ReinforcementInfo;
            if (info == null)
                continue;

            if (newsId != info.NewsId)
                continue;
            // Removing inside the foreach works only because of the break right after it, since
            // another MoveNext on the changed list would throw.
            _reinforcementDataProvider.Remove(item);
            RefreshReinForcementContent();
            // If the removed entry was the selected one, a new row is auto-selected so the detail
            // pane follows.
            if (_currentSelectInfo != null && info.NewsId == _currentSelectInfo.NewsId)
                mGrid.SelectAutoItemSlot();
            break;
        }
    }

    ReinforcementInfo _currentSelectInfo;

    void btnCloseClick(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");
        MonoSingleton<FormManager>.Instance().PopForm();
    }

    void btnSendBackClick(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        if (_currentSelectInfo == null)
            return;
        uint posId;
        ushort cityId, sceneId;
        // Resolves the city and scene of the troop tied to this NewsId, then asks for that troop
        // to return as an assistance troop. sceneId is cast to byte for the request.
        SingleObj<ArmyMgr>.Inst.ResolveTroopInfo(_currentSelectInfo.NewsId, out posId, out cityId, out sceneId);
        SingleObj<ArmyMgr>.Inst.RequestTroopBack(PkgCS.TROOP_STATE.TROOP_STATE_HELP, PkgCS.TROOP_PROGRESS.TROOP_PROGRESS_DOING, PkgCS.eComeBackType.eComeBackType_Assistance, cityId, (byte)sceneId, null);
    }

    void slot_RFMInfoSlotClick(GameObject button)
    {

    }
}
