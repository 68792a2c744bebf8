/*
 * Shows the pre-battle screen: the player's tower team and chosen map beside the defending team
 * and its map image. Team edits go through PvpDotaTeamAdjustForm and PvpTeamForm, which report
 * back through callbacks that refill myTeamGrid and the selected map. When LoginOpenID is empty
 * the form works offline: it builds a defender team and a random own team locally, stores the
 * chosen team in PvpDotaDataMgr and enters the game at once. Otherwise confirming sends the team
 * to the server, then a start-combat request naming the defender, and enters the game only when
 * the reply reports success.
 */
using System.Collections.Generic;
using UnityEngine;
using Assets.Scripts.Common;

public class PvpDotaVsForm : Form {

    static PvpDotaVsForm mInstance;
    private BuildInfo _buildInfo = null;
    public static PvpDotaVsForm Instance
    {
        get { return mInstance; }
    }
    public GameObject btn_team = null;
    public GameObject btn_goback = null;
    public GameObject btn_ok = null;
    public GameObject btn_ChangeHero = null;
    public GameObject btn_ChangeMap = null;

    public UIItemGrid myTeamGrid = null;
    public UIItemGrid enermyTeamGrid = null;

    public UITexture enermyMapTex = null;

    public GameObject btn_left = null;
    public GameObject btn_right = null;
    
    public UIMapSimple myMapSimple = null;

    public List<RESINFO.ResStudyMap> mapCofig = null;
    public int selectIndex = 0;

    public UILabel lbl_myName = null;
    public UILabel lbl_otherName = null;

    private void Awake()
    {
        mInstance = this;
        // Both grids clone the child named temple as their item template, so each grid object
        // needs that child.
        myTeamGrid.m_template = myTeamGrid.transform.Find("temple").gameObject;
        enermyTeamGrid.m_template = enermyTeamGrid.transform.Find("temple").gameObject;
        UIEventListener.Get(btn_goback).onClick = OnClickGoBack;
        UIEventListener.Get(btn_team).onClick = OnClickTeam;
        UIEventListener.Get(btn_ok).onClick = OnClickOk;
        UIEventListener.Get(btn_ChangeHero).onClick = OnClickChangeHero;
        UIEventListener.Get(btn_ChangeMap).onClick = OnClickChangeMap;

        UIEventListener.Get(btn_left).onClick = OnClickLeft;
        UIEventListener.Get(btn_right).onClick = OnClickRight;
    }
    //TowerTeamData
    public static List<UIItemData> GetMyTeam(List<uint> teamList)
    {
        List<UIItemData> datas = new List<UIItemData>();
        TowerCard card;
        foreach(uint id in teamList)
        {
            // ID 0 and IDs for which GetOwnedTowerCard returns null both become empty TowerCard
            // entries, so the result has one entry per input ID.
            if (id == 0)
                datas.Add(new TowerCard());
            else
            {
                card = CardPack.GetOwnedTowerCard(id);
                if (card == null)
                    datas.Add(new TowerCard());
                else
                    datas.Add(card);
            }
        }
        return datas;
    }
    public static List<UIItemData> AddEnoughCnt(List<UIItemData> datas)
    {
        // Pads the given list in place with null entries up to MaxMapTowerCnt and never removes
        // any; with three cards and a maximum of five, two nulls are appended.
        while (datas.Count < ResDataSingleton<PvpDotaDataMgr>.Instance().MaxMapTowerCnt)
        {
            datas.Add(null);
        }
        return datas;
    }
    public List<UIItemData> GetTowerCards(List<PkgCS.CardItem> items)
    {
        List<UIItemData> datas = new List<UIItemData>();
        TowerCard card;
        foreach (PkgCS.CardItem item in items)
        {
            // Null items become empty TowerCard entries; other items are added as the lookup
            // returns them, and the list is then padded.
            if (item == null)
                datas.Add(new TowerCard());
            else
            {
                card = CardPack.GetTowerCardByCardItem(item);

                datas.Add(card);
            }
        }

        return AddEnoughCnt(datas);
    }

