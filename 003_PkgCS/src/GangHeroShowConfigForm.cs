/*
 * Lets the player pick up to three owned tower cards to show for their alliance, keeping the
 * choice in _towersForShow: three card instance IDs, with 0 marking an empty place. On open, owned
 * cards are listed in grid_availabletowers, the form subscribes to CheckShowHeroDelegate, and the
 * saved choice is requested. ShowHeroDelegate then fills the three places, marks matching grid
 * items and draws one model per place. Picking a grid item (OnAddTower) or pressing a minus button
 * changes one place, and ShowTowerInfo redraws that place's level, name and stars. Confirm sends
 * the array; closing unsubscribes, clears the models and resets the grid items and labels.
 */
using UnityEngine;
using System;
using Assets.Scripts.Common;
using System.Collections.Generic;
using LuaFramework;

public class GangHeroShowConfigForm : Form
{
    public GameObject btn_goback;
    public GameObject btn_confirm;
    public UIItemGrid grid_availabletowers;
    public GameObject btn_grid;
    public UITexture heroModel;

    public UIGrid grid_stars1;
    public UISprite[] spr_stars1;
    public UILabel lbl_tower1Level;
    public UILabel lbl_tower1Name;

    public UIGrid grid_stars2;
    public UISprite[] spr_stars2;
    public UILabel lbl_tower2Level;
    public UILabel lbl_tower2Name;

    public UIGrid grid_stars3;
    public UISprite[] spr_stars3;
    public UILabel lbl_tower3Level;
    public UILabel lbl_tower3Name;

    public GameObject btn_minusHero1;
    public GameObject btn_minusHero2;
    public GameObject btn_minusHero3;

    List<UIItemData> list_availabletowers = new List<UIItemData>();
    /// <summary>
    /// Index i is the place shown by lbl_tower{i+1}Level/Name, spr_stars{i+1} and model index i.
    /// Nothing in OnClose clears it; its entries are rewritten whenever ShowHeroDelegate runs.
    /// </summary>
    ulong[] _towersForShow = new ulong[3];

    int _selectCount;
    public int SelectCount
    {
        get
        {
            return _selectCount;
        }

        set
        {
            _selectCount = value;
        }
    }

    void Awake()
    {
        // Every child of btn_grid is a filter button, and OnClickHeroType reads that child's name
        // as a CardPropertyType value.
        for (int i = 0; i < btn_grid.transform.childCount; i++)
        {
            UIEventListener.Get(btn_grid.transform.GetChild(i).gameObject).onClick = OnClickHeroType;
        }
        UIEventListener.Get(btn_confirm).onClick = OnClickConfirm;
        UIEventListener.Get(btn_goback).onClick = OnClickClose;
        UIEventListener.Get(btn_minusHero1).onClick = OnClickMinusHero1;
        UIEventListener.Get(btn_minusHero2).onClick = OnClickMinusHero2;
        UIEventListener.Get(btn_minusHero3).onClick = OnClickMinusHero3;
        grid_availabletowers._OnSelect += OnAddTower;
        // The grid's existing first child is taken as the template object for its slots.
        grid_availabletowers.m_template = grid_availabletowers.gameObject.transform.GetChild(0).gameObject;
    }

    void OnDestroy()
    {
        // The handler is removed here rather than in OnClose because it is added once in Awake,
        // not on each open.
        grid_availabletowers._OnSelect -= OnAddTower;
    }

