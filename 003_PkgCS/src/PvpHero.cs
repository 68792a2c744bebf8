/*
 * Drives a team-selection screen for a PvP battle: the player moves owned tower cards from a
 * filterable list into a fixed number of team slots, then confirms to start combat. The team
 * grid's data list records the lineup, and empty slots are held as TowerCard entries whose tower
 * id is 0. towersforbattle, SelectCount and MyFightScore are kept in step with that list as cards
 * are added or removed. SetSelectData fills the team before the available list is built.
 * Confirming either stores the team locally when no login id exists or sends it to the server, and
 * then enters the game.
 */
using Assets.Scripts.Common;
using Assets.Scripts.GameSystem;
using Assets.Scripts.Scripts3D.Core.FSM;
using DG.Tweening;
using LuaFramework;
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A single live instance is exposed through Instance; it is set in Awake and cleared in OnDestroy.
/// </summary>
public class PvpHero : Form
{
    #region  UIObj
    public GameObject spr_map = null;
    public GameObject enemy_spr_map = null;
    public UISprite enemymap = null;
    public UISprite mymap = null;
    public GameObject btn_goback = null;
    public GameObject btn_startlevel = null;
    public GameObject btn_grid = null;
    public UILabel lbl_fighting = null;
    public UILabel lbl_fightingEx = null;
    public UIItemGrid grid_availabletowers = null;
    public UIItemGrid grid_my = null;
    public UIItemGrid grid_enermy = null;
    #endregion
    private List<UIItemData> list_availabletowers = new List<UIItemData>();
    /// <summary>
    /// Tower ids currently chosen for battle. refreshCardStatus reads this list to mark cards, so
    /// it must be filled before the available list is refreshed.
    /// </summary>
    private List<uint> towersforbattle = new List<uint>();
    private int _SelectCount = 0;
    private int _myFightScore = 0;
    private int _enermyFightScore = 0;
    /// <summary>
    /// Upper bound used by OnAddTower. RefreshSelectCard replaces the initial 5 with the number of
    /// TowerCard entries in the team list, empty ones included.
    /// </summary>
    private int CanSelectCnt = 5;
    /// <summary>
    /// Team size below which OnClickOk asks for confirmation before starting.
    /// </summary>
    public static int TowerCount = 5;

    public static PvpHero Instance
    {
        get
        {
            return mInstance;
        }
    }

    public int MyFightScore
    {
        get
        {
            return _myFightScore;
        }
        set
        {
            // The setter also writes the label, so every score change must go through the property
            // to keep the display in step.
            _myFightScore = value;
            lbl_fighting.text = _myFightScore.ToString();
        }
    }

    public int EnermyFightScore
    {
        get
        {
            return _enermyFightScore;
        }
        set
        {
            _enermyFightScore = value;
            // The enemy label is optional and is skipped when unassigned.
            if (lbl_fightingEx != null)
                lbl_fightingEx.text = _enermyFightScore.ToString();
        }
    }

    public int SelectCount
    {
        get
        {
            return _SelectCount;
        }
        set
        {
            _SelectCount = value;
            // Any selection enables the start button and zero disables it, so resetting to 0 in
            // OnOpen greys the button out until a card is picked.
            if (_SelectCount > 0)
                enabelBtn(btn_startlevel, true);
            else
                enabelBtn(btn_startlevel, false);
        }
    }

    private BuildInfo _buildInfo = null;
    private static PvpHero mInstance;

    private void Awake()
    {
        mInstance = this;
        UIEventListener.Get(enemy_spr_map).onClick = OnClickEnemyMap;
        UIEventListener.Get(btn_goback).onClick = OnClickGoBack;
        UIEventListener.Get(spr_map).onClick = OnClickGoBack;
        UIEventListener.Get(btn_startlevel).onClick = OnClickOk;
        // Team grid items are cloned from the child named btn_hero1. The enemy grid is optional
        // and uses the same template name.
        grid_my.m_template = grid_my.transform.Find("btn_hero1").gameObject;
        if (grid_enermy != null)
            grid_enermy.m_template = grid_enermy.transform.Find("btn_hero1").gameObject;
        // Each child of btn_grid is a filter tab; OnClickHeroType parses its GameObject name as a
        // number.
        for (int i = 0; i < btn_grid.transform.childCount; i++)
        {
            UIEventListener.Get(btn_grid.transform.GetChild(i).gameObject).onClick = OnClickHeroType;
        }
    }

