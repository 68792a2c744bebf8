/*
 * Runs the PVP map and team screen before a fight. It shows the player's tower team and the
 * defender's team with its summed fighting score. Left and right buttons cycle through the study
 * maps and refresh the monster and buff grids for the viewed map. OK marks the viewed map as
 * chosen if it is enabled for the war-college building. Next opens the hero picker, and the picker
 * writes the new tower IDs back through SelectTowerBack. Without a login open ID, the screen
 * builds a local defender team and random own team in OnOpen, and it can enter the game directly.
 * Otherwise it sends a start-combat request and enters only on a success result.
 */
using Assets.Scripts.Common;
using Assets.Scripts.Framework.ResDataModule;
using LuaFramework;
using PkgCS;
using RESINFO;
using System;
using System.Collections.Generic;
using UnityEngine;

public class PvpChooseForm : Form
{
    private static PvpChooseForm mInstance;
    public UIItemGrid AtbGrid = null;
    public UIItemGrid MonsterGrid = null;
    public UnityEngine.GameObject btn_goback = null;
    public UnityEngine.GameObject btn_left = null;
    public UnityEngine.GameObject btn_next = null;
    public UnityEngine.GameObject btn_ok = null;
    public UnityEngine.GameObject btn_right = null;
    public UnityEngine.GameObject btn_team = null;
    public UnityEngine.GameObject Btn_Map = null;
    /// <summary>
    /// The map marked as chosen; it differs from selectIndex, the map currently being viewed, until
    /// OK or ChooseMap accepts the viewed one.
    /// </summary>
    public int ChooseMapIndex = -1;
    public UnityEngine.GameObject Choose = null;
    /// <summary>
    /// Set from the defender's mapIndex in OnOpen and used for the enemy map tips and names.
    /// </summary>
    private uint EnemyMapID = 0;
    public UIItemGrid enermyTeamGrid = null;
    public UISprite enermyMapTex = null;
    private int _enermyFightScore = 0;
    private BuildInfo _buildInfo = null;
    public UILabel lbl_fightingEx = null;
    public UILabel Lb_EnemyMapName = null;
    public List<ResStudyMap> mapCofig = null;
    public UnityEngine.GameObject maptips;
    public UnityEngine.GameObject MapList;
    private string mymapname;
    public UILabel MapName = null;
    public UIMapSimple myMapSimple = null;
    /// <summary>
    /// My team slots: tower cards, empty placeholder cards, and null padding up to MaxMapTowerCnt.
    /// </summary>
    public List<UIItemData> my_DataProvider = new List<UIItemData>();
    private string enemymapname;
    public int selectIndex = 0;

    /// <summary>
    /// Sets the static instance, finds each grid's item template by child name, and wires the
    /// button clicks.
    /// </summary>
    private void Awake()
    {
        mInstance = this;
        enermyTeamGrid.m_template = enermyTeamGrid.transform.Find("btn_hero").gameObject;
        AtbGrid.m_template = AtbGrid.transform.Find("Atk1").gameObject;
        MonsterGrid.m_template = MonsterGrid.transform.Find("monster").gameObject;
        UIEventListener.Get(btn_goback).onClick = new UIEventListener.VoidDelegate(OnClickGoBack);
        UIEventListener.Get(maptips).onClick = new UIEventListener.VoidDelegate(OnClickmaptips);
        UIEventListener.Get(btn_next).onClick = new UIEventListener.VoidDelegate(OnClickNext);
        UIEventListener.Get(btn_left).onClick = new UIEventListener.VoidDelegate(OnClickLeft);
        UIEventListener.Get(btn_right).onClick = new UIEventListener.VoidDelegate(OnClickRight);
        UIEventListener.Get(btn_ok).onClick = new UIEventListener.VoidDelegate(OnClickOK);
        UIEventListener.Get(Btn_Map).onClick = new UIEventListener.VoidDelegate(OnClickMap);
    }

    /// <summary>
    /// Keeps one entry per input ID in order; an ID of 0 or a tower the player does not own becomes
    /// an empty TowerCard. Example: [7, 0] with 7 unowned gives two empty cards.
    /// </summary>
    public static List<UIItemData> GetMyTeam(List<uint> teamList)
    {
        List<UIItemData> list = new List<UIItemData>();
        foreach (uint towerId in teamList)
        {
            if (towerId == 0)
            {
                list.Add(new TowerCard());
            }
            else
            {
                TowerCard item = CardPack.GetOwnedTowerCard(towerId);
                if (item == null)
                {
                    list.Add(new TowerCard());
                }
                else
                {
                    list.Add(item);
                }
            }
        }
        return list;
    }

