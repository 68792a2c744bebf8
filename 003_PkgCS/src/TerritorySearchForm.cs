/*
 * Runs the territory search panel. The search button hides the result list, records the request
 * time and sends a world map search request; while the reply is pending, Update shows the
 * searching tip once more than one second has passed. A successful reply clears the waiting flag,
 * shows the list and turns the response into TerritoryData rows for the grid, whose template
 * carries the TerritoryInfo renderer added in Awake. _waitRequestData and _lastRequestSearchTime
 * are the state shared by these steps. The close button pops the form only when it is topmost.
 */
using Assets.Scripts.Common;
using PkgCS;
using System.Collections.Generic;

using UnityEngine;

public class TerritorySearchForm : Form
{
    #region FIX

    /// <summary>
    /// A single list is reused: SetTerritoryDatas clears and refills it before handing it to the
    /// grid.
    /// </summary>
    List<UIItemData> _dataProvider = new List<UIItemData>();

    UnityEngine.Transform _searchingtips;

    public UnityEngine.Transform searchingtips
    {
        get
        {
            return _searchingtips;
        }
    }
    UILabel _searchingtips_tips;

    public UILabel searchingtips_tips
    {
        get
        {
            return _searchingtips_tips;
        }
    }
    UILabel _searchtips;

    public UILabel searchtips
    {
        get
        {
            return _searchtips;
        }
    }
    UIButton _close;

    public UIButton close
    {
        get
        {
            return _close;
        }
    }
    UIScrollView _territorys;

    public UIScrollView territorys
    {
        get
        {
            return _territorys;
        }
    }
    UIItemGrid _territorygrid;

    public UIItemGrid territorygrid
    {
        get
        {
            return _territorygrid;
        }
    }
    UnityEngine.Transform _territorygrid_slot_TerritoryInfo;

    public UnityEngine.Transform territorygrid_slot_TerritoryInfo
    {
        get
        {
            return _territorygrid_slot_TerritoryInfo;
        }
    }
    UIButton _search;

    public UIButton search
    {
        get
        {
            return _search;
        }
    }

    void DoRegisterItem()
    {
        _searchingtips = Util.Get<UnityEngine.Transform>(gameObject,"out_searchingtips");
        _searchingtips_tips = Util.Get<UILabel>(gameObject,"out_searchingtips/out_tips");
        _searchtips = Util.Get<UILabel>(gameObject,"out_searchtips");
        _close = Util.Get<UIButton>(gameObject,"out_close");
        UIEventListener.Get((_close).gameObject).onClick = closeClick;
        _territorys = Util.Get<UIScrollView>(gameObject,"out_territorys");
        _territorygrid = Util.Get<UIItemGrid>(gameObject,"out_territorygrid");
        _territorygrid_slot_TerritoryInfo = Util.Get<UnityEngine.Transform>(gameObject,"out_territorygrid/out_slot_TerritoryInfo");
        UIEventListener.Get((_territorygrid_slot_TerritoryInfo).gameObject).onClick = territorygrid_slot_TerritoryInfoClick;
        _search = Util.Get<UIButton>(gameObject,"out_search");
        UIEventListener.Get((_search).gameObject).onClick = searchClick;
    }

