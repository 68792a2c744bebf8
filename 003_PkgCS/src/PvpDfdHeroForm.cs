/*
 * Lets the player build a defence team of hero cards for a chosen map and then start the battle.
 * The top grid (grid_my) holds a fixed set of team slots, where a card whose tower id is 0 marks
 * an empty slot. The lower grid lists owned cards, optionally filtered by a property tab. Clicking
 * a listed card toggles it into or out of the first empty team slot, and clicking a team slot
 * removes its card; both paths keep towersforbattle, SelectCount and MyFightScore in step with the
 * team grid. SetSelectData loads the current team after opening, and starting either saves the
 * team locally when offline or sends it through the data manager, then enters the game.
 */
using System.Collections.Generic;
using Assets.Scripts.Common;
using Assets.Scripts.Scripts3D.Core.FSM;
using DG.Tweening;
using PkgCS;
using System;
using Assets.Scripts.Framework.ResDataModule;
using UnityEngine;
public class PvpDfdHeroForm : Form
{
    /// <summary>
    /// Full team size; starting with fewer filled slots than this asks the player to confirm first.
    /// </summary>
    public static int TowerCount = 5;
    /// <summary>
    /// Set in Awake and not cleared by this class, so it refers to the last instance that woke.
    /// </summary>
    private static PvpDfdHeroForm mInstance = null;

    public static PvpDfdHeroForm Instance
    {
        get { return mInstance; }
    }

    public GameObject btn_goback = null;
    public GameObject btn_startlevel = null;
    public GameObject btn_grid = null;
    public UILabel lbl_fighting = null;
    public UIItemGrid grid_availabletowers = null;
    /// <summary>
    /// Backing list for the available grid, cleared and rebuilt on every RefreshTowers call.
    /// </summary>
    List<UIItemData> list_availabletowers = new List<UIItemData>();
    public UIItemGrid grid_my = null;

    /// <summary>
    /// Ids of the cards now on the team; refreshCardStatus uses them to mark matching listed cards
    /// as selected.
    /// </summary>
    List<UInt32> towersforbattle = new List<uint>();

    private int _SelectCount = 0;      //勾选数量
    private int _myFightScore = 0;     //我的战力
    /// <summary>
    /// Recounted from grid_my in RefreshSelectCard; OnAddTower rejects any add that would push
    /// SelectCount past it.
    /// </summary>
    private int CanSelectCnt = 5;      //能选数量


    /// <summary>
    /// Map configs loaded on open; SureToSaveTeamInfo indexes them with the choose form's map
    /// index.
    /// </summary>
    public  List<RESINFO.ResStudyMap> mapCofig = null;
    public Action<List<uint>> selectCallback = null;
    private ResLevelCryptoConfig levelConfig;
    /// <summary>
    /// Setting the score also writes it to lbl_fighting, so every += or -= refreshes the label.
    /// </summary>
    public int MyFightScore
    {
        set
        {
            _myFightScore = value;
            lbl_fighting.text = "" + _myFightScore;
        }
        get { return _myFightScore; }
    }
   /// <summary>
   /// Every assignment, even to the same value, reapplies the start button state: it is enabled
   /// only while at least one card is selected.
   /// </summary>
   public int SelectCount
    {

        get { return _SelectCount; }
        set
        {
            _SelectCount = value;
            if (_SelectCount > 0)
                enabelBtn(btn_startlevel, true);
            else
                enabelBtn(btn_startlevel, false);
        }
    }
    private void Awake()
    {
        mInstance = this;
        UIEventListener.Get(btn_goback).onClick = OnClickGoBack;
        UIEventListener.Get(btn_startlevel).onClick = OnClickStartLevel;
        // Team slots are cloned from the btn_hero1 child.
        grid_my.m_template = grid_my.transform.Find("btn_hero1").gameObject;
        // Each child of btn_grid is a filter tab handled by OnClickHeroType.
        for (int i = 0; i < btn_grid.transform.childCount; i++)
            UIEventListener.Get(btn_grid.transform.GetChild(i).gameObject).onClick = OnClickHeroType;
    }

    private void OnDestroy()
    {
        grid_availabletowers._OnSelect -= OnAddTower;
        grid_my._OnSelect -= OnTowerSelect;
    }