    private void OnDestroy()
    {
        mInstance = null;
    }
    
    protected override void OnOpen()
    {
        base.OnOpen();
        // Without a login ID, the defender is built locally on map index 2, with a card list sized
        // by that map's maximum tower count. This runs first because the rest of OnOpen reads
        // PvpDotaTeamInfoDefend.
        if(string.IsNullOrEmpty( MonoSingleton<SSNetwork>.Instance().LoginOpenID))
        {
            ResDataSingleton<PvpDotaDataMgr>.Instance().PvpDotaTeamInfoDefend = new PvpDotaTeamInfo();
            ResDataSingleton<PvpDotaDataMgr>.Instance().PvpDotaTeamInfoDefend.mapIndex = 2u;
            ResDataSingleton<PvpDotaDataMgr>.Instance().PvpDotaTeamInfoDefend.cardsInfo = PvpDotaManager.GetCardItems(ResDataSingleton<PvpDotaDataMgr>.Instance().GetMapMaxTowerCnt(ResDataSingleton<PvpDotaDataMgr>.Instance().PvpDotaTeamInfoDefend.mapIndex));
            // Generated only when missing, so a team saved by an earlier offline confirm is kept.
            if (ResDataSingleton<PvpDotaDataMgr>.Instance().MyPvpTeamCombat == null)
                ResDataSingleton<PvpDotaDataMgr>.Instance().MyPvpTeamCombat = PvpDotaManager.GeneraRamdomIds(ResDataSingleton<PvpDotaDataMgr>.Instance().GetMapMaxTowerCnt(ResDataSingleton<PvpDotaDataMgr>.Instance().MyPvpMapIdCombat));
        }
        
        // Fetched before OnRefreshMyMap, which passes it to the map unlock check.
        _buildInfo = SingleObj<CityMgr>.Inst.GetBuildInfo(PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_WARCOLLEGE);

        RefreshMyTeam(ResDataSingleton<PvpDotaDataMgr>.Instance().MyPvpTeamCombat);
        
        lbl_myName.text = string.IsNullOrEmpty(MonoSingleton<SSNetwork>.Instance().LoginOpenID) ? "未知" : MonoSingleton<SSNetwork>.Instance().LoginOpenID;
        lbl_otherName.text = ResDataSingleton<PvpDotaDataMgr>.Instance().PvpDotaTeamInfoDefend.name;

        enermyTeamGrid.DataProvider = GetTowerCards(ResDataSingleton<PvpDotaDataMgr>.Instance().PvpDotaTeamInfoDefend.cardsInfo);
        
        mapCofig = ResDataSingleton<PvpDotaDataMgr>.Instance().GetResStudyMaps();
        // The player's saved combat map sets the starting preview; this is separate from the
        // defender's mapIndex used below.
        selectIndex = GetMapConfigIndex(ResDataSingleton<PvpDotaDataMgr>.Instance().MyPvpMapIdCombat);
        OnRefreshMyMap();

        RESINFO.ResDotaPvPMapConfig mapconfig = ResDataSingleton<PvpDotaDataMgr>.Instance().GetMapConfigById(ResDataSingleton<PvpDotaDataMgr>.Instance().PvpDotaTeamInfoDefend.mapIndex);
        if (mapconfig != null)
        {
            // The defender's map image is loaded by the name stored as UTF-8 bytes in its map
            // config; a missing config leaves the texture unchanged.
            ResTexture restexture = Util.LoadTextureImmediate(StringUtility.UTF8BytesToString(mapconfig.szMapName));
            if (null != restexture && null != restexture.texture)
            {
                enermyMapTex.mainTexture = restexture.texture;
            }
            else
            {
                ssLogger.Log("cant find texture " + base.name);
            }
        }
    }
    int GetMapConfigIndex(uint mapId)
    {
        // Linear search that returns the position of the first entry whose dwID matches mapId.
        int index = 0;
        foreach (RESINFO.ResStudyMap da in mapCofig)
        {
            if (da.dwID == mapId)
            {
                break;
            }
            index++;
        }
        return index;
    }
    void SelectTowerBack(List<uint> ids)
    {
        RefreshMyTeam(ids);
    }
    void RefreshMyTeam(List<uint> ids)
    {
        // Padding keeps the grid at MaxMapTowerCnt slots however many IDs arrive.
        myTeamGrid.DataProvider = AddEnoughCnt(GetMyTeam(ids));
    }
    void OnRefreshMyMap()
    {
        RESINFO.ResStudyMap config = mapCofig[selectIndex];
        if (config != null)
        {
            UIMapData data = new UIMapData();
            data.config = config;
            data.IsEnable=ResDataSingleton<PvpDotaDataMgr>.Instance().GetMapIsEnabel(_buildInfo,config);
            myMapSimple.OnRefreshData(data);
        }
    }
    void OnSelectBack(uint mapId)
    {
        selectIndex = GetMapConfigIndex(mapId);
        OnRefreshMyMap();
    }
    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_PVPDOTAVS;
    }
    void OnClickGoBack(GameObject button)
    {
        MonoSingleton<FormManager>.Instance().PopForm();
    }
    void OnClickTeam(GameObject btn)
    {
        // The form is pushed before its Instance is read below, because the adjust form sets
        // Instance in its OnOpen.
        MonoSingleton<FormManager>.Instance().PushForm("PvpDotaTeamAdjustForm", true);

        List<UIItemData> teamdatas = new List<UIItemData>();
        // hero 
        foreach(UIItemData data  in myTeamGrid.DataProvider)
        {
            // Null padding slots are dropped so the adjust table gets only real entries;
            // OnTeamAdjustCallBack pads the result again.
            if (data != null)
                teamdatas.Add(data);
        }
        if(PvpDotaTeamAdjustForm.Instance!=null)
        {
            RESINFO.ResStudyMap config = mapCofig[selectIndex];
            if (config != null)
            {
                PvpDotaTeamAdjustForm.Instance.SetTeamData(teamdatas, config.dwID,OnTeamAdjustCallBack);
            }
        }
    }
    void OnTeamAdjustCallBack(List<UIItemData> datas , uint mapId)
    {
        // The adjusted order replaces the grid contents, and the returned map ID moves the preview
        // to that map.
        myTeamGrid.DataProvider = AddEnoughCnt(datas);
        selectIndex = GetMapConfigIndex(mapId);
        OnRefreshMyMap();
    }
    void OnClickChangeHero(GameObject btn)
    {
        MonoSingleton<FormManager>.Instance().PushForm("PvpTeamForm", true);
        // The current team is rebuilt from tower IDs so PvpTeamForm starts with the same slots;
        // SelectTowerBack later refills the grid from the IDs it returns.
        PvpTeamForm.Instance.SetSelectData(AddEnoughCnt(GetMyTeam(GetCurrentTowerIds())));
        PvpTeamForm.Instance.SetEnermyTeam(enermyTeamGrid.DataProvider);
        PvpTeamForm.Instance.selectCallback = SelectTowerBack;
    }
    List<uint> GetCurrentTowerIds()
    {
        List<uint> ids = new List<uint>();
        TowerCard card;
        foreach (UIItemData data in myTeamGrid.DataProvider)
        {
            // Null padding slots fail the cast and are skipped.
            card = data as TowerCard;
            if (card!=null)
                ids.Add(card.GetTowerId());
        }
        return ids;
    }
    void OnClickChangeMap(GameObject btn)
    {

    }
    void OnClickOk(GameObject btn)
    {
        RESINFO.ResStudyMap config = mapCofig[selectIndex];

        // A locked map stops here with a tip, and nothing is saved.
        if (!ResDataSingleton<PvpDotaDataMgr>.Instance().GetMapIsEnabel(_buildInfo, config))
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("地图未解锁"), null);
            return;
        }

        RESINFO.ResDotaPvPMapConfig mapconfig = ResDataSingleton<PvpDotaDataMgr>.Instance().GetMapConfigById(config.wMapID);

        // Only slots holding a TowerCard with a nonzero tower ID count toward the map's required
        // number.
        int towerCount = 0;
        foreach(UIItemData data in myTeamGrid.DataProvider)
        {
            TowerCard card = data as TowerCard;
            if (card!=null && card.GetTowerId() != 0)
            {
                towerCount++;
            }
        }
        // With bTowerCount 5 and three towers placed, a confirm box opens. Its confirm button
        // continues to SureToSaveTeamInfo, and its cancel button has no callback.
        if (towerCount < mapconfig.bTowerCount)
        {
            MessageBoxManager.Instance.PopMsgBox("",
                string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("你的英雄不足{0}人，是否继续？"),mapconfig.bTowerCount),
                ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消"), null,
                ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), SureToSaveTeamInfo);
        }
        else
        {
            SureToSaveTeamInfo(null);
        }
        
    }
    void SureToSaveTeamInfo(MessageBox box)
    {
        RESINFO.ResStudyMap config = mapCofig[selectIndex];
        // Offline, the map and tower IDs are stored in PvpDotaDataMgr and the game starts
        // directly; online, the padded grid is sent with RequestSetMapResponse as the completion
        // callback.
        if (string.IsNullOrEmpty(MonoSingleton<SSNetwork>.Instance().LoginOpenID))
        {
            ResDataSingleton<PvpDotaDataMgr>.Instance().MyPvpMapIdCombat = config.dwID;
            ResDataSingleton<PvpDotaDataMgr>.Instance().MyPvpTeamCombat = GetCurrentTowerIds();
            RequestSetMapResponse();
        }
        else
        {
            ResDataSingleton<PvpDotaDataMgr>.Instance().RequsesSetTeamDatas(PvpDotaMapType.map_combat, config.dwID, myTeamGrid.DataProvider,RequestSetMapResponse);
        }
    }
    void RequestSetMapResponse()
    {
        if (string.IsNullOrEmpty(MonoSingleton<SSNetwork>.Instance().LoginOpenID))
        {
            // Both paths build the fight info, mark the match as not a replay and enter the game,
            // in that order.
            ResDataSingleton<PvpDotaDataMgr>.Instance().GeneralFightInfo();
            ResDataSingleton<PvpDotaDataMgr>.Instance().isReplay = false;
            ResDataSingleton<PvpDotaDataMgr>.Instance().EnterGame();
        }
        else
        {
            PkgCS.CSPKG pkg_withack = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CSDotaPVPIDStartCombatReq);
            // The defender is identified by the openId bytes from its team info.
            pkg_withack.stBody.stDotaPVPStartCombatReq.szOpenid = ResDataSingleton<PvpDotaDataMgr>.Instance().PvpDotaTeamInfoDefend.openId;
            MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref pkg_withack, (CSMsgResult result, PkgCS.CSPKG rspMsg) =>
            {
                if (result == CSMsgResult.Success && rspMsg != null)
                {
                    // A failed send, a null reply or any bResult other than 1 is not handled here,
                    // so the game is not entered.
                    if (rspMsg.stBody.stDotaPVPStartCombatRes.bResult == 1)
                    {
                        ResDataSingleton<PvpDotaDataMgr>.Instance().GeneralFightInfo();
                        ResDataSingleton<PvpDotaDataMgr>.Instance().isReplay = false;
                        ResDataSingleton<PvpDotaDataMgr>.Instance().EnterGame();
                    }
                }
            });  
        }
    }
    void OnClickLeft(GameObject btn)
    {
        selectIndex--;
        // Wraps around like the adjust form: stepping left from 0 goes to the last map.
        if (selectIndex < 0)
            selectIndex = mapCofig.Count-1;
        OnRefreshMyMap();
    }
    void OnClickRight(GameObject btn)
    {
        // Stepping right past the last map returns to index 0.
        selectIndex++;
        if (selectIndex >= mapCofig.Count)
            selectIndex = 0;
        OnRefreshMyMap();
    }
}
