/*
 * Shows a paged list of gang combat entries fetched from the server twenty at a time, with a
 * pull-to-load marker below the rows. OnOpen clears the list and requests index 0, and each reply
 * stores the server's total and appends rows through AppendCombatInfo. Scrolling upward while
 * entries remain reveals the marker, and DoFixedUpdate flags a load once the marker rises past
 * loadPos. When scrolling stops, UpdateLoadList either requests the next page or snaps the view
 * back. _currentPageIndex, _totalInfoCnt, _needUpdata and _dataProvider are the state these steps
 * share.
 */
using System;
using System.Collections.Generic;
using PkgCS;
using Assets.Scripts.Common;

public class GangFightListForm : Form
{
    private UnityEngine.Transform _goScrollRefresh;
    public UnityEngine.Transform goScrollRefresh { get { return _goScrollRefresh; } }

    private UILabel _lblNoInfo;
    public UILabel lblNoInfo { get { return _lblNoInfo; } }

    private UnityEngine.Transform _loadEndPos;
    public UnityEngine.Transform loadEndPos { get { return _loadEndPos; } }

    private UnityEngine.Transform _loadPos;
    public UnityEngine.Transform loadPos { get { return _loadPos; } }

    private UIScrollView _scroll;
    public UIScrollView scroll { get { return _scroll; } }

    private UITable _tbAll;
    public UITable tbAll { get { return _tbAll; } }

    private UnityEngine.Transform _load;
    public UnityEngine.Transform load { get { return _load; } }

    private UIItemGrid _gridFightList;
    public UIItemGrid gridFightList { get { return _gridFightList; } }

    private UnityEngine.Transform _slot_GangMemberFightSlot;
    public UnityEngine.Transform slot_GangMemberFightSlot { get { return _slot_GangMemberFightSlot; } }

    private UIButton _btnBack;
    public UIButton btnBack { get { return _btnBack; } }

    private void DoRegisterItem()
    {
        _goScrollRefresh = Util.Get<UnityEngine.Transform>(this.gameObject, "out_goScrollRefresh");
        _lblNoInfo = Util.Get<UILabel>(this.gameObject, "out_goScrollRefresh/out_lblNoInfo");
        _loadEndPos = Util.Get<UnityEngine.Transform>(this.gameObject, "out_goScrollRefresh/out_loadEndPos");
        _loadPos = Util.Get<UnityEngine.Transform>(this.gameObject, "out_goScrollRefresh/out_loadPos");
        _scroll = Util.Get<UIScrollView>(this.gameObject, "out_goScrollRefresh/out_scroll");
        _tbAll = Util.Get<UITable>(this.gameObject, "out_goScrollRefresh/out_scroll/out_tbAll");
        _load = Util.Get<UnityEngine.Transform>(this.gameObject, "out_goScrollRefresh/out_scroll/out_tbAll/out_load");
        _gridFightList = Util.Get<UIItemGrid>(this.gameObject, "out_goScrollRefresh/out_scroll/out_tbAll/out_gridFightList");
        _slot_GangMemberFightSlot = Util.Get<UnityEngine.Transform>(this.gameObject, "out_goScrollRefresh/out_scroll/out_tbAll/out_gridFightList/out_slot_GangMemberFightSlot");
        _btnBack = Util.Get<UIButton>(this.gameObject, "out_btnBack");
        UIEventListener.Get(_btnBack.gameObject).onClick = btnBackClick;
    }

    private static GangFightListForm instance;
    public static GangFightListForm Instance { get { return instance; } private set { instance = value; } }

    void Awake()
    {
        DoRegisterItem();
        Instance = this;
        Util.Add<GangMemberFightSlot>(slot_GangMemberFightSlot.transform);
        gridFightList.m_template = slot_GangMemberFightSlot.gameObject;
        scroll.onMomentumMove += OnScrollMove;
        scroll.onStoppedMoving += OnScrollStopMove;
        load.gameObject.SetActive(false);
    }

    /// <summary>
    /// DoFixedUpdate sets this while the visible load marker is above loadPos, and UpdateLoadList
    /// reads and clears it.
    /// </summary>
    bool _needUpdata = false;

    List<UIItemData> _dataProvider = new List<UIItemData>();

    public void OnGatherTeamDismiss(ulong newsId)
    {
        foreach (var data in _dataProvider)
        {
            var fightData = data as GangFightData;
            if (fightData != null && fightData.NewsId == newsId)
            {
                // The loop breaks right after the removal because the list can't be enumerated
                // further once modified, so only the first entry with that news id is removed.
                _dataProvider.Remove(data);
                gridFightList.DataProvider = _dataProvider;
                lblNoInfo.gameObject.SetActive(_dataProvider.Count <= 0);
                break;
            }
        }
    }

    public override void DoDestroy()
    {
        Instance = null;
        base.DoDestroy();
    }

    /// <summary>
    /// _currentPageIndex is the start index of the last requested page and advances by 20.
    /// _totalInfoCnt starts at 1, so no marker appears before the first reply, because 0 + 20 &lt;
    /// 1 is false.
    /// </summary>
    short _currentPageIndex = 0;
    short _totalInfoCnt = 1;