    /// <summary>
    /// Pads the given list in place with nulls until it has MaxMapTowerCnt entries and returns that
    /// same list; longer lists are left as they are. Example: 3 entries with a maximum of 5 gives 2
    /// nulls added.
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
    /// A null card item becomes an empty TowerCard, and the result is padded with nulls to the map
    /// tower maximum.
    /// </summary>
    public List<UIItemData> GetTowerCards(List<CardItem> items)
    {
        List<UIItemData> list = new List<UIItemData>();
        foreach (CardItem item in items)
        {
            if (item == null)
            {
                list.Add(new TowerCard());
            }
            else
            {
                list.Add(CardPack.GetTowerCardByCardItem(item));
            }
        }
        return AddEnoughCnt(list);
    }

    private void OnDestroy()
    {
        mInstance = null;
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        // No login open ID: a local defender team on map index 2 is built with a card set sized
        // for that map. A random own team is generated only if none exists yet.
        if (string.IsNullOrEmpty(MonoSingleton<SSNetwork>.Instance().LoginOpenID))
        {
            ResDataSingleton<PvpDotaDataMgr>.Instance().PvpDotaTeamInfoDefend = new PvpDotaTeamInfo {
                mapIndex = 2
            };
            ResDataSingleton<PvpDotaDataMgr>.Instance().PvpDotaTeamInfoDefend.cardsInfo = PvpDotaManager.GetCardItems(ResDataSingleton<PvpDotaDataMgr>.Instance().GetMapMaxTowerCnt(ResDataSingleton<PvpDotaDataMgr>.Instance().PvpDotaTeamInfoDefend.mapIndex));
            if (ResDataSingleton<PvpDotaDataMgr>.Instance().MyPvpTeamCombat == null)
            {
                ResDataSingleton<PvpDotaDataMgr>.Instance().MyPvpTeamCombat = PvpDotaManager.GeneraRamdomIds(ResDataSingleton<PvpDotaDataMgr>.Instance().GetMapMaxTowerCnt(ResDataSingleton<PvpDotaDataMgr>.Instance().MyPvpMapIdCombat));
            }
        }
        // The war-college build info decides which maps are enabled, so it must be read before any
        // map refresh.
        this._buildInfo = SingleObj<CityMgr>.Inst.GetBuildInfo(BUILDING_TYPE_DEF.BUILDING_TYPE_WARCOLLEGE);
        this.RefreshMyTeam(ResDataSingleton<PvpDotaDataMgr>.Instance().MyPvpTeamCombat);
        this.enermyTeamGrid.DataProvider = this.GetTowerCards(ResDataSingleton<PvpDotaDataMgr>.Instance().PvpDotaTeamInfoDefend.cardsInfo);
        // Setting the grid through SetEnermyTeam also recomputes the enemy fighting score.
        this.SetEnermyTeam(this.enermyTeamGrid.DataProvider);
        this.mapCofig = ResDataSingleton<PvpDotaDataMgr>.Instance().GetResStudyMaps();
        // GetMapConfigIndex returns mapCofig.Count when the ID is not found; the first map is
        // taken then, as PvpDfdChooseForm does.
        this.selectIndex = this.GetMapConfigIndex(ResDataSingleton<PvpDotaDataMgr>.Instance().MyPvpMapIdCombat);
        if (this.selectIndex >= this.mapCofig.Count)
        {
            this.selectIndex = 0;
        }
        // At this point ChooseMapIndex still holds its earlier value, so the OK button and the
        // chosen marker reflect the old choice until the next two lines run.
        this.OnRefreshMyMap(this.selectIndex);
        // Assigned directly, so the starting map counts as chosen even if ChooseMap's enabled
        // check below rejects it.
        this.ChooseMapIndex = this.selectIndex;
        this.ChooseMap();
        ResDotaPvPMapConfig mapConfigById = ResDataSingleton<PvpDotaDataMgr>.Instance().GetMapConfigById(ResDataSingleton<PvpDotaDataMgr>.Instance().PvpDotaTeamInfoDefend.mapIndex);
        this.InitAtb(this.GetMapConfigId(this.selectIndex));
        this.EnemyMapID = ResDataSingleton<PvpDotaDataMgr>.Instance().PvpDotaTeamInfoDefend.mapIndex;
        if (mapConfigById != null)
        {
            this.enermyMapTex.spriteName = StringUtility.UTF8BytesToString(mapConfigById.szIconNameBig);
            this.enemymapname = StringUtility.UTF8BytesToString(mapConfigById.szIconNameBig);
            this.Lb_EnemyMapName.text = StringUtility.UTF8BytesToString(mapConfigById.szDescription);
        }
        MonoSingleton<LuaManager>.Instance().TriggerTutorial(5, (int) this.GetFormType(), 0);
    }

