/*
 * Lets the player browse study maps one at a time, mark one as the chosen defend map and open the
 * tower picker for the defend team. On open it finds the stored defend map in the config list by
 * dwID. It then refreshes the map preview, the attribute and monster grids, and the team grid with
 * its summed fighting score. selectIndex is the map being viewed and ChooseMapIndex is the map
 * marked as chosen; the Choose marker and the OK button state come from comparing the two.
 * Previews and monster or attribute lookups use the config's wMapID. A start-combat routine enters
 * the game either locally or after a successful server reply.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Common;
using LuaFramework;
using UnityEngine;

public class PvpDfdChooseForm : Form
{
    public UILabel lbl_fightingEx = null;
    /// <summary>
    /// Backing value for MyFightScore, whose setter also writes the number into lbl_fightingEx when
    /// that label is assigned.
    /// </summary>
    private int _MyFightScore = 0;
    public UIItemGrid MyTeamCardGrid = null;
    public UIItemGrid AtbGrid = null;
    public UIItemGrid MonsterGrid = null;
    //func btn////
    public GameObject btn_team = null;
    public GameObject btn_goback = null;
    public GameObject btn_next = null;
    public GameObject Choose = null;
    public GameObject btn_left = null;
    public GameObject btn_right = null;
    public GameObject btn_ok = null;
    public UIMapSimple myMapSimple = null;
    public UILabel MapName = null;

    //data/////
    public List<RESINFO.ResStudyMap> mapCofig = null;
    public int selectIndex = 0;
    private static PvpDfdChooseForm mInstance;
    public static PvpDfdChooseForm Instance
    {
        get
        {
            return mInstance;
        }
    }
    private void Awake()
    {
        // Instance becomes available as soon as the component wakes, before OnOpen runs.
        mInstance = this;
        // Each grid's template is the child with the given name under that grid.
        MyTeamCardGrid.m_template = MyTeamCardGrid.transform.Find("btn_hero").gameObject;
        AtbGrid.m_template = AtbGrid.transform.Find("Atk1").gameObject;
        MonsterGrid.m_template = MonsterGrid.transform.Find("monster").gameObject;

        UIEventListener.Get(btn_goback).onClick = OnClickGoBack;
        UIEventListener.Get(btn_next).onClick = OnClickNext;
        UIEventListener.Get(btn_left).onClick = OnClickLeft;
        UIEventListener.Get(btn_right).onClick = OnClickRight;
        UIEventListener.Get(btn_ok).onClick = OnClickOK;
    }

    public int MyFightScore
    {
        get { return _MyFightScore; }
        set
        {
            _MyFightScore = value;
            if (lbl_fightingEx != null)
                lbl_fightingEx.text = _MyFightScore.ToString();
        }
    }
    /// <summary>
    /// Produces one entry per input id, using an empty TowerCard placeholder for id 0 or an unowned
    /// tower; for example, [12, 0, 99] with only 12 owned gives [card 12, empty, empty].
    /// </summary>
    public static List<UIItemData> GetMyTeam(List<uint> teamList)
    {
        List<UIItemData> MyTeamSoul = new List<UIItemData>();
        foreach (uint id in teamList)
        {
            if (id == 0)
            {
                MyTeamSoul.Add(new TowerCard());
                continue;
            }
            TowerCard card = CardPack.GetOwnedTowerCard(id);
            if (card == null)
            {
                MyTeamSoul.Add(new TowerCard());
            }
            else
            {
                MyTeamSoul.Add(card);
            }
        }
        return MyTeamSoul;
    }
    /// <summary>
    /// Mutates and returns the same list, appending nulls until it reaches MaxMapTowerCnt; a list
    /// already that long is left unchanged. For example, 3 entries with a maximum of 5 end as 5
    /// entries, the last two null.
    /// </summary>
    public static List<UIItemData> AddEnoughCnt(List<UIItemData> datas)
    {
        while (datas.Count < ResDataSingleton<PvpDotaDataMgr>.Instance().MaxMapTowerCnt)
        {
            datas.Add(null);
        }
        return datas;
    }

    /// <summary>
    /// Null items become empty placeholders, other items are resolved through CardPack, and the
    /// result is padded to the slot count.
    /// </summary>
    public List<UIItemData> GetTowerCards(List<PkgCS.CardItem> items)
    {
        List<UIItemData> TowerCards = new List<UIItemData>();
        TowerCard card;
        foreach (PkgCS.CardItem item in items)
        {
            if (item == null)
            {
                TowerCards.Add(new TowerCard());
                continue;
            }
            card = CardPack.GetTowerCardByCardItem(item);
            TowerCards.Add(card);
        }
        return AddEnoughCnt(TowerCards);
    }
    protected override void OnOpen()
    {
        base.OnOpen();
        _buildInfo = SingleObj<CityMgr>.Inst.GetBuildInfo(PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_WARCOLLEGE);
        mapCofig = ResDataSingleton<PvpDotaDataMgr>.Instance().GetResStudyMaps();
        // If the stored id is not found, GetMapConfigIndex returns Count, and the next check
        // resets the index to 0.
        selectIndex = GetMapConfigIndex((int)ResDataSingleton<PvpDotaDataMgr>.Instance().MyPvpMapIdDefend);
        if (selectIndex >= mapCofig.Count)
            selectIndex = 0;
        // This runs before ChooseMapIndex is updated, so the marker and OK state first reflect the
        // previous value (-1 on first open); ChooseMap below then reapplies them.
        OnRefreshMyMap(selectIndex);
        RefreshDefendTeam();
        InitAtb(GetMapConfigId(selectIndex));
        ChooseMapIndex = selectIndex;
        ChooseMap();
        //trigger back after open  
        MonoSingleton<LuaManager>.Instance().TriggerTutorial(5, (int)this.GetFormType());
    }
    /// <summary>
    /// Returns the position of the first config whose dwID equals mapId, or Count when none
    /// matches; for example, 4 configs and no match give 4.
    /// </summary>
    int GetMapConfigIndex(int mapId)
    {
        int index = 0;
        foreach (RESINFO.ResStudyMap cfg in mapCofig)
        {
            if (cfg.dwID == mapId)
            {
                break;
            }
            index++;
        }
        return index;
    }
    /// <summary>
    /// Turns a list position into the wMapID used by the monster and attribute lookups, or -1 when
    /// the position is out of range.
    /// </summary>
    int GetMapConfigId(int Index)
    {
        if (mapCofig.Count > Index)
            return mapCofig[Index].wMapID;
        else
            return -1;
    }
    public void RefreshDefendTeam()
    {
        // With no stored team, the grid and the score stay as they were.
        if (ResDataSingleton<PvpDotaDataMgr>.Instance().MyPvpTeamDefend == null)
            return;
        MyTeamCardGrid.DataProvider = PvpDotaVsForm.AddEnoughCnt(PvpDotaVsForm.GetMyTeam(ResDataSingleton<PvpDotaDataMgr>.Instance().MyPvpTeamDefend));
        int tmpScore = 0;
        TowerCard card;
        foreach (UIItemData data in MyTeamCardGrid.DataProvider)
        {
            card = data as TowerCard;
            // Placeholder cards with tower id 0 and padding nulls add nothing to the score.
            if (card != null && card.GetTowerId() != 0)
            {
                tmpScore += card.GetTowerFighting();
            }
        }
        MyFightScore = tmpScore;
    }

    void OnRefreshMyMap(int Index)
    {
        RefreahChoose(Index);
        RefreahBtnOK(Index);
        RESINFO.ResStudyMap mapConfig = mapCofig[Index];
        if (mapConfig != null)
        {
	        UIMapData mapData = new UIMapData();
            mapData.config = mapConfig;
            mapData.IsEnable = ResDataSingleton<PvpDotaDataMgr>.Instance().GetMapIsEnabel(_buildInfo, mapConfig);
            myMapSimple.OnRefreshData(mapData);
            // The preview under MapList is switched by wMapID, not dwID.
            PvpConstFunc.MapChange(mapData.config.wMapID, MapList);
            RESINFO.ResDotaPvPMapConfig resDotaPvpMapConfig = ResDataSingleton<PvpDotaDataMgr>.Instance().GetMapConfigById(mapConfig.wMapID);
            // The label text is the translated description from the DotaPvP map config found by
            // wMapID, and the big icon name is kept in mymapname.
            MapName.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(StringUtility.UTF8BytesToString(resDotaPvpMapConfig.szDescription));
            mymapname = StringUtility.UTF8BytesToString(resDotaPvpMapConfig.szIconNameBig);
        }
    }
    private string mymapname;
    private string enemymapname;
    public GameObject MapList;
    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_PVPDFDCHOOSE;
    }

    private void OnClickGoBack(GameObject button)
    {
        SoundManager.Instance().PlayAudioEffect("common_back");
        FormManager.Instance().PopForm();
        // Going back pops this form and also calls PvpDotaForm.PopPvpDotaForm.
        PvpDotaForm.PopPvpDotaForm();
    }

    protected override void Update()
    {
        if (FormManager.Instance().ShouldResponseEscapeKey(this.GetFormType()))
        {
            OnClickGoBack(null);
        }
    }
    static CSMsgDelegate startCombatCallback;
    void RequestSetMapResponse()
    {
        // Without a login open id, fight info is generated and the game is entered at once.
        // Otherwise a start-combat request carries the defend team's openId, and the game is
        // entered only when the reply succeeds with bResult 1; any other outcome does nothing.
        if (string.IsNullOrEmpty(MonoSingleton<SSNetwork>.Instance().LoginOpenID))
        {
            ResDataSingleton<PvpDotaDataMgr>.Instance().GeneralFightInfo();
            ResDataSingleton<PvpDotaDataMgr>.Instance().isReplay = false;
            ResDataSingleton<PvpDotaDataMgr>.Instance().EnterGame();
            return;
        }
        PkgCS.CSPKG msg = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CSDotaPVPIDStartCombatReq);
        msg.stBody.stDotaPVPStartCombatReq.szOpenid = ResDataSingleton<PvpDotaDataMgr>.Instance().PvpDotaTeamInfoDefend.openId;
        MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref msg, (CSMsgResult result, PkgCS.CSPKG rspMsg) =>
        {
            if (result == CSMsgResult.kSuccess
                     && rspMsg != null)
            {
                if (rspMsg.stBody.stDotaPVPStartCombatRes.bResult == 1)
                {
                    ResDataSingleton<PvpDotaDataMgr>.Instance().GeneralFightInfo();
                    ResDataSingleton<PvpDotaDataMgr>.Instance().isReplay = false;
                    ResDataSingleton<PvpDotaDataMgr>.Instance().EnterGame();
                }
            }
        });
    }
    void OnClickNext(GameObject btn)
    {
        SoundManager.Instance().PlayAudioEffect("common_button");
        FormManager.Instance().PushForm("PvpDfdHero", true);
        // The picker gets padded cards rebuilt from the grid's current tower ids, and its callback
        // stores the returned ids as the defend team.
        PvpDfdHeroForm.Instance.SetSelectData(AddEnoughCnt(GetMyTeam(GetCurrentTowerIds())));
        PvpDfdHeroForm.Instance.selectCallback = SelectTowerBack;
    }
    void OnClickLeft(GameObject btn)
    {
        SoundManager.Instance().PlayAudioEffect("map_chapter");
        // The index wraps: stepping left from 0 with 4 maps lands on 3, and stepping right from 3
        // returns to 0. Attributes are reloaded for the new index before the preview is refreshed.
        selectIndex--;
        if (selectIndex < 0)
            selectIndex = mapCofig.Count-1;
        InitAtb(GetMapConfigId(selectIndex));
        OnRefreshMyMap(selectIndex);
    }
    void OnClickRight(GameObject btn)
    {
        SoundManager.Instance().PlayAudioEffect("map_chapter");
        selectIndex++;
        if (selectIndex >= mapCofig.Count)
            selectIndex = 0;
        InitAtb(GetMapConfigId(selectIndex));
        OnRefreshMyMap(selectIndex);
    }
    void OnClickOK(GameObject btn)
    {
        SoundManager.Instance().PlayAudioEffect("common_button");
        // OK saves nothing by itself; it only marks the viewed map as chosen, and only when that
        // map is unlocked.
        ChooseMap();
    }
    private void ChooseMap()
    {
        if (selectIndex < 0 || selectIndex > mapCofig.Count)
        {
            Debug.LogError("PVPchooseForm index is woring");
        }
        else
        {
            RESINFO.ResStudyMap mapConfig = mapCofig[selectIndex];
            if (mapConfig != null)
            {
                if (ResDataSingleton<PvpDotaDataMgr>.Instance().GetMapIsEnabel(_buildInfo, mapConfig))
                {
                    NGUITools.SetActive(Choose, true);
                    ChooseMapIndex = selectIndex;
                    RefreahBtnOK(selectIndex);
                }
            }
        }
    }
    void InitAtb(int MapID)
    {
        PvpConstFunc.AnalyMonsterFrame(MapID, MonsterGrid);
        PvpConstFunc.AnalyBuffdata(MapID, AtbGrid);
    }
    void RefreahChoose(int index)
    {
        // The Choose marker is visible only while the viewed map is the chosen one.
        if (index == ChooseMapIndex)
        {
            NGUITools.SetActive(Choose, true);
        }
        else
        {
            NGUITools.SetActive(Choose, false);
        }
    }
    void RefreahBtnOK(int index)
    {
        UISprite Txt = btn_ok.gameObject.transform.FindChild("spr_OK").GetComponent<UISprite>();
        BoxCollider collide = btn_ok.gameObject.GetComponent<BoxCollider>();
        var config = mapCofig[index];
        // OK is disabled (black label, collider off) when the viewed map is already chosen or is
        // locked. For example, with ChooseMapIndex 2, viewing index 2 disables it, while viewing
        // an unlocked index 3 enables it. A null config is not treated as locked.
        if (index == ChooseMapIndex || (config != null && !ResDataSingleton<PvpDotaDataMgr>.Instance().GetMapIsEnabel(_buildInfo, config)))
        {
            Txt.color = Color.black;
            collide.enabled = false;
        }
        else
        {
            Txt.color = Color.white;
            collide.enabled = true;
        }
    }
    public List<uint> GetCurrentTowerIds()
    {
        List<uint> data = new List<uint>();
        TowerCard tower;
        foreach (UIItemData cur in MyTeamCardGrid.DataProvider)
        {
            tower = cur as TowerCard;
            // Nulls are skipped, but placeholder cards still contribute their id.
            if (tower != null)
                data.Add(tower.GetTowerId());
        }
        return data;
    }

    void SelectTowerBack(List<uint> ids)
    {
        // The picker's ids are stored in the data manager first, because RefreshDefendTeam
        // rebuilds the grid from that stored list.
        ResDataSingleton<PvpDotaDataMgr>.Instance().MyPvpTeamDefend = ids;
        RefreshDefendTeam();
    }

    private BuildInfo _buildInfo = null;
    private uint EnemyMapID = 0;
    /// <summary>
    /// -1 means no map has been chosen yet, so it matches no list position.
    /// </summary>
    public int ChooseMapIndex = -1;
}