    private void RequestWarInfoStartByIndex(short index)
    {
        CSPKG stcspkg =
            ssProtocolUtility.BuildCSPKG(CSCMDID.CS_GET_GANGWAR_INFO_REQ);
        stcspkg.stBody.stGetCombatDetailInfoReq.nIndex = index;
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(
            ref stcspkg,
            (CSMsgResult result, CSPKG rsMsg) =>
            {
                if (result != CSMsgResult.Success || rsMsg == null)
                    return;
                var rtninfo = rsMsg.stBody.stGetCombatDetailInfoRes;
                _totalInfoCnt = rtninfo.nNewCombatAllCnt;
                AppendCombatInfo(rtninfo);
            });
    }

    private void AppendCombatInfo(GetCombatDetailInfoRes res)
    {
        for (int i = 0; i < res.bCombatDetailListCnt; i++)
        {
            var cInfo = new GangFightData();
            cInfo.CopyFrom(res.astCombatDetailListInfo[i]);
            // When the opposing side has no players, one head entry is made with VIP level 0 and a
            // sprite looked up from bits 16 to 31 of NewsId; for example, NewsId 0x00120000 gives
            // key 0x0012.
            if (cInfo.OtherTeamInfo.PlayerCnt == 0)
            {
                cInfo.OtherTeamInfo.PlayerCnt = 1;
                var darkknightHead = new PlayerHeadData();
                darkknightHead.PlayerVipLevel = 0;
                darkknightHead.HeadSprite = ResDataSingleton<ActivityDataManager>.Instance().GetDarkKnightResInfo((ushort)((cInfo.NewsId >> 16) & 0xffff)).DarkKnightHead;
                cInfo.OtherTeamInfo.PlayerHeadDatas.Add(darkknightHead);
            }
            _dataProvider.Add(cInfo);
        }
        // Reassigning the whole list refreshes the grid, and the empty-state label is shown only
        // while there are no rows.
        gridFightList.DataProvider = _dataProvider;
        lblNoInfo.gameObject.SetActive(_dataProvider.Count <= 0);
    }

    private void OnScrollMove()
    {
        // Loading is offered only if another page of 20 exists. With a total of 45, index 20
        // allows it (40 < 45), but index 40 does not (60 < 45 fails). Positive y momentum shows
        // the marker, and any other momentum hides it.
        if (_currentPageIndex + 20 < _totalInfoCnt)
        {
            if (scroll.currentMomentum.y > 0)
            {
                load.gameObject.SetActive(true);
                tbAll.repositionNow = true;
            }
            else
            {
                load.gameObject.SetActive(false);
            }
        }
    }

    public override void DoFixedUpdate()
    {
        base.DoFixedUpdate();
        // The flag stays set after the marker drops back, until UpdateLoadList consumes it.
        if (load.gameObject.activeSelf)
        {
            if (load.position.y > loadPos.position.y)
            {
                _needUpdata = true;
            }
        }
    }

    private void OnScrollStopMove()
    {
        if(!load.gameObject.activeSelf)
            return;
        // Restarting by name keeps at most one pending UpdateLoadList, so several stops within
        // half a second collapse into one check.
        StopCoroutine("UpdateLoadList");
        StartCoroutine("UpdateLoadList");
    }

    private System.Collections.IEnumerator UpdateLoadList()
    {
        yield return new UnityEngine.WaitForSeconds(0.5f);
        load.gameObject.SetActive(false);
        if (_needUpdata)
        {
            //点了更新
            _needUpdata = false;
            // The next page is requested only if the marker still sits above loadEndPos after the
            // half-second wait. Otherwise the table is repositioned and the view is snapped to its
            // end with SetDragAmount(1, 1). The unflagged branch below snaps back the same way.
            if (load.position.y > loadEndPos.position.y) //满足加载条件
            {
                _currentPageIndex += 20;
                RequestWarInfoStartByIndex(_currentPageIndex);
            }
            else //返回
            {
                tbAll.repositionNow = true;
                scroll.SetDragAmount(1,1,false);
            }
        }
        else if(load.position.y > loadEndPos.position.y) //回退位置
        {
            tbAll.repositionNow = true;
            scroll.SetDragAmount(1, 1, false);
        }
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        // Reopening discards the old rows and scrolls to the top before page 0 is fetched.
        _dataProvider.Clear();
        _currentPageIndex = 0;
        scroll.SetDragAmount(0,0,false);

        // If the player is in a gang whose short name isn't loaded yet, the brief gang info is
        // fetched first and the list request runs in its callback; otherwise the list is requested
        // at once.
        if (GangInfo.GangId != 0 && String.IsNullOrEmpty(GangInfo.MyGang.GangShortName))
        {
            Action callBack = () => { RequestWarInfoStartByIndex(_currentPageIndex); };
            GangInfo.RequestMyGangBriefInfo(callBack);
        }
        else
            RequestWarInfoStartByIndex(_currentPageIndex);
    }

    void btnBackClick(UnityEngine.GameObject button)
    {
        MonoSingleton<FormManager>.Instance().PopForm();
    }

    void btnSearchClick(UnityEngine.GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        MonoSingleton<FormManager>.Instance().PushForm("TerritorySearchForm");
    }
}