    protected override void Update()
    {
        base.Update();

        // Escape closes the form through the same path as the back button.
        if (MonoSingleton<FormManager>.Instance().ShouldResponseEscapeKey(GetFormType()))
        {
            this.OnClickClose(null);
        }
    }

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_GANGHEROSHOWCONFIG;
    }

    protected override void OnOpen()
    {
        NGUITools.SetActive(heroModel.gameObject, false);
        RefreshTowers();
        // Subscribing before sending the request means the reply cannot arrive before
        // ShowHeroDelegate is attached.
        GangInfo.CheckShowHeroDelegate += ShowHeroDelegate;
        // The request passes the player's own login ID, so the choice that comes back is the
        // player's own.
        GangInfo.RequestGangMemberShowHero(MonoSingleton<SSNetwork>.Instance().LoginOpenID);
    }

    protected override void OnClose()
    {
        GangInfo.CheckShowHeroDelegate -= ShowHeroDelegate;
        // This clears all three drawn models, and ResetPanelStatus then clears labels, stars and
        // grid selection; _towersForShow itself is left as it is.
        SingleObj<UIModelMgr>.Inst.ClearGangHeroModel();
        ResetPanelStatus();
    }

    void ResetPanelStatus()
    {
        // Passing true also finds slots on inactive objects, so items hidden by a filter are
        // deselected too.
        AvailableTowerItemSlot[] selectItems = base.gameObject.GetComponentsInChildren<AvailableTowerItemSlot>(true);
        foreach (AvailableTowerItemSlot item in selectItems)
        {
            item.IsSelected = false;
            item.Dirty(false);
        }
        lbl_tower1Level.text = "";
        lbl_tower1Name.text = "";
        lbl_tower2Level.text = "";
        lbl_tower2Name.text = "";
        lbl_tower3Level.text = "";
        lbl_tower3Name.text = "";
        foreach (UISprite spr_star in spr_stars1)
        {
            NGUITools.SetActive(spr_star.gameObject, false);
        }
        foreach (UISprite spr_star in spr_stars2)
        {
            NGUITools.SetActive(spr_star.gameObject, false);
        }
        foreach (UISprite spr_star in spr_stars3)
        {
            NGUITools.SetActive(spr_star.gameObject, false);
        }

    }

    public void RefreshTowers(CardPropertyType cType = CardPropertyType.Invalid)
    {
        // With cType left at Invalid every owned card is listed; any other value keeps only cards
        // of that PropertyType.
        list_availabletowers.Clear();
        List<CardBase> list = CardPack.GetAllOwnedCards();
        foreach (CardBase card in list)
        {
            if (cType == CardPropertyType.Invalid)
            {
                list_availabletowers.Add(card as TowerCard);
            }
            else if (card.PropertyType == cType)
            {
                list_availabletowers.Add(card as TowerCard);
            }
        }
        grid_availabletowers.DataProvider = list_availabletowers;
    }

    void OnClickClose(GameObject button)
    {
        Form.SafeClose(FormType.FORM_TYPE_GANGHEROSHOWCONFIG);
    }

    void OnAddTower(UIItemSlot selectItem)
    {
        AvailableTowerItemSlot availableItem = selectItem as AvailableTowerItemSlot;
        // Selections from other slot types, or slots with no tower data, are ignored.
        if (null == availableItem)
        {
            return;
        }

        TowerCard tc = availableItem.GetTowerCardData();
        if (null == tc)
        {
            return;
        }

        // An unselected item goes into the first empty place: with places {A, 0, B} it lands at
        // index 1 and model 1 is drawn. When all three places are full, no 0 is found and the item
        // stays unselected.
        if (!availableItem.IsSelected)
        {//未选择
            for (int i = 0; i < _towersForShow.Length; i++)
            {
                if (_towersForShow[i] == 0)
                {
                    _towersForShow[i] = availableItem.GetTowerCardData().InstanceID;
                    availableItem.SetSelectStatus(true);
                    availableItem.IsSelected = true;
                    ShowTowerInfo(availableItem.GetTowerCardData(), i);
                    SingleObj<UIModelMgr>.Inst.DrawGangHeroModel(heroModel, availableItem.GetTowerCardData().PrefabPath, i, 2.5f);
                    break;
                }
            }
        }
        else if (availableItem.IsSelected)
        {//需要删除
            availableItem.IsSelected = false;
            availableItem.SetSelectStatus(false);
            for (int i = 0; i < _towersForShow.Length; i++)
            {
                if (_towersForShow[i] == availableItem.GetTowerCardData().InstanceID)
                {
                    _towersForShow[i] = 0;
                    ShowTowerInfo(null, i);
                    SingleObj<UIModelMgr>.Inst.ClearGangModelByIndex(i);
                }
            }
        }
    }

    void ShowHeroDelegate()
    {
        // Places are filled from the reply's resource IDs (wID), mapped to the owned card's
        // instance ID; a resource the player does not own leaves the place at 0.
        for (int i = 0; i < 3; i++)
        {
            CardBase card = CardPack.GetOwnedCard(GangInfo.CardShowInfo[i].wID);
            if (card == null)
            {
                _towersForShow[i] = 0;
            }
            else
            {
                _towersForShow[i] = card.InstanceID;
            }
        }

        // Without true, only active slots are found, so only items shown by the current filter are
        // marked. Matching is by ResID, so every listed card with a shown resource ID is marked.
        AvailableTowerItemSlot[] availableItems = grid_availabletowers.GetComponentsInChildren<AvailableTowerItemSlot>();
        foreach (AvailableTowerItemSlot availableItem in availableItems)
        {
            foreach (var towerCardInfo in GangInfo.CardShowInfo)
            {
                if (null == towerCardInfo)
                {
                    continue;
                }
                if (availableItem.GetTowerCardData().ResID == towerCardInfo.wID)
                {
                    availableItem.IsSelected = true;
                    availableItem.SetSelectStatus(true);
                }
            }
        }


        // Labels and models are redrawn for all three places, and places with no owned card are
        // cleared.
        for (int i = 0; i < 3; i++)
        {
            TowerCard availableItem = CardPack.GetOwnedCard(GangInfo.CardShowInfo[i].wID) as TowerCard;
            ShowTowerInfo(availableItem, i);
            if (availableItem != null)
            {
                SingleObj<UIModelMgr>.Inst.DrawGangHeroModel(heroModel, availableItem.PrefabPath, i, 2.5f);
            }
            else
            {
                SingleObj<UIModelMgr>.Inst.ClearGangModelByIndex(i);
            }
        }
    }


    public void ShowTowerInfo(TowerCard tc, int index)
    {
        // Each case drives one place's two labels, star sprites and star grid; an index outside
        // 0–2 changes nothing.
        switch (index)
        {
            case 0:
                // A null card empties the place: both labels are blanked and all of its stars are
                // hidden.
                if (tc == null)
                {
                    lbl_tower1Level.text = "";
                    lbl_tower1Name.text = "";
                    foreach (UISprite spr_star in spr_stars1)
                    {
                        NGUITools.SetActive(spr_star.gameObject, false);
                    }
                    grid_stars1.repositionNow = true;
                }
                else
                {
                    lbl_tower1Level.text = "Lv " + tc.Level;
                    lbl_tower1Name.text = tc.GetTowerEnhanceLevelName();
                    // Star i is shown when StarLevel > i, so StarLevel 3 with five sprites shows
                    // sprites 0–2. repositionNow then makes the grid lay out the visible stars
                    // again.
                    for (int i = 0; i < spr_stars1.Length; ++i)
                    {
                        NGUITools.SetActive(spr_stars1[i].gameObject, tc.StarLevel > i);
                    }
                    grid_stars1.repositionNow = true;
                }
                break;
            case 1:
                if (tc == null)
                {
                    lbl_tower2Level.text = "";
                    lbl_tower2Name.text = "";
                    foreach (UISprite spr_star in spr_stars2)
                    {
                        NGUITools.SetActive(spr_star.gameObject, false);
                    }
                    grid_stars2.repositionNow = true;
                }
                else
                {
                    lbl_tower2Level.text = "Lv " + tc.Level;
                    lbl_tower2Name.text = tc.GetTowerEnhanceLevelName();
                    for (int i = 0; i < spr_stars2.Length; ++i)
                    {
                        NGUITools.SetActive(spr_stars2[i].gameObject, tc.StarLevel > i);
                    }
                    grid_stars2.repositionNow = true;
                }
                break;
            case 2:
                if (tc == null)
                {
                    lbl_tower3Level.text = "";
                    lbl_tower3Name.text = "";
                    foreach (UISprite spr_star in spr_stars3)
                    {
                        NGUITools.SetActive(spr_star.gameObject, false);
                    }
                    grid_stars3.repositionNow = true;
                }
                else
                {
                    lbl_tower3Level.text = "Lv " + tc.Level;
                    lbl_tower3Name.text = tc.GetTowerEnhanceLevelName();
                    for (int i = 0; i < spr_stars3.Length; ++i)
                    {
                        NGUITools.SetActive(spr_stars3[i].gameObject, tc.StarLevel > i);
                    }
                    grid_stars3.repositionNow = true;
                }
                break;
        }
    }

    void OnClickHeroType(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip01");
        for (int i = 0; i < btn_grid.transform.childCount; i++)
        {
            // All filter buttons are first set inactive with a grey label, and then only the
            // clicked one is marked active and white.
            btn_grid.transform.GetChild(i).FindChild("Active").gameObject.SetActive(false);
            btn_grid.transform.GetChild(i).GetComponentInChildren<UILabel>().color = new Color(126f / 256, 135f / 256, 144f / 256);
        }
        button.transform.FindChild("Active").gameObject.SetActive(true);
        button.GetComponentInChildren<UILabel>().color = Color.white;
        // The button's name must be an integer string, because Convert.ToInt32 throws
        // FormatException otherwise.
        this.RefreshTowers((CardPropertyType)Convert.ToInt32(button.name));
    }

    void OnClickConfirm(GameObject button)
    {
        // The form is closed before the request, which sends all three places, with 0 for empty
        // ones.
        Form.SafeClose(FormType.FORM_TYPE_GANGHEROSHOWCONFIG);

        GangInfo.RequestSetShowHero(_towersForShow);
    }


    void OnClickMinusHero1(GameObject button)
    {
        // The matching grid item is deselected only when place 0 holds a card; the place, its
        // labels and model 0 are cleared either way.
        if (_towersForShow[0] != 0)
        {
            AvailableTowerItemSlot[] availableItems = grid_availabletowers.GetComponentsInChildren<AvailableTowerItemSlot>();
            foreach (AvailableTowerItemSlot availableItem in availableItems)
            {
                if (availableItem.GetTowerCardData().InstanceID == _towersForShow[0])
                {
                    availableItem.IsSelected = false;
                    availableItem.SetSelectStatus(false);
                }
            }
        }
        _towersForShow[0] = 0;
        ShowTowerInfo(null, 0);
        SingleObj<UIModelMgr>.Inst.ClearGangModelByIndex(0);
    }

    void OnClickMinusHero2(GameObject button)
    {
        // Same steps as OnClickMinusHero1, for place 1 and model 1.
        if (_towersForShow[1] != 0)
        {
            AvailableTowerItemSlot[] availableItems = grid_availabletowers.GetComponentsInChildren<AvailableTowerItemSlot>();
            foreach (AvailableTowerItemSlot availableItem in availableItems)
            {
                if (availableItem.GetTowerCardData().InstanceID == _towersForShow[1])
                {
                    availableItem.IsSelected = false;
                    availableItem.SetSelectStatus(false);
                }
            }
        }
        _towersForShow[1] = 0;
        ShowTowerInfo(null, 1);
        SingleObj<UIModelMgr>.Inst.ClearGangModelByIndex(1);
    }

    void OnClickMinusHero3(GameObject button)
    {
        // Same steps as OnClickMinusHero1, for place 2 and model 2.
        if (_towersForShow[2] != 0)
        {
            AvailableTowerItemSlot[] availableItems = grid_availabletowers.GetComponentsInChildren<AvailableTowerItemSlot>();
            foreach (AvailableTowerItemSlot availableItem in availableItems)
            {
                if (availableItem.GetTowerCardData().InstanceID == _towersForShow[2])
                {
                    availableItem.IsSelected = false;
                    availableItem.SetSelectStatus(false);
                }
            }
        }
        _towersForShow[2] = 0;
        ShowTowerInfo(null, 2);
        SingleObj<UIModelMgr>.Inst.ClearGangModelByIndex(2);
    }
}