    void Start()
    {
        // Selection handlers are attached here and detached in OnDestroy.
        grid_availabletowers._OnSelect += OnAddTower;
        grid_my._OnSelect += OnTowerSelect;
    }

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_TOWERSELECT;
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        // Clears any callback left from an earlier opening; SelectCount = 0 also disables the
        // start button until a team is loaded.
        selectCallback = null;
        SelectCount = 0;

       
        mapCofig = ResDataSingleton<PvpDotaDataMgr>.Instance().GetResStudyMaps();
    }

    /// <summary>
    /// RefreshSelectCard must run first, because RefreshTowers marks listed cards using
    /// towersforbattle, which RefreshSelectCard rebuilds.
    /// </summary>
    public void SetSelectData(List<UIItemData> towerdatas)
    {
        RefreshSelectCard(towerdatas);
        RefreshTowers();
    }

    /// <summary>
    /// Rebuilds the counters from the team data. Every TowerCard entry adds one slot of capacity,
    /// and each one with a non-zero id adds its id, one selection and its fighting score. For
    /// example, five TowerCards with three filled give CanSelectCnt 5, SelectCount 3 and the sum of
    /// those three scores.
    /// </summary>
    public void RefreshSelectCard(List<UIItemData> towerdatas)
    {
        MyFightScore = 0;
        this.grid_my.DataProvider = towerdatas;
        SelectCount = 0;
        CanSelectCnt = 0;
        towersforbattle.Clear();
        foreach (UIItemData data in grid_my.DataProvider)
        {
            TowerCard towerCard = data as TowerCard;
            if (towerCard != null)
            {
                CanSelectCnt++;
                if (towerCard.GetTowerId() != 0)
                {
                    towersforbattle.Add(towerCard.GetTowerId());
                    SelectCount += 1;
                    MyFightScore += towerCard.GetTowerFighting();
                }
            }
        }
    }

    void OnClickGoBack(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");
        // Pops this form and then pushes the map choose form back on top.
        MonoSingleton<FormManager>.Instance().PopForm();
        
        
        PopPvpDfdChooseForm(false);            //弹出  PvpDfdChooseForm       
    }

    public void PopPvpDfdChooseForm(bool flag)
    {

        MonoSingleton<FormManager>.Instance().PushForm("PvpDfdChooseForm", true);

    }

    /// <summary>
    /// Rebuilds the available list from all owned cards in sorted order, keeping only those whose
    /// PropertyType equals cType unless cType is Invalid. It then styles each slot and marks the
    /// cards already on the team.
    /// </summary>
    public void RefreshTowers(CardPropertyType cType = CardPropertyType.Invalid)
    {
        btn_goback.SetActive(true);
        list_availabletowers.Clear();
        //refresh available towers
        List<CardBase> allCards = CardPack.GetAllOwnedCards();
        FsmConstFunc.SortCard(allCards);
        foreach (var card in allCards)
        {
            if (cType == CardPropertyType.Invalid)
                list_availabletowers.Add(card as TowerCard) ;
            else
            {
                if(card.PropertyType == cType)
                    list_availabletowers.Add(card as TowerCard);
            }
        }

        // The grid's first child is reused as the slot template.
        this.grid_availabletowers.m_template = this.grid_availabletowers.gameObject.transform.GetChild(0).gameObject;
        grid_availabletowers.DataProvider = list_availabletowers;
        // Slots are fetched after DataProvider is assigned, so the styling below works on the
        // cards just bound.
        var avaiTowerSlots = grid_availabletowers.gameObject.GetComponentsInChildren<AvailableTowerItemSlot>();
        for (int i = 0; i < avaiTowerSlots.Length; i++)
        {
            avaiTowerSlots[i].GetComponent<BoxCollider>().enabled = true;
            avaiTowerSlots[i].spr_frame.spriteName = ResDataSingleton<TowerDataManager>.Instance().GetTowerEnhanceLevelIcon(avaiTowerSlots[i].GetTowerCardData().EnhanceLevel);
            avaiTowerSlots[i].spr_icon.spriteName = avaiTowerSlots[i].GetTowerCardData().GetIconPath();
            avaiTowerSlots[i].lbl_level.text = avaiTowerSlots[i].GetTowerCardData().Level.ToString();
            // Shows the first StarLevel star children and hides the rest; with StarLevel 3 and
            // five stars, children 0 to 2 show.
            for (int j = 0; j < avaiTowerSlots[i].starObj.transform.childCount; ++j)
            {
                if (j < avaiTowerSlots[i].GetTowerCardData().StarLevel)
                    avaiTowerSlots[i].starObj.transform.GetChild(j).gameObject.SetActive(true);
                else
                    avaiTowerSlots[i].starObj.transform.GetChild(j).gameObject.SetActive(false);
            }
            avaiTowerSlots[i].starObj.GetComponent<UIGrid>().enabled = true;
        }
        refreshCardStatus(avaiTowerSlots);
    }
    /// <summary>
    /// Clears every slot's selection first, then reselects the slots whose card id appears in
    /// towersforbattle, so slot state matches the team even after a filter change.
    /// </summary>
    private void refreshCardStatus(AvailableTowerItemSlot[] towerslots)
    {
        for (int i = 0; i < towerslots.Length; ++i)
        {
            towerslots[i].IsSelected = false;
            towerslots[i].SetSelectStatus(false);
            foreach (UInt32 towerid in towersforbattle)
            {
                if (towerid == towerslots[i].GetTowerCardData().GetTowerId())
                {
                    towerslots[i].IsSelected = true;
                    towerslots[i].SetSelectStatus(true);
                }
            }
        }
    }
    /// <summary>
    /// Removes a clicked team card: releases the matching visible list slot, blanks the team slot,
    /// drops the id and subtracts the card's fighting score.
    /// </summary>
    private void OnTowerSelect(UIItemSlot selectItem)
    {
        if (selectItem == null)
            return;

        TowerIconSlot tslot = selectItem as TowerIconSlot;
        if (tslot == null)
            return;

        TowerCard towerCard = tslot.GetItemData<TowerCard>();
        // Empty team slots (id 0) are ignored.
        if (towerCard == null || towerCard.GetTowerId() == 0)
            return;

        AvailableTowerItemSlot[] slots = this.grid_availabletowers.GetComponentsInChildren<AvailableTowerItemSlot>();
        for (int i = 0; i < slots.Length; i++)
        {
            // Only the first matching visible slot is released, and only while SelectCount is
            // above zero.
            if (slots[i].GetTowerCardData().ResID == towerCard.GetTowerId())
            {
                if (SelectCount > 0)
                {
                    SelectCount -= 1;
                    MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_out_queue");
                    slots[i].IsSelected = false;
                    slots[i].spr_fly.color = new Color(1f, 1f, 1f, 1f);
                    slots[i].spr_fly.gameObject.transform.localPosition = new Vector3(0, 0, 0);
                    towersforbattle.Remove(slots[i].GetTowerCardData().ResID);
                    slots[i].SetSelectStatus(slots[i].IsSelected);
                    break;
                }
            }
        }

        int ipos = this.grid_my.DataProvider.IndexOf(towerCard);
        if (ipos >= 0)
        {
            // The team slot gets a blank TowerCard instead of being removed, so the number of
            // slots stays fixed.
            this.grid_my.DataProvider[ipos] = new TowerCard();

        }

        // The hero may be hidden from the list by the type filter, so the id and count are
        // released here when no visible list slot released them.
        if (towersforbattle.Remove(towerCard.GetTowerId()) && SelectCount > 0)
            SelectCount -= 1;

        this.grid_my.RefreshSlots(this.grid_my.DataProvider.Count);

        MyFightScore -= towerCard.GetTowerFighting();
    }

    /// <summary>
    /// Toggles a listed card. If it is unselected, it joins the team when capacity allows; if
    /// selected, it leaves. grid_my is then updated to match.
    /// </summary>
    private void OnAddTower(UIItemSlot selectItem)
    {
        if (selectItem == null)
        {

            return;
        }
        AvailableTowerItemSlot slot = selectItem as AvailableTowerItemSlot;
        if(slot == null)
        {
            return;
        }
        TowerCard towerCard = slot.GetTowerCardData();
        if (towerCard == null)
        {
            return;
        }
        if (!slot.IsSelected)
        {
            // The count is raised before the check; if it passes capacity, it is set back and
            // nothing else changes. With CanSelectCnt 5 and five already selected, a click gives
            // 6, which is clamped to 5 before returning.
            SelectCount += 1;
            if (SelectCount > CanSelectCnt)
            {
                SelectCount = CanSelectCnt;
                return;
            }
            slot.IsSelected = true;
            slot.spr_fly.color = new Color(1f, 1f, 1f, 0.5f);
            // The fly sprite tweens for 0.25 s toward the first empty team slot, found before
            // grid_my is updated below; ResetFlySpr then puts every fly sprite back.
            slot.spr_fly.gameObject.transform.DOMove(GetFlyDestinationByReinforcementCount(), 0.25f, false).OnComplete(ResetFlySpr);
            
            towersforbattle.Add(slot.GetTowerCardData().GetTowerId());
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect(ResDataSingleton<TowerDataManager>.Instance().GetTowerInfo((ushort)slot.GetTowerCardData().ResID).BaseInfo.GetVoiceValue((int)TowerVoiceEnum.PvpCardConfirm));
            MyFightScore += slot.GetTowerCardData().GetTowerFighting();
        }
        else
        {
            SelectCount -= 1;
            // Matching guard for removal: a count driven below zero is reset to 0 and the click is
            // ignored.
            if (SelectCount < 0)
            {
                SelectCount = 0;
                return;
            }
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_out_queue");
            slot.IsSelected = false;
            slot.spr_fly.color = new Color(1f, 1f, 1f, 1f);
            slot.spr_fly.gameObject.transform.localPosition = new Vector3(0, 0, 0);
            towersforbattle.Remove(slot.GetTowerCardData().ResID);
            MyFightScore -= slot.GetTowerCardData().GetTowerFighting();
        }

        // The index counts every entry, including non-TowerCard items, so it stays aligned with
        // DataProvider positions.
        int iSelectSlot = 0;
        foreach (UIItemData data in grid_my.DataProvider)
        {
            TowerCard selectCard = data as TowerCard;

            // A selected card fills the first empty slot; an unselected card blanks the slot
            // holding its id.
            if (selectCard != null)
            {
                //新增
                if (slot.IsSelected && selectCard.GetTowerId() == 0)
                {
                    grid_my.DataProvider[iSelectSlot] = slot.GetTowerCardData();
                    break;
                }
                else if (!slot.IsSelected && selectCard.GetTowerId() == slot.GetTowerCardData().GetTowerId())
                {
                    grid_my.DataProvider[iSelectSlot] = new TowerCard();
                    break;
                }
            }
            iSelectSlot++;
        }
        grid_my.RefreshSlots(grid_my.DataProvider.Count);
        slot.SetSelectStatus(slot.IsSelected);
    }

    /// <summary>
    /// Completion callback of the fly tween; it restores full opacity and the local origin for the
    /// fly sprite of every available slot, not only the one that moved.
    /// </summary>
    void ResetFlySpr()
    {
        List<UIItemSlot> allSlots = this.grid_availabletowers.getComponentsInChildren();
        int n = allSlots.Count;
        for (int i = 0; i < n; i++)
        {
            AvailableTowerItemSlot Slot = allSlots[i] as AvailableTowerItemSlot;
            if (Slot != null)
            {
                Slot.spr_fly.color = new Color(1f, 1f, 1f, 1f);
                Slot.spr_fly.gameObject.transform.localPosition = new Vector3(0, 0, 0);
            }
        }
    }

    void OnClickStartLevel(GameObject btn)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        // Counts filled team slots. Fewer than TowerCount opens a cancel/confirm box whose confirm
        // button calls SureToSaveTeamInfo; a full team saves at once.
        int iHeroNum = 0;
        foreach (UIItemData data in grid_my.DataProvider)
        {
            TowerCard selectCard = data as TowerCard;
            if (selectCard != null && selectCard.GetTowerId() != 0)
            {
                ++iHeroNum;
            }
        }
        if (iHeroNum < TowerCount)
        {
            MessageBoxManager.Instance.PopMsgBox("",
            string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("你的英雄不足{0}人，是否继续？"), TowerCount)
            , ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消"), null,
            ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), SureToSaveTeamInfo);
        }
        else
        {
            SureToSaveTeamInfo(null);
        }
    }
    void SureToSaveTeamInfo(MessageBox box)
    {
        // The map is read before the null check, so PvpDfdChooseForm.Instance and mapCofig must
        // already be set.
        RESINFO.ResStudyMap Data = mapCofig[PvpDfdChooseForm.Instance.ChooseMapIndex];
        if (grid_my.DataProvider == null)
            return;
        // With no login open id, the team is stored on the data manager and the response handler
        // runs at once; otherwise the team is sent with RequestSetMapResponse as the callback.
        if (string.IsNullOrEmpty(MonoSingleton<SSNetwork>.Instance().LoginOpenID))
        {
            ResDataSingleton<PvpDotaDataMgr>.Instance().MyPvpMapIdCombat = Data.dwID;
            ResDataSingleton<PvpDotaDataMgr>.Instance().MyPvpTeamCombat = GetCurrentTowerIds();
            RequestSetMapResponse();
        }
        else
        {
            ResDataSingleton<PvpDotaDataMgr>.Instance().RequsesSetTeamDatas(PvpDotaMapType.map_defend, Data.dwID, grid_my.DataProvider, RequestSetMapResponse);     
        }
       

    }

    /// <summary>
    /// Returns one id per TowerCard entry, including 0 for empty slots, so slot positions are kept;
    /// returns null when there is no team data.
    /// </summary>
    List<uint> GetCurrentTowerIds()
    {
        List<uint> listTowerIds = new List<uint>();
        if (grid_my.DataProvider == null)
            return null;
        foreach (UIItemData data in grid_my.DataProvider)
        {
            TowerCard selectCard = data as TowerCard;
            if (selectCard != null)
                listTowerIds.Add(selectCard.GetTowerId());
        }
        return listTowerIds;
    }

    /// <summary>
    /// Both paths build fight info, clear the replay flag and enter the game; only the online path
    /// also sets isSetDefend.
    /// </summary>
    void RequestSetMapResponse()
    {
        if (string.IsNullOrEmpty(MonoSingleton<SSNetwork>.Instance().LoginOpenID))
        {
            ResDataSingleton<PvpDotaDataMgr>.Instance().GeneralFightInfo();
            ResDataSingleton<PvpDotaDataMgr>.Instance().isReplay = false;
            ResDataSingleton<PvpDotaDataMgr>.Instance().EnterGame();
        }
        else
        {
            ResDataSingleton<PvpDotaDataMgr>.Instance().GeneralFightInfo();
            ResDataSingleton<PvpDotaDataMgr>.Instance().isReplay = false;
            ResDataSingleton<PvpDotaDataMgr>.Instance().isSetDefend = true;
            ResDataSingleton<PvpDotaDataMgr>.Instance().EnterGame();
        }
    }
    /// <summary>
    /// Toggles the button's collider and tints all of its child sprites white when enabled or black
    /// when disabled.
    /// </summary>
    void enabelBtn(GameObject button, bool enabel)
    {
        button.GetComponent<BoxCollider>().enabled = enabel;
        UISprite[] sprites = button.GetComponentsInChildren<UISprite>();
        Color color;
        if (!enabel)
        {
            color = Color.black;
        }
        else
        {
            color = Color.white;
        }

        foreach (UISprite sprite in sprites)
        {
            sprite.color = color;
        }
    }

    /// <summary>
    /// Returns the world position of the first team slot holding an empty card, or Vector3.zero
    /// when every slot is filled.
    /// </summary>
    public Vector3 GetFlyDestinationByReinforcementCount()
    {
        Vector3 flypos = Vector3.zero;
        TowerIconSlot[] selectedTowerSlots = grid_my.GetComponentsInChildren<TowerIconSlot>();
        foreach (TowerIconSlot slot in selectedTowerSlots)
        {
            TowerCard towerCard = slot.GetItemData<TowerCard>();
            if (towerCard != null && towerCard.GetTowerId() == 0)
                return slot.transform.position;

        }

        return flypos;
    }

    void OnClickHeroType(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip01");
        // Gives every tab the inactive look before highlighting the clicked one.
        for (int i = 0; i < btn_grid.transform.childCount; i++)
        {
            btn_grid.transform.GetChild(i).FindChild("Active").gameObject.SetActive(false);
            btn_grid.transform.GetChild(i).GetComponentInChildren<UILabel>().color = new Color(0.4921875f, 0.52734375f, 0.5625f);
        }

        button.transform.FindChild("Active").gameObject.SetActive(true);
        button.transform.GetComponentInChildren<UILabel>().color = Color.white;
        // Tab names must parse as integers: 100 selects the mercenary tab, and any other number is
        // cast to CardPropertyType for filtering.
        int iType = Convert.ToInt32(button.name);
        if (iType == 100)
            OnClickMercenary(button);
        else
            RefreshTowers((CardPropertyType)Convert.ToInt32(button.name));
    }

    /// <summary>
    /// The mercenary tab shows an empty available list.
    /// </summary>
    void OnClickMercenary(GameObject button)
    {
        grid_availabletowers.DataProvider = new List<UIItemData>();
    }
}
