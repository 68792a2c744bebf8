/*
 * A PvP team form lets the player pick owned tower cards from a filterable list into a fixed row
 * of team slots, and the chosen ids go to selectCallback when the battle starts.
 * grid_availabletowers lists owned cards and grid_my holds the team, where a TowerCard with tower
 * id 0 marks an empty slot. The optional grid_enermy shows the opposing team. towersforbattle,
 * SelectCount and MyFightScore track the selection, and OnAddTower and OnTowerSelect keep them in
 * step while they rewrite grid_my's DataProvider. Callers must set selectCallback after the form
 * opens, because OnOpen clears it, and then call SetSelectData.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using RESINFO;
using LitJson;
using Assets.Scripts.Common;
using Assets.Scripts.Framework.ResDataModule;
using DG.Tweening;
using Assets.Scripts.Scripts3D.Core.FSM;
using System.Linq;
using System.Security.Cryptography;
using GameRes.Common;

public class PvpTeamForm : Form
{
    private static PvpTeamForm mInstance;
    ResLevelCryptoConfig levelConfig = null;

    public static PvpTeamForm Instance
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
            // The setter also writes the value to lbl_fighting, so every change to the score
            // updates the label.
            _myFightScore = value;
            this.lbl_fighting.text = _myFightScore.ToString();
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
            // The enemy label is optional; when it is not assigned, only the field changes.
            if (this.lbl_fightingEx != null)
                this.lbl_fightingEx.text = _enermyFightScore.ToString();
        }
    }
    //已选中的卡片数量
    public int SelectCount
    {
        get { return _SelectCount; }

        set
        {
            // The start button is enabled only while at least one card is selected; a value of
            // zero or less greys it out and disables its collider.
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
        // Both team grids take their child named btn_hero1 as the slot template; grid_enermy may
        // be unassigned and is skipped then.
        grid_my.m_template = grid_my.transform.Find("btn_hero1").gameObject;
        if (this.grid_enermy != null)
            grid_enermy.m_template = grid_enermy.transform.Find("btn_hero1").gameObject;
        // Every child of btn_grid acts as a filter tab that is routed to OnClickHeroType.
        for (int i = 0; i < btn_grid.transform.childCount; i++)
        {
            UIEventListener.Get(btn_grid.transform.GetChild(i).gameObject).onClick = OnClickHeroType;
        }
    }

    private void OnDestroy()
    {
        // Detaches the grid selection handlers that Start attached.
        grid_availabletowers._OnSelect -= this.OnAddTower;
        grid_my._OnSelect -= this.OnTowerSelect;
        mInstance = null;
    }

    void Start()
    {
        grid_availabletowers._OnSelect += this.OnAddTower;
        grid_my._OnSelect += this.OnTowerSelect;
    }

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_TOWERSELECT;
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        // Each opening drops any earlier callback and disables the start button until cards are
        // selected.
        selectCallback = null;
        SelectCount = 0;
    }

    protected override void Update()
    {
        base.Update();
        // When FormManager says this form should answer the escape key, it acts like the back
        // button.
        if (MonoSingleton<FormManager>.Instance().ShouldResponseEscapeKey(this.GetFormType()))
        {
            OnClickGoBack(null);
        }
    }

    public void SetSelectData(List<UIItemData> towerdatas)
    {
        // The team state must be rebuilt first, because RefreshTowers marks list entries as
        // selected by reading towersforbattle.
        RefreshSelectCard(towerdatas);
        RefreshTowers();
    }
    public void RefreshSelectCard(List<UIItemData> towerdatas)
    {
        // Each TowerCard entry counts as one usable slot, so CanSelectCnt becomes the number of
        // slots. Entries with a nonzero id are pre-selected and add their fighting power. For
        // example, five cards with two ids set give CanSelectCnt 5 and SelectCount 2.
        MyFightScore = 0;
        grid_my.DataProvider = towerdatas;
        SelectCount = 0;
        CanSelectCnt = 0;
        towersforbattle.Clear();
        foreach (var card in grid_my.DataProvider)
        {
            TowerCard tower = card as TowerCard;
            if (tower != null)
            {
                ++CanSelectCnt;
                if (tower.GetTowerId() != 0)
                {
                    towersforbattle.Add(tower.GetTowerId());
                    SelectCount += 1;
                    MyFightScore += tower.GetTowerFighting();
                }
            }
        }
    }
    public void SetEnermyTeam(List<UIItemData> datas)
    {
        if (grid_enermy != null)
        {
            // Only non-empty enemy cards add to the enemy fighting power that is shown.
            grid_enermy.DataProvider = datas;
            EnermyFightScore = 0;
            foreach (var card in grid_enermy.DataProvider)
            {
                TowerCard tower = card as TowerCard;
                if (tower != null)
                {
                    if (tower.GetTowerId() != 0)
                    {
                        EnermyFightScore += tower.GetTowerFighting();
                    }
                }
            }
        }
    }

    private void OnClickGoBack(GameObject button)
    {
        MonoSingleton<FormManager>.Instance().PopForm();
    }

    public void RefreshTowers(CardPropertyType cType = CardPropertyType.Invalid)
    {
        btn_goback.SetActive(true);
        // The available list is rebuilt from all owned cards, sorted by FsmConstFunc.SortCard. The
        // default Invalid type keeps every card, and any other type keeps only cards with that
        // PropertyType.
        list_availabletowers.Clear();

        List<CardBase> cards = CardPack.GetAllOwnedCards();
        FsmConstFunc.SortCard(cards);
        for (int i = 0; i < cards.Count; i++)
        {
            if (cType == CardPropertyType.Invalid)
                list_availabletowers.Add(cards[i] as TowerCard);
            else
            {
                if (cards[i].PropertyType == cType)
                    list_availabletowers.Add(cards[i] as TowerCard);
            }
        }
        // The grid's first child is reused as the slot template before the data is assigned.
        grid_availabletowers.m_template = grid_availabletowers.gameObject.transform.GetChild(0).gameObject;
        grid_availabletowers.DataProvider = list_availabletowers;

        // After the data is assigned, the slots are read back from the hierarchy and redrawn:
        // collider enabled, frame by enhance level, icon, level text and stars.
        AvailableTowerItemSlot[] towerslots = grid_availabletowers.gameObject.GetComponentsInChildren<AvailableTowerItemSlot>();
        for (int i = 0; i < towerslots.Length; i++)
        {
            towerslots[i].GetComponent<BoxCollider>().enabled = true;
            towerslots[i].spr_frame.spriteName = ResDataSingleton<TowerDataManager>.Instance().GetTowerEnhanceLevelIcon(towerslots[i].GetTowerCardData().EnhanceLevel);
            towerslots[i].spr_icon.spriteName = towerslots[i].GetTowerCardData().GetIconPath();
            towerslots[i].lbl_level.text = towerslots[i].GetTowerCardData().Level.ToString();
            for (int j = 0; j < towerslots[i].starObj.transform.childCount; j++)
            {
                // Star child j is shown when j < StarLevel, so a StarLevel of 2 shows children 0
                // and 1.
                if (j < towerslots[i].GetTowerCardData().StarLevel)
                    towerslots[i].starObj.transform.GetChild(j).gameObject.SetActive(true);
                else
                    towerslots[i].starObj.transform.GetChild(j).gameObject.SetActive(false);
            }
            towerslots[i].starObj.GetComponent<UIGrid>().enabled = true;
        }
        // Selection marks are applied last, after every slot's visuals are set.
        refreshCardStatus(towerslots);
    }

    //刷新时使用
    private void refreshCardStatus(AvailableTowerItemSlot[] towerslots)
    {
        // Each slot is cleared first, then marked selected if its tower id appears in
        // towersforbattle.
        for (int i = 0; i < towerslots.Length; i++)
        {
            towerslots[i].IsSelected = false;
            towerslots[i].SetSelectStatus(false);
            foreach (var cardid in towersforbattle)
            {
                if (cardid == towerslots[i].GetTowerCardData().GetTowerId())
                {
                    towerslots[i].IsSelected = true;
                    towerslots[i].SetSelectStatus(true);
                }
            }
        }
    }

    //选中复选框后触发列表里的卡牌弹回去来更改复选框选中状况
    private void OnTowerSelect(UIItemSlot selectItem)
    {
        // Handles a click on a team slot. Empty slots with tower id 0 are ignored; otherwise the
        // matching list slot is unmarked and its fly sprite is reset.
        if (selectItem == null)
            return;
        TowerIconSlot slot = selectItem as TowerIconSlot;
        if (slot == null)
            return;
        TowerCard towercard = slot.GetItemData<TowerCard>();
        if (towercard == null || towercard.GetTowerId() == 0)
            return;
        AvailableTowerItemSlot[] towerslots = grid_availabletowers.GetComponentsInChildren<AvailableTowerItemSlot>();
        for (int i = 0; i < towerslots.Length; i++)
        {
            // List slots are matched by ResID against the team card's tower id, and only the first
            // match is changed.
            if (towerslots[i].GetTowerCardData().ResID == towercard.GetTowerId())
            {
                towerslots[i].IsSelected = false;
                towerslots[i].spr_fly.color = new Color(1, 1, 1, 1);
                towerslots[i].spr_fly.gameObject.transform.localPosition = new Vector3(0, 0, 0);
                towerslots[i].SetSelectStatus(towerslots[i].IsSelected);
                break;
            }
        }
        // The count is lowered only while it is positive, which keeps SelectCount at zero or
        // above.
        if (SelectCount > 0)
        {
            SelectCount -= 1;
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_out_queue");
            towersforbattle.Remove(towercard.GetTowerId());
        }
        // The team entry is replaced by an empty TowerCard instead of being removed, so the team
        // row keeps its length.
        int Index = grid_my.DataProvider.IndexOf(towercard);
        if (Index >= 0)
        {
            grid_my.DataProvider[Index] = new TowerCard();
        }
        grid_my.RefreshSlots(grid_my.DataProvider.Count);
        MyFightScore -= towercard.GetTowerFighting();
    }

    private void OnAddTower(UIItemSlot selectItem)
    {
        // Toggles an available card into or out of the team, then mirrors the change in grid_my
        // and redraws both sides.
        if (selectItem == null)
        {
            return;
        }
        AvailableTowerItemSlot slot = selectItem as AvailableTowerItemSlot;
        if (slot == null)
        {
            return;
        }
        TowerCard towercard = slot.GetTowerCardData();
        if (towercard == null)
        {
            return;
        }
        if (!slot.IsSelected)
        {
            // The count is raised before the limit check. If it would exceed CanSelectCnt, it is
            // clamped back and nothing else changes; with 5 slots all filled, a sixth click sets
            // 6, resets to 5 and returns.
            ++SelectCount;
            if (SelectCount > CanSelectCnt)
            {
                SelectCount = CanSelectCnt;
                return;
            }
            slot.IsSelected = true;
            slot.spr_fly.color = new Color(1, 1, 1, 0.5f);
            // The destination is read before grid_my changes below, so the half-transparent fly
            // sprite tweens for 0.25 s toward the empty slot the card is about to fill.
            // ResetFlySpr then snaps every fly sprite back.
            slot.spr_fly.gameObject.transform.DOMove(GetFlyDestinationByReinforcementCount(), 0.25f).OnComplete(ResetFlySpr);
            towersforbattle.Add(slot.GetTowerCardData().GetTowerId());
            // Plays a voice clip looked up from the tower's base info, found by its ResID.
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect(ResDataSingleton<TowerDataManager>.Instance().GetTowerInfo((ushort)slot.GetTowerCardData().ResID).BaseInfo.GetVoiceValue(3));
            MyFightScore += slot.GetTowerCardData().GetTowerFighting();
        }
        else
        {
            // Deselecting lowers the count first; if it would go below zero, it is clamped to zero
            // and the method returns without other changes.
            SelectCount -= 1;
            if (SelectCount < 0)
            {
                SelectCount = 0;
                return;
            }
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_out_queue");
            slot.IsSelected = false;
            slot.spr_fly.color = new Color(1, 1, 1, 1);
            slot.spr_fly.gameObject.transform.localPosition = new Vector3(0, 0, 0);
            towersforbattle.Remove(slot.GetTowerCardData().ResID);
            MyFightScore -= slot.GetTowerCardData().GetTowerFighting();
        }
        //修改右侧显示的卡牌信息
        int Index = 0;
        // Adding fills the first empty team entry, and removing empties the entry that holds this
        // card's tower id. Index counts every DataProvider entry, including ones that are not
        // TowerCard, so it stays aligned with the list.
        foreach (var card in grid_my.DataProvider)
        {
            TowerCard tower = card as TowerCard;
            if (tower != null)
            {
                if (slot.IsSelected && tower.GetTowerId() == 0)//加卡
                {
                    grid_my.DataProvider[Index] = slot.GetTowerCardData();
                    break;
                }
                else if (!slot.IsSelected && tower.GetTowerId() == slot.GetTowerCardData().GetTowerId())//减卡
                {
                    grid_my.DataProvider[Index] = new TowerCard();
                    break;
                }
            }
            ++Index;
        }
        // The whole team grid is redrawn, and then the list slot shows its new state.
        grid_my.RefreshSlots(grid_my.DataProvider.Count);
        slot.SetSelectStatus(slot.IsSelected);
    }

    private void ResetFlySpr()
    {
        // Runs when the fly tween completes and returns every list slot's fly sprite to full
        // opacity at its local origin.
        List<UIItemSlot> slot = grid_availabletowers.getComponentsInChildren();
        int Count = slot.Count;
        for (int i = 0; i < Count; ++i)
        {
            AvailableTowerItemSlot subSlot = slot[i] as AvailableTowerItemSlot;
            if (subSlot != null)
            {
                subSlot.spr_fly.color = new Color(1, 1, 1, 1);
                subSlot.spr_fly.gameObject.transform.localPosition = new Vector3(0, 0, 0);
            }
        }
    }
    private void OnClickStartLevel(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        // Nothing happens unless at least one card is selected.
        if (towersforbattle.Count <= 0)
        {
            return;
        }
        // A confirm box appears only when fewer cards than slots are chosen and the player owns
        // more cards than are chosen; its confirm button calls StarLevel. For example, 5 slots, 3
        // chosen and 10 owned prompts the player, while 3 chosen with 3 owned starts directly.
        if (towersforbattle.Count < CanSelectCnt
            && CardPack.GetAllOwnedCards().Count > towersforbattle.Count)
        {
            MessageBoxManager.Instance.PopMsgBox("",string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("当前出战英雄不足{0}人，是否继续？"),CanSelectCnt), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消"), null, ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), StarLevel, false);
        }
        else
            StarLevel(null);
    }

    private void StarLevel(MessageBox mb)
    {
       
        // Ids are collected from every team entry in order, including 0 for empty slots, so the
        // callback gets one id per slot position before the form is popped.
        List<uint> selectdata = new List<uint>();
        foreach (var card in grid_my.DataProvider)
        {
            TowerCard tower = card as TowerCard;
            if (tower != null)
                selectdata.Add(tower.GetTowerId());
        }
        if (selectCallback != null)
        {
            selectCallback(selectdata);
        }
        MonoSingleton<FormManager>.Instance().PopForm();
    }

    private void enabelBtn(GameObject button, bool enabel)
    {
        // Disabling turns off the collider and tints every child sprite black; enabling restores
        // the collider and white.
        button.GetComponent<BoxCollider>().enabled = enabel;
        UISprite[] uisprs = button.GetComponentsInChildren<UISprite>();
        Color color;
        if (!enabel)
            color = Color.black;
        else
            color = Color.white;
        foreach (UISprite uispr in uisprs)
        {
            uispr.color = color;
        }
    }
    public Vector3 GetFlyDestinationByReinforcementCount()
    {
        Vector3 endPosition = Vector3.zero;
        // Returns the world position of the first team slot whose card id is 0, or Vector3.zero
        // when no slot is empty.
        TowerIconSlot[] towerslot = grid_my.GetComponentsInChildren<TowerIconSlot>();
        for (int i = 0; i < towerslot.Length; i++)
        {
            TowerIconSlot slot = towerslot[i];
            TowerCard card = slot.GetItemData<TowerCard>();
            if (card != null)
            {
                if (card.GetTowerId() == 0)
                    return slot.transform.position;
            }
        }
        return endPosition;
    }

    private void OnClickHeroType(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip01");
        for (int i = 0; i < btn_grid.transform.childCount; ++i)
        {
            // Every tab is reset to the inactive look before the clicked one is highlighted.
            btn_grid.transform.GetChild(i).FindChild("Active").gameObject.SetActive(false);
            btn_grid.transform.GetChild(i).GetComponentInChildren<UILabel>().color = new Color(0.4921875f, 0.52734375f, 0.5625f);
        }
        button.transform.FindChild("Active").gameObject.SetActive(true);
        button.transform.GetComponentInChildren<UILabel>().color = Color.white;
        // The tab's name must be numeric. A value of 100 goes to the mercenary handler, and any
        // other value is used as a CardPropertyType filter.
        switch (Convert.ToInt32(button.name))
        {
            case 100:
                OnClickMercenary(button);
                break;
            default:
                RefreshTowers((CardPropertyType)Convert.ToInt32(button.name));
                break;
        }
    }

    private void OnClickMercenary(GameObject button)
    {
        // Shows an empty available list.
        grid_availabletowers.DataProvider = new List<UIItemData>();
    }

    #region data
    public GameObject btn_goback = null;
    public GameObject btn_startlevel = null;
    public GameObject btn_grid = null;

    public UILabel lbl_fighting = null;
    //对方战力
    public UILabel lbl_fightingEx = null;

    public UIItemGrid grid_availabletowers = null;
    public UIItemGrid grid_my = null;
    //对方英雄列表
    public UIItemGrid grid_enermy = null;

    /// <summary>
    /// Backing list for grid_availabletowers, refilled by RefreshTowers.
    /// </summary>
    List<UIItemData> list_availabletowers = new List<UIItemData>();

    /// <summary>
    /// Ids of the cards currently in the team, used to mark list slots again after a refresh.
    /// </summary>
    List<uint> towersforbattle = new List<uint>();
    int _SelectCount = 0;
    int _myFightScore = 0;
    int _enermyFightScore = 0;
    /// <summary>
    /// Number of usable team slots; it starts at 5 and is replaced by the slot count in
    /// RefreshSelectCard.
    /// </summary>
    int CanSelectCnt = 5;
    /// <summary>
    /// Receives the team's tower ids in slot order when the battle starts; every OnOpen clears it.
    /// </summary>
    public Action<List<uint>> selectCallback = null;
    #endregion
}
