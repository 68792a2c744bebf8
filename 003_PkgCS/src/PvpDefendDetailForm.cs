/*
 * Shows and edits the player's defensive setup, which is a cycling map picker plus a fixed-size
 * grid of tower cards. On open it loads the maps allowed by the war-college building level, fills
 * the grid from the stored defend team and selects the stored defend map. Team and tower edits
 * happen in other forms, which hand their results back through callbacks here; those callbacks
 * rewrite the grid or the map selection. Confirming saves the selected map and grid, either
 * straight into the data manager or through a request. It then runs OnTeamChangeBack and closes
 * the form.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Common;
using UnityEngine;


public class PvpDefendDetailForm : Form
{
    public GameObject btn_goback = null;
    public GameObject btn_left = null;
    public GameObject btn_right = null;
    public GameObject grid_temple = null;
    public UIItemGrid mGrid = null;
    public GameObject btn_team = null;
    public GameObject btn_changeHero = null;
    public GameObject btn_changeMap = null;
    public GameObject btn_ok = null;
    public UICycleScrollView cycleScrollView = null;
    /// <summary>
    /// Invoked once the confirmed setup has been saved, just before the form pops itself.
    /// </summary>
    public Action OnTeamChangeBack = null;
    private static PvpDefendDetailForm mInstance;
    public static PvpDefendDetailForm Instance
    {
        get { return mInstance; }
    }

    private void Awake()
    {
        mGrid.m_template = grid_temple;

        UIEventListener.Get(btn_goback).onClick = OnClickGoBack;
        UIEventListener.Get(btn_left).onClick = OnClickLeft;
        UIEventListener.Get(btn_right).onClick = OnClickRight;
        UIEventListener.Get(btn_team).onClick = OnClickTeam;
        UIEventListener.Get(btn_changeHero).onClick = OnClickChangeHero;
        UIEventListener.Get(btn_changeMap).onClick = OnClickChangeMap;
        UIEventListener.Get(btn_ok).onClick = OnClickOk;
    }
    public BuildInfo _buildInfo = null;
    protected override void OnOpen()
    {
        base.OnOpen();
        // Instance is set only while the form is open and OnClose clears it, so outside callers
        // see null when the form is not shown.
        mInstance = this;
        _buildInfo = SingleObj<CityMgr>.Inst.GetBuildInfo(PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_WARCOLLEGE);
        // A missing war-college record falls back to level 1, so the map list can still be built.
        cycleScrollView.DataProvider = ResDataSingleton<PvpDotaDataMgr>.Instance().GetCycleMapData(_buildInfo == null ? (ushort)1 : _buildInfo.Level);
        RefreshMyTeam(ResDataSingleton<PvpDotaDataMgr>.Instance().MyPvpTeamDefend);
        OnRefreshMyMap(ResDataSingleton<PvpDotaDataMgr>.Instance().MyPvpMapIdDefend);
    }

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_PVPDOTADETAIL;
    }

    private void OnClickGoBack(GameObject button)
    {
        SoundManager.Instance().PlayAudioEffect("common_back");
        FormManager.Instance().PopForm();
    }

    void OnClickLeft(GameObject button)
    {
        SoundManager.Instance().PlayAudioEffect("common_back");
        cycleScrollView.ScrollLeftOne();

    }
    void OnClickRight(GameObject button)
    {
        SoundManager.Instance().PlayAudioEffect("common_back");
        cycleScrollView.ScrollRightOne();
    }

    protected override void OnClose()
    {
        mInstance = null;
        base.OnClose();
    }
    protected override void Update()
    {
        base.Update();

        if (FormManager.Instance().ShouldResponseEscapeKey(this.GetFormType()))
        {
            // The escape key behaves exactly like the back button.
            OnClickGoBack(null);
        }
    }

    void OnClickTeam(GameObject btn)
    {
        FormManager.Instance().PushForm("PvpDotaTeamAdjustForm", true);
        List<UIItemData> teamList = new List<UIItemData>();
        // Only non-null entries are passed on, so the null slots added by padding are dropped
        // before editing.
        foreach (UIItemData data in mGrid.DataProvider)
        {
            if (data != null)
                teamList.Add(data);
        }
        // The team is handed over only if the pushed form's Instance exists and the selected map
        // carries a config; otherwise nothing is sent.
        if (PvpDotaTeamAdjustForm.Instance != null)
        {
            UIMapData mapData = cycleScrollView.GetSelectData() as UIMapData;
            if (mapData != null && mapData.config!=null)
                PvpDotaTeamAdjustForm.Instance.SetTeamData(teamList, mapData.config.dwID, OnTeamAdjustCallBack);
        }
    }


    void OnTeamAdjustCallBack(List<UIItemData> datas, uint mapId)
    {
        // The adjusted list is padded back to the full slot count before rebinding, and the
        // returned map id re-selects the matching map.
        mGrid.DataProvider = PvpDotaVsForm.AddEnoughCnt(datas);
        OnRefreshMyMap(mapId);
    }
    void OnClickChangeHero(GameObject btn)
    {
        FormManager.Instance().PushForm("PvpDefendTeamForm", true);
        // The picker receives a fresh, padded card list rebuilt from the tower ids currently in
        // the grid.
        PvpTeamForm.Instance.SetSelectData(PvpDotaVsForm.AddEnoughCnt(PvpDotaVsForm.GetMyTeam(GetCurrentList())));
        PvpTeamForm.Instance.selectCallback = SelectTowerBack;
    }
    void OnClickChangeMap(GameObject btn)
    {

    }

    void OnClickOk(GameObject btn)
    {
        UIMapData mapData = cycleScrollView.GetSelectData() as UIMapData;
        // Nothing happens without a selected map config, and a locked map only shows a message and
        // leaves the form open.
        if (mapData == null || mapData.config == null)
            return;
        uint realMapId = mapData.config.dwID;
        if (mapData != null && !ResDataSingleton<PvpDotaDataMgr>.Instance().GetMapIsEnabel(_buildInfo, mapData.config))
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("地图未解锁"));
        }
        else if (string.IsNullOrEmpty(MonoSingleton<SSNetwork>.Instance().LoginOpenID))
        {
            // With no login open id, the map and team are written directly to the data manager and
            // the response handler runs at once.
            ResDataSingleton<PvpDotaDataMgr>.Instance().MyPvpMapIdDefend = realMapId;
            ResDataSingleton<PvpDotaDataMgr>.Instance().MyPvpTeamDefend = GetCurrentList();
            RequestSetMapResponse();
        }
        else
        {
            // Otherwise the save goes through RequsesSetTeamDatas with the padded grid, and
            // RequestSetMapResponse runs as its callback.
            ResDataSingleton<PvpDotaDataMgr>.Instance().RequsesSetTeamDatas(PvpDotaMapType.map_defend, realMapId, mGrid.DataProvider, RequestSetMapResponse);
        }
    }

    void RequestSetMapResponse()
    {
        if (OnTeamChangeBack != null)
            OnTeamChangeBack();
        FormManager.Instance().PopForm();
    }
    List<uint> GetCurrentList()
    {
        List<uint> data = new List<uint>();
        TowerCard tower;
        foreach (UIItemData cur in mGrid.DataProvider)
        {
            // Padding nulls fail the cast and are skipped, but placeholder cards still add their
            // id.
            tower = cur as TowerCard;
            if(tower!=null)
                data.Add(tower.GetTowerId());
        }
        return data;
    }

    void SelectTowerBack(List<uint> ids)
    {
        RefreshMyTeam(ids);
    }

    void OnSelectBack(uint mapId)
    {
        OnRefreshMyMap(mapId);
    }

    void OnRefreshMyMap(uint mapId)
    {
        // The first map whose config dwID equals mapId becomes selected; if nothing matches, the
        // current selection stays.
        foreach(object obj in cycleScrollView.DataProvider)
        {
            UIMapData mapData = obj as UIMapData;
            if (mapData != null && mapData.config != null)
            {
                if (mapData.config.dwID == mapId)
                {
                    cycleScrollView.SetSelectItem(obj);
                    break;
                }
            }
        }
    }

    void RefreshMyTeam(List<uint> ids)
    {
        // Ids are turned into cards and padded to the slot count; for example, 3 ids with a 5-slot
        // limit give 3 cards followed by 2 nulls.
        mGrid.DataProvider = PvpDotaVsForm.AddEnoughCnt(PvpDotaVsForm.GetMyTeam(ids));
    }
}