    private void OnDestroy()
    {
        // Removes the handlers added in Start so the grids stop calling into a destroyed form.
        grid_availabletowers._OnSelect -= OnAddTower;
        grid_my._OnSelect -= OnTowerSelect;
        mInstance = null;
    }

    // Use this for initialization
    void Start()
    {
        grid_availabletowers._OnSelect += OnAddTower;
        grid_my._OnSelect += OnTowerSelect;
    }



    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_PVPTOWERSELECT;
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        // Clears any previous callback and the selection count, so each opening starts with the
        // start button disabled.
        selectCallback = null;
        SelectCount = 0;
        _buildInfo = SingleObj<CityMgr>.Inst.GetBuildInfo(PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_WARCOLLEGE);
        // These map configs are indexed later by PvpChooseForm's chosen map index when the team is
        // saved.
        mapCofig = ResDataSingleton<PvpDotaDataMgr>.Instance().GetResStudyMaps();
        MonoSingleton<LuaManager>.Instance().TriggerTutorial(5, (int)GetFormType(), 0);
    }

    public void SetSelectData(List<UIItemData> towerdatas)
    {
        // Team data must be applied first: RefreshTowers ends in refreshCardStatus, which marks
        // cards using the towersforbattle list rebuilt here.
        RefreshSelectCard(towerdatas);
        RefreshTowers();
    }

    public void RefreshSelectCard(List<UIItemData> towerdatas)
    {
        MyFightScore = 0;
        grid_my.DataProvider = towerdatas;
        SelectCount = 0;
        // This counts slots rather than filled cards. Example: five TowerCard entries with two
        // nonzero ids give CanSelectCnt 5, SelectCount 2, two ids in towersforbattle, and
        // MyFightScore equal to the two cards' fighting values summed.
        CanSelectCnt = 0;
        towersforbattle.Clear();
        foreach (UIItemData t in grid_my.DataProvider)
        {
            TowerCard card = t as TowerCard;
            if (card != null)
            {
                CanSelectCnt++;
                if (card.GetTowerId() != 0)
                {
                    towersforbattle.Add(card.GetTowerId());
                    SelectCount += 1;
                    MyFightScore += card.GetTowerFighting();
                }
            }
        }
    }


    public void SetEnermyTeam(List<UIItemData> datas)
    {
        if (grid_enermy != null)
        {
            grid_enermy.DataProvider = datas;
            // The score is reset before summing so repeated calls don't accumulate; entries with
            // tower id 0 are empty slots and add nothing.
            EnermyFightScore = 0;
            foreach (UIItemData t in grid_enermy.DataProvider)
            {
                TowerCard card = t as TowerCard;
                if (card != null)
                {
                    if (card.GetTowerId() != 0)
                    {
                        EnermyFightScore += card.GetTowerFighting();
                    }
                }
            }
        }
    }

    public System.Action<List<uint>> selectCallback = null;

    void OnClickGoBack(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");
        MonoSingleton<FormManager>.Instance().PopForm();
    }

    public void RefreshTowers(CardPropertyType cType = CardPropertyType.Invalid)
    {
        btn_goback.SetActive(true);
        // The list is rebuilt from scratch on each call. With Invalid every owned card is listed;
        // otherwise only cards whose PropertyType matches the tab are listed.
        list_availabletowers.Clear();
        List<CardBase> AllCard = CardPack.GetAllOwnedCards();
        FsmConstFunc.SortCard(AllCard);
        foreach (CardBase t in AllCard)
        {
            if (cType == CardPropertyType.Invalid)
                list_availabletowers.Add(t as TowerCard);
            else
            {
                if (t.PropertyType == cType)
                    list_availabletowers.Add(t as TowerCard);
            }
        }
        // The grid's first child serves as the item template.
        grid_availabletowers.m_template = grid_availabletowers.gameObject.transform.GetChild(0).gameObject;
        grid_availabletowers.DataProvider = list_availabletowers;
        // Each slot is redrawn from its card data: frame by enhance level, icon, level text, and
        // one star child shown per StarLevel. For example, StarLevel 3 with five star children
        // shows the first three and hides two.
        AvailableTowerItemSlot[] towerslots = grid_availabletowers.gameObject.GetComponentsInChildren<AvailableTowerItemSlot>();
        for (int i = 0; i < towerslots.Length; i++)
        {
            towerslots[i].Dirty(true);
            towerslots[i].GetComponent<BoxCollider>().enabled = true;
            towerslots[i].spr_frame.spriteName = ResDataSingleton<TowerDataManager>.Instance().GetTowerEnhanceLevelIcon(towerslots[i].GetTowerCardData().EnhanceLevel);
            towerslots[i].spr_icon.spriteName = towerslots[i].GetTowerCardData().GetIconPath();
            towerslots[i].lbl_level.text = towerslots[i].GetTowerCardData().Level.ToString();
            for (int j = 0; j < towerslots[i].starObj.transform.childCount; j++)
            {
                if (j < towerslots[i].GetTowerCardData().StarLevel)
                    towerslots[i].starObj.transform.GetChild(j).gameObject.SetActive(true);
                else
                    towerslots[i].starObj.transform.GetChild(j).gameObject.SetActive(false);
            }
            towerslots[i].starObj.GetComponent<UIGrid>().enabled = true;
        }
        // Selection marks are reapplied last because the grid has just rebuilt its slots from
        // fresh data.
        refreshCardStatus(towerslots);
    }

    private void refreshCardStatus(AvailableTowerItemSlot[] towerslots)
    {

        for (int i = 0; i < towerslots.Length; i++)
        {
            // Every slot is cleared first, then marked selected only if its tower id appears in
            // towersforbattle.
            towerslots[i].IsSelected = false;
            towerslots[i].SetSelectStatus(false);
            foreach (var tower in towersforbattle)
            {
                if (tower == towerslots[i].GetTowerCardData().GetTowerId())
                {
                    towerslots[i].IsSelected = true;
                    towerslots[i].SetSelectStatus(true);
                }

            }
        }
    }

    void OnTowerSelect(UIItemSlot selectItem)
    {
        // Clicks on non-tower slots or on empty team slots (tower id 0) do nothing.
        if (selectItem == null)
            return;
        TowerIconSlot towerItemSlot = selectItem as TowerIconSlot;
        if (towerItemSlot == null)
            return;
        TowerCard towerCard = towerItemSlot.GetItemData<TowerCard>();
        if (towerCard == null || towerCard.GetTowerId() == 0)
            return;

        // Looks for the same tower in the visible list to clear its selection mark and fly sprite;
        // only the first match is handled.
        AvailableTowerItemSlot[] allSlot = grid_availabletowers.GetComponentsInChildren<AvailableTowerItemSlot>();

        for (int i = 0; i < allSlot.Length; i++)
        {
            if (allSlot[i].GetTowerCardData().ResID == towerCard.GetTowerId())
            {
                if (SelectCount > 0)
                {
                    SelectCount -= 1;
                    MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_out_queue");
                    allSlot[i].IsSelected = false;
                    allSlot[i].spr_fly.color = new Color(1, 1, 1, 1);
                    allSlot[i].spr_fly.gameObject.transform.localPosition = new Vector3(0, 0, 0);
                    towersforbattle.Remove(allSlot[i].GetTowerCardData().ResID);
                    allSlot[i].SetSelectStatus(allSlot[i].IsSelected);
                    break;
                }
            }
        }
        // Covers a tower not shown in the current filtered list: the loop above found no slot, so
        // the id is removed and the count reduced here instead. If the loop already removed the
        // only copy, Remove returns false and nothing repeats.
        if (towersforbattle.Remove(towerCard.GetTowerId()) && SelectCount > 0)
            SelectCount -= 1;
        int dataIndex = grid_my.DataProvider.IndexOf(towerCard);
        if (dataIndex >= 0)
        {
            // The entry is replaced with an empty TowerCard rather than removed, so the team keeps
            // its slot count and positions.
            grid_my.DataProvider[dataIndex] = new TowerCard();
        }
        grid_my.RefreshSlots(grid_my.DataProvider.Count);

        // Subtracting the removed card's fighting value keeps MyFightScore equal to the sum over
        // filled slots.
        MyFightScore -= towerCard.GetTowerFighting();
        ReflashPvpChooseForm_myDataProvider();
    }

    void OnAddTower(UIItemSlot selectItem)
    {
        if (selectItem == null)
        {
            return;
        }
        AvailableTowerItemSlot availableTowerIconSlot = selectItem as AvailableTowerItemSlot;
        if (availableTowerIconSlot == null)
        {
            return;
        }
        TowerCard availableTowerCard = availableTowerIconSlot.GetTowerCardData();

        if (availableTowerCard == null)
        {
            return;
        }

        // An unselected card is added and a selected one is removed, so each click toggles the
        // card.
        if (availableTowerIconSlot.IsSelected == false)
        {
            // The count is raised before the limit check and restored on overflow. With
            // CanSelectCnt 5 and SelectCount 5, it becomes 6, is set back to 5, and the click is
            // ignored.
            SelectCount += 1;
            if (SelectCount > CanSelectCnt)
            {
                SelectCount = CanSelectCnt;
                return;
            }
            availableTowerIconSlot.IsSelected = true;

            availableTowerIconSlot.spr_fly.color = new Color(1, 1, 1, 0.5f); // 复制的精灵设置成透明
            // The destination is taken before the team list is updated below, so it is the first
            // empty team slot that this card is about to fill. After 0.25 seconds ResetFlySpr
            // returns the fly sprites.
            availableTowerIconSlot.spr_fly.gameObject.transform.DOMove(GetFlyDestinationByReinforcementCount(), 0.25f).OnComplete<Tweener>(new TweenCallback(ResetFlySpr));

            towersforbattle.Add(availableTowerIconSlot.GetTowerCardData().GetTowerId());
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect(ResDataSingleton<TowerDataManager>.Instance().GetTowerInfo((ushort)availableTowerIconSlot.GetTowerCardData().ResID).BaseInfo.GetVoiceValue(3));

            MyFightScore += availableTowerIconSlot.GetTowerCardData().GetTowerFighting();
        }
        else
        {
            // Mirrors the add path: a count that would go below zero is clamped and the click is
            // ignored.
            SelectCount -= 1;
            if (SelectCount < 0)
            {
                SelectCount = 0;
                return;
            }
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_out_queue");
            availableTowerIconSlot.IsSelected = false;

            availableTowerIconSlot.spr_fly.color = new Color(1, 1, 1, 1);
            availableTowerIconSlot.spr_fly.gameObject.transform.localPosition = new Vector3(0, 0, 0);
            towersforbattle.Remove(availableTowerIconSlot.GetTowerCardData().ResID);

            MyFightScore -= availableTowerIconSlot.GetTowerCardData().GetTowerFighting();
        }

        // slotIndex advances for every entry, TowerCard or not, so it stays aligned with the
        // DataProvider index. Adding fills the first empty slot; removing empties the slot holding
        // this card's id.
        int slotIndex = 0;
        foreach (UIItemData t in grid_my.DataProvider)
        {
            TowerCard card = t as TowerCard;
            if (card != null)
            {
                if (availableTowerIconSlot.IsSelected == true && card.GetTowerId() == 0)
                {
                    grid_my.DataProvider[slotIndex] = availableTowerIconSlot.GetTowerCardData();
                    break;
                }
                else if (availableTowerIconSlot.IsSelected == false && card.GetTowerId() == availableTowerIconSlot.GetTowerCardData().GetTowerId())
                {
                    grid_my.DataProvider[slotIndex] = new TowerCard();
                    break;
                }
            }
            slotIndex++;
        }
        // The team grid, the slot's mark and PvpChooseForm's team list are all refreshed after the
        // data change.
        grid_my.RefreshSlots(grid_my.DataProvider.Count);
        availableTowerIconSlot.SetSelectStatus(availableTowerIconSlot.IsSelected);
        ReflashPvpChooseForm_myDataProvider();
    }

    /// <summary>
    /// 可选列表飞行精灵复位
    /// </summary>
    private void ResetFlySpr()
    {
        // Every slot is reset, not just the one that flew, so when any tween completes all fly
        // sprites return to full opacity at their local origin.
        List<UIItemSlot> availableTowerSlots = grid_availabletowers.getComponentsInChildren();
        int slotCount = availableTowerSlots.Count;
        for (int i = 0; i < slotCount; i++)
        {
            AvailableTowerItemSlot availableTowerSlot = availableTowerSlots[i] as AvailableTowerItemSlot;
            if (availableTowerSlot != null)
            {
                availableTowerSlot.spr_fly.color = new Color(1, 1, 1, 1);
                availableTowerSlot.spr_fly.gameObject.transform.localPosition = new Vector3(0, 0, 0);
            }
        }
    }

    private void OnClickOk(GameObject btn)
    {
        MonoSingleton<LuaManager>.Instance().EndTutorial();
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        // Counts filled team slots; empty entries with id 0 are skipped.
        int count = 0;
        foreach (UIItemData t in grid_my.DataProvider)
        {
            TowerCard card = t as TowerCard;
            if (card != null && card.GetTowerId() != 0)
            {
                count++;
            }
        }
        // With fewer than TowerCount heroes a confirm box appears; cancel has no callback, and
        // confirm proceeds to SureToSaveTeamInfo. A full team saves directly with no box.
        if (count < TowerCount)
        {
            MessageBoxManager.Instance.PopMsgBox("", string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("你的英雄不足{0}人，是否继续？"), TowerCount),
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
        // The map config is looked up from PvpChooseForm's chosen index before the team list is
        // checked.
        var mapCfg = mapCofig[PvpChooseForm.Instance.ChooseMapIndex];
        if (grid_my.DataProvider == null)
            return;
        // An empty login open id selects a local path: the map and tower ids are stored on the
        // data manager and the game starts without a server call. Otherwise the team is sent, with
        // RequestSetMapResponse as the completion callback.
        if (string.IsNullOrEmpty(MonoSingleton<SSNetwork>.Instance().LoginOpenID))
        {
            ResDataSingleton<PvpDotaDataMgr>.Instance().MyPvpMapIdCombat = mapCfg.dwID;
            ResDataSingleton<PvpDotaDataMgr>.Instance().MyPvpTeamCombat = GetCurrentTowerIds();
            RequestSetMapResponse();
        }
        else
        {
            ResDataSingleton<PvpDotaDataMgr>.Instance().RequsesSetTeamDatas(PvpDotaMapType.map_combat, mapCfg.dwID, grid_my.DataProvider, RequestSetMapResponse);
        }
    }

    void RequestSetMapResponse()
    {
        // Same split as SureToSaveTeamInfo: without a login id the fight is set up and entered
        // immediately.
        if (string.IsNullOrEmpty(MonoSingleton<SSNetwork>.Instance().LoginOpenID))
        {
            ResDataSingleton<PvpDotaDataMgr>.Instance().GeneralFightInfo();
            ResDataSingleton<PvpDotaDataMgr>.Instance().isReplay = false;
            ResDataSingleton<PvpDotaDataMgr>.Instance().EnterGame();
        }
        else
        {
            // Starts combat against the defending team's open id. The game is entered only when
            // the send succeeds, a response exists and its bResult is 1; otherwise nothing
            // happens.
            PkgCS.CSPKG msg = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CSDotaPVPIDStartCombatReq);
            msg.stBody.stDotaPVPStartCombatReq.szOpenid = ResDataSingleton<PvpDotaDataMgr>.Instance().PvpDotaTeamInfoDefend.openId;
            MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref msg, delegate (CSMsgResult result, PkgCS.CSPKG rspMsg)
            {
                if ((result == CSMsgResult.SUCCESS) && (rspMsg != null))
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
    }



    private void enabelBtn(GameObject button, bool enabel)
    {
        // Disabling removes the collider so clicks stop, and tints all child sprites black;
        // enabling restores white.
        button.GetComponent<BoxCollider>().enabled = enabel;
        var allspri = button.GetComponentsInChildren<UISprite>();
        Color col;
        if (!enabel)
            col = Color.black;
        else
            col = Color.white;
        foreach (var item in allspri)
        {
            item.color = col;
        }
    }

    #region API
    // 获取队伍中第一个空位的坐标点
    public Vector3 GetFlyDestinationByReinforcementCount()
    {
        Vector3 positionPos = Vector3.zero;
        // Returns the world position of the first team slot whose card has tower id 0. When the
        // team is full it returns Vector3.zero, which sends the fly sprite toward the world
        // origin.
        TowerIconSlot[] teamSlots = grid_my.GetComponentsInChildren<TowerIconSlot>();
        foreach (TowerIconSlot teamSlot in teamSlots)
        {
            TowerCard tCard = teamSlot.GetItemData<TowerCard>();
            if (tCard != null && tCard.GetTowerId() == 0)
                return teamSlot.transform.position;
        }
        return positionPos;
    }
    void OnClickHeroType(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip01");
        for (int i = 0; i < btn_grid.transform.childCount; i++)
        {
            // All tabs are reset to inactive with a grey label before the clicked one is
            // highlighted in white.
            btn_grid.transform.GetChild(i).FindChild("Active").gameObject.SetActive(false);
            btn_grid.transform.GetChild(i).GetComponentInChildren<UILabel>().color = new Color(126f / 256f, 135f / 256f, 144f / 256f);
        }
        button.transform.FindChild("Active").gameObject.SetActive(true);
        button.transform.GetComponentInChildren<UILabel>().color = new Color(255f / 255f, 255f / 255f, 255f / 255f);
        // The tab's name is its filter: 100 clears the available list, and any other number is
        // cast to CardPropertyType and passed to RefreshTowers.
        int tra = Convert.ToInt32(button.name);
        if (tra == 100)
            OnClickMercenary(button);
        else
            RefreshTowers((CardPropertyType)(Convert.ToInt32(button.name)));
    }
    void OnClickMercenary(GameObject button)
    {
        // Shows an empty list; no cards are loaded for this tab.
        grid_availabletowers.DataProvider = new List<UIItemData>();
    }
    private List<uint> GetCurrentTowerIds()
    {
        List<uint> towerIds = new List<uint>();
        // Returns null when there is no team list. Empty slots contribute 0, so the result keeps
        // slot positions; for example, a five-slot team with two filled gives five ids, three of
        // them 0.
        if (grid_my.DataProvider == null)
            return null;
        foreach (UIItemData t in grid_my.DataProvider)
        {
            TowerCard card = t as TowerCard;
            if (card != null) towerIds.Add(card.GetTowerId());
        }
        return towerIds;
    }
    public void refrashmap(string stenemymap, string stmymap, string lbenemyname, string lbmymap)
    {
        lbl_mymapname.text = lbenemyname;
        lbl_enemymapname.text = lbmymap;
        enemymap.spriteName = stenemymap;
        mymap.spriteName = stmymap;
    }
    public UILabel lbl_mymapname = null;
    public UILabel lbl_enemymapname = null;
    private void OnClickEnemyMap(GameObject btn)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("map_chapter");
        // Hands the enemy map click to PvpChooseForm, which must already have an instance.
        PvpChooseForm.Instance.OnClickmaptips(btn);
    }
    public List<RESINFO.ResStudyMap> mapCofig = null;

    public void ReflashPvpChooseForm_myDataProvider()
    {
        // Publishes the current team list to PvpChooseForm. It is called after every add or
        // remove, so that form sees the latest lineup.
        PvpChooseForm.Instance.my_DataProvider = grid_my.DataProvider;
    }
    #endregion
}