    /// <summary>
    /// Expects index to be within mapCofig; it updates the chosen marker and the OK button first,
    /// then the map preview, the visible map child and my map name.
    /// </summary>
    private void OnRefreshMyMap(int index)
    {
        this.RefreahChoose(index);
        this.RefreahBtnOK(index);
        ResStudyMap config = this.mapCofig[index];
        if (config != null)
        {
            UIMapData data = new UIMapData {
                config = config,
                IsEnable = ResDataSingleton<PvpDotaDataMgr>.Instance().GetMapIsEnabel(this._buildInfo, config)
            };
            this.myMapSimple.OnRefreshData(data);
            PvpConstFunc.MapChange(data.config.wMapID, this.MapList);
            ResDotaPvPMapConfig mapConfig = ResDataSingleton<PvpDotaDataMgr>.Instance().GetMapConfigById(config.wMapID);
            // Assumes every study map has a matching map config; a null mapConfig throws here.
            this.MapName.text = StringUtility.UTF8BytesToString(mapConfig.szDescription);
            this.mymapname = StringUtility.UTF8BytesToString(mapConfig.szIconNameBig);
        }
    }

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_PVPDOTAVS;
    }

    private void OnClickGoBack(UnityEngine.GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");
        MonoSingleton<FormManager>.Instance().PopForm();
    }

    /// <summary>
    /// Wraps around: with 4 maps, moving left from 0 gives 3. Only the view changes; ChooseMapIndex
    /// stays until OK.
    /// </summary>
    private void OnClickLeft(UnityEngine.GameObject btn)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("map_chapter");
        this.selectIndex--;
        if (this.selectIndex < 0)
        {
            this.selectIndex = this.mapCofig.Count - 1;
        }
        this.InitAtb(this.GetMapConfigId(this.selectIndex));
        this.OnRefreshMyMap(this.selectIndex);
    }

    private void OnClickMap(UnityEngine.GameObject btn)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        MonoSingleton<FormManager>.Instance().PushForm("MapDetailForm", true);
        // Passes the 1-based position of the viewed map, not its map ID.
        MapDetailForm.Instance.ShowById((uint) (this.selectIndex + 1));
    }

    public void OnClickmaptips(UnityEngine.GameObject btn)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip02");
        MonoSingleton<FormManager>.Instance().PushForm("PvpMap", true);
        // EnemyMapID is used as a map ID here.
        ResStudyMap map = this.GetMapConfig(this.EnemyMapID);
        ResDotaPvPMapConfig mapConfigById = ResDataSingleton<PvpDotaDataMgr>.Instance().GetMapConfigById(this.EnemyMapID);
        if ((map != null) && (mapConfigById != null))
        {
            // The tips form opens only when the enemy map is found both in the study-map list (by
            // dwID) and in the map config.
            PvpMapForm.Instance.InitData(PvpConstFunc.AnalyMonster((int) this.EnemyMapID), PvpConstFunc.AnalyBuff((int) this.EnemyMapID), StringUtility.UTF8BytesToString(mapConfigById.szDescription), (int) this.EnemyMapID);
        }
    }

    /// <summary>
    /// The picker receives my current slots and the enemy team. Its callback stores the picked IDs
    /// and rebuilds my slots.
    /// </summary>
    private void OnClickNext(UnityEngine.GameObject btn)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        MonoSingleton<LuaManager>.Instance().EndTutorial();
        MonoSingleton<FormManager>.Instance().PushForm("PvpHero", true);
        PvpHero.Instance.SetSelectData(this.my_DataProvider);
        PvpHero.Instance.SetEnermyTeam(this.enermyTeamGrid.DataProvider);
        PvpHero.Instance.selectCallback = ids => this.SelectTowerBack(ids);
        if (this.mapCofig != null)
        {
            // Uses the viewed map (selectIndex), not ChooseMapIndex, for my map's description.
            ResStudyMap map = this.mapCofig[this.selectIndex];
            ResDotaPvPMapConfig config = ResDataSingleton<PvpDotaDataMgr>.Instance().GetMapConfigById(map.wMapID);
            ResDotaPvPMapConfig enemyMapConfig = ResDataSingleton<PvpDotaDataMgr>.Instance().GetMapConfigById(this.EnemyMapID);
            PvpHero.Instance.refrashmap(this.enemymapname, this.mymapname, StringUtility.UTF8BytesToString(config.szDescription), StringUtility.UTF8BytesToString(enemyMapConfig.szDescription));
        }
    }

    private void OnClickOK(UnityEngine.GameObject btn)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        this.ChooseMap();
    }

    /// <summary>
    /// Wraps around: with 4 maps, moving right from 3 gives 0.
    /// </summary>
    private void OnClickRight(UnityEngine.GameObject btn)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("map_chapter");
        this.selectIndex++;
        if (this.selectIndex >= this.mapCofig.Count)
        {
            this.selectIndex = 0;
        }
        this.InitAtb(this.GetMapConfigId(this.selectIndex));
        this.OnRefreshMyMap(this.selectIndex);
    }

    protected override void Update()
    {
        base.Update();
        // The escape key acts the same as the back button.
        if (MonoSingleton<FormManager>.Instance().ShouldResponseEscapeKey(this.GetFormType()))
        {
            this.OnClickGoBack(null);
        }
    }

    /// <summary>
    /// Returns the map's wMapID, or -1 when the index is past the end; a negative index is not
    /// handled.
    /// </summary>
    private int GetMapConfigId(int Index)
    {
        if (this.mapCofig.Count > Index)
        {
            return this.mapCofig[Index].wMapID;
        }
        return -1;
    }

    /// <summary>
    /// Matches on dwID and returns the position; when nothing matches it returns mapCofig.Count.
    /// Example: 3 maps with no match gives 3.
    /// </summary>
    private int GetMapConfigIndex(uint mapId)
    {
        int index = 0;
        foreach (ResStudyMap map in this.mapCofig)
        {
            if (map.dwID == mapId)
            {
                break;
            }
            index++;
        }
        return index;
    }

    private ResStudyMap GetMapConfig(uint mapId)
    {
        foreach (ResStudyMap map in this.mapCofig)
        {
            if (map.dwID == mapId)
            {
                return map;
            }
        }
        return null;
    }

    /// <summary>
    /// Null padding slots are skipped; empty placeholder cards are still included.
    /// </summary>
    private List<uint> GetCurrentTowerIds()
    {
        List<uint> list = new List<uint>();
        foreach (UIItemData data in this.my_DataProvider)
        {
            TowerCard card = data as TowerCard;
            if (card != null)
            {
                list.Add(card.GetTowerId());
            }
        }
        return list;
    }

    /// <summary>
    /// A map ID with no entry in the config dictionaries gives empty monster and buff grids.
    /// </summary>
    private void InitAtb(int MapID)
    {
        PvpConstFunc.AnalyMonsterFrame(MapID, this.MonsterGrid);
        PvpConstFunc.AnalyBuffdata(MapID, this.AtbGrid);
    }

    private void RefreahBtnOK(int index)
    {
        UISprite okSprite = this.btn_ok.gameObject.transform.FindChild("spr_OK").GetComponent<UISprite>();
        BoxCollider collider = this.btn_ok.gameObject.GetComponent<BoxCollider>();
        ResStudyMap map = this.mapCofig[index];
        // OK is greyed out and unclickable when the viewed map is already the chosen one or is not
        // enabled for the build; a null map entry leaves it enabled unless already chosen.
        if ((index == this.ChooseMapIndex) || ((map != null) && !ResDataSingleton<PvpDotaDataMgr>.Instance().GetMapIsEnabel(this._buildInfo, map)))
        {
            okSprite.color = Color.black;
            collider.enabled = false;
        }
        else
        {
            okSprite.color = Color.white;
            collider.enabled = true;
        }
    }

    private void RefreahChoose(int index)
    {
        if (index == this.ChooseMapIndex)
        {
            NGUITools.SetActive(this.Choose, true);
        }
        else
        {
            NGUITools.SetActive(this.Choose, false);
        }
    }

    private void RefreshMyTeam(List<uint> ids)
    {
        this.my_DataProvider = AddEnoughCnt(GetMyTeam(ids));
    }

    private void SelectTowerBack(List<uint> ids)
    {
        ResDataSingleton<PvpDotaDataMgr>.Instance().MyPvpTeamCombat = ids;
        this.RefreshMyTeam(ids);
    }

    /// <summary>
    /// The score is reset before summing, so repeated calls do not accumulate. Nulls, non-tower
    /// entries and towers with ID 0 add nothing, and each assignment also updates the label.
    /// </summary>
    public void SetEnermyTeam(List<UIItemData> datas)
    {
        if (this.enermyTeamGrid != null)
        {
            this.enermyTeamGrid.DataProvider = datas;
            this.EnermyFightScore = 0;
            foreach (UIItemData data in this.enermyTeamGrid.DataProvider)
            {
                TowerCard current = data as TowerCard;
                if (current != null)
                {
                    if (current.GetTowerId() != 0)
                    {
                        this.EnermyFightScore += current.GetTowerFighting();
                    }
                }
            }
        }
    }

    /// <summary>
    /// An index outside the map list only logs an error. A disabled or null map leaves
    /// ChooseMapIndex and the marker unchanged.
    /// </summary>
    private void ChooseMap()
    {
        if ((this.selectIndex < 0) || (this.selectIndex >= this.mapCofig.Count))
        {
            Debug.LogError("PVPchooseForm index is woring");
        }
        else
        {
            ResStudyMap map = this.mapCofig[this.selectIndex];
            if ((map != null) && ResDataSingleton<PvpDotaDataMgr>.Instance().GetMapIsEnabel(this._buildInfo, map))
            {
                NGUITools.SetActive(this.Choose, true);
                this.ChooseMapIndex = this.selectIndex;
                this.RefreahBtnOK(this.selectIndex);
            }
        }
    }

    /// <summary>
    /// Without a login open ID the game starts at once. Otherwise a start-combat request carries
    /// the defender's openId, and the game starts only when the reply succeeds with bResult 1; any
    /// other reply does nothing here.
    /// </summary>
    private void RequestSetMapResponse()
    {
        if (string.IsNullOrEmpty(MonoSingleton<SSNetwork>.Instance().LoginOpenID))
        {
            ResDataSingleton<PvpDotaDataMgr>.Instance().GeneralFightInfo();
            ResDataSingleton<PvpDotaDataMgr>.Instance().isReplay = false;
            ResDataSingleton<PvpDotaDataMgr>.Instance().EnterGame();
        }
        else
        {
            CSPKG csPkg = ssProtocolUtility.BuildCSPKG(CSCMDID.CSDotaPVPIDStartCombatReq);
            csPkg.stBody.stDotaPVPStartCombatReq.szOpenid = ResDataSingleton<PvpDotaDataMgr>.Instance().PvpDotaTeamInfoDefend.openId;
            CSMsgDelegate inMsgDelg = delegate (CSMsgResult result, CSPKG rspMsg) {
                if ((result == CSMsgResult.Success) && (rspMsg != null))
                {
                    byte bResult = rspMsg.stBody.stDotaPVPStartCombatRes.bResult;
                    if (bResult == 1)
                    {
                        ResDataSingleton<PvpDotaDataMgr>.Instance().GeneralFightInfo();
                        ResDataSingleton<PvpDotaDataMgr>.Instance().isReplay = false;
                        ResDataSingleton<PvpDotaDataMgr>.Instance().EnterGame();
                    }
                }
            };
            MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref csPkg, inMsgDelg);
        }
    }

    /// <summary>
    /// Only acts without a login open ID. It stores the viewed map's dwID and the current tower
    /// IDs, then starts the fight.
    /// </summary>
    private void SureToSaveTeamInfo(MessageBox box)
    {
        ResStudyMap map = this.mapCofig[this.selectIndex];
        if (string.IsNullOrEmpty(MonoSingleton<SSNetwork>.Instance().LoginOpenID))
        {
            ResDataSingleton<PvpDotaDataMgr>.Instance().MyPvpMapIdCombat = map.dwID;
            ResDataSingleton<PvpDotaDataMgr>.Instance().MyPvpTeamCombat = this.GetCurrentTowerIds();
            this.RequestSetMapResponse();
        }
    }

    public int EnermyFightScore
    {
        get
        {
            return this._enermyFightScore;
        }
        // Setting the score also writes it to the label when one is assigned.
        set
        {
            this._enermyFightScore = value;
            if (this.lbl_fightingEx != null)
            {
                this.lbl_fightingEx.text = this._enermyFightScore.ToString();
            }
        }
    }

    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so it is null while no form exists.
    /// </summary>
    public static PvpChooseForm Instance
    {
        get
        {
            return mInstance;
        }
    }
}