    // <-- Link UI components --- Put New UI Fields Above This
    void Awake()
    {
        DoRegisterItem();

        // Starting state: results and the searching tip are hidden, and only the search prompt
        // shows.
        NGUITools.SetActive(territorys.gameObject, false);
        NGUITools.SetActive(searchingtips.gameObject, false);
        NGUITools.SetActive(searchtips.gameObject, true);

        // The template slot gets a TerritoryInfo component so the grid renders each TerritoryData
        // through it.
        Util.Add<TerritoryInfo>(territorygrid_slot_TerritoryInfo.gameObject);
        territorygrid.m_template = territorygrid_slot_TerritoryInfo.gameObject;
    }

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_TERRITORYSEARCH;
    }

    public void SetTerritoryDatas(SerachWorldMapDataRes res)
    {
        _dataProvider.Clear();
        // bSerachCnt bounds the loop, and the break below keeps at most five rows even when the
        // reply holds more.
        for (int i = 0; i < res.bSerachCnt; i++)
        {
            SerachWorldMapData searchInfo = res.astSerachWorldMapDataList[i];
            TerritoryData data = new TerritoryData();
            data.uid = searchInfo.ullWorldMapUID;
            // bRankType 0 fills gang fields and 1 fills player fields; any other value still adds
            // a row with only uid set.
            if (0 == searchInfo.bRankType)
            {
                GangSerachShowInfo gangData = searchInfo.stSerachShowInfo.stGangSerachShowInfo;
                string GangShortName = StringUtility.UTF8BytesToString(gangData.szGangShortName);
                string GangName = StringUtility.UTF8BytesToString(gangData.szGangName);
                // The name is the short name in parentheses followed by the full name, so short
                // name ABC and name Alpha give (ABC)Alpha.
                data.name = "(" + GangShortName + ")" + GangName;
                data.flag = ResDataSingleton<GangDataManager>.Instance().GetGangIconData(gangData.wGangIconIndex).PicName;
                data.memberNum = gangData.wMemberCount;
            }
            else if (1 == searchInfo.bRankType)
            {
                PersonSerachShowInfo personData = searchInfo.stSerachShowInfo.stPersonSerachShowInfo;
                data.name = StringUtility.UTF8BytesToString(personData.szPlayerName);
                data.Level = personData.wLevel;
                data.head = StringUtility.UTF8BytesToString(personData.szPortrait);
                data.vipLevel = personData.bVipLevel;
            }
            _dataProvider.Add(data);
            if (_dataProvider.Count >= 5)
            {
                break;
            }
        }
        territorygrid.DataProvider = _dataProvider;
    }

    public void SearchWorldMap()
    {
        CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_WORLDMAP_SERACH_REQ);

        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref msg, delegate(CSMsgResult result, CSPKG rspMsg)
        {
            // On failure or an empty reply, the handler returns before clearing _waitRequestData,
            // so Update keeps showing the searching tip.
            if (result != CSMsgResult.Success || rspMsg == null) return;

            _waitRequestData = false;

            NGUITools.SetActive(territorys.gameObject, true);
            NGUITools.SetActive(searchingtips.gameObject, false);
            NGUITools.SetActive(searchtips.gameObject, false);
            SerachWorldMapDataRes res = rspMsg.stBody.stSerachWorldMapDataRes;
            SetTerritoryDatas(res);
        }, false);
    }

    private void closeClick(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        // Pops only while this form is topmost, so the click cannot remove a form pushed above it.
        if (MonoSingleton<FormManager>.Instance().IsTopmostFormByType(FormType.FORM_TYPE_TERRITORYSEARCH))
        {
            MonoSingleton<FormManager>.Instance().PopForm();
        }
    }

    bool _waitRequestData;
    float _lastRequestSearchTime;
    protected override void Update()
    {
        if (_waitRequestData)
        {
            // realtimeSinceStartup ignores time scale. With a request at 10.0 s, the tip appears
            // on the first frame after 11.0 s.
            if (Time.realtimeSinceStartup - _lastRequestSearchTime > 1)
            {
                NGUITools.SetActive(searchingtips.gameObject, true);
            }
        }
    }

    private void searchClick(GameObject button)
    {
        NGUITools.SetActive(territorys.gameObject, false);
        // Set before sending so that Update times the wait from this click.
        _waitRequestData = true;
        _lastRequestSearchTime = Time.realtimeSinceStartup;
        NGUITools.SetActive(searchtips.gameObject, false);

        SearchWorldMap();
    }

    private void territorygrid_slot_TerritoryInfoClick(GameObject button)
    {
    }
    #endregion

    // <-- Also you can write your own code here
}
