// file: Assets/Scripts/UI/Forms/TowerSelectForm.cs
using System.Collections.Generic;
using UnityEngine;
using Assets.Scripts.UI;
using Assets.Scripts.Common;
using System.Collections;
using Assets.Scripts.Framework.ResDataModule;
using DG.Tweening;
using Assets.Scripts.GameSystem;
using PkgCS;
using Debugger;
using Assets.Scripts.Info;
using Assets.Scripts.Scripts3D;
using Assets.Scripts.Scripts3D.Core.FSM;
using LuaFramework;


public class TowerSelectForm : Form
{
    /// <summary>
    /// The single live instance, set in Awake and cleared in OnDestroy. OnAfterLoading polls it
    /// until Awake has run.
    /// </summary>
    private static TowerSelectForm mInstance;
    /// <summary>
    /// The form that OnClickGoBack switches to when the form is not in PVP mode.
    /// </summary>
    public string lastPrefab = "LevelPrepare";
    public GameObject btn_goback = null;
    public GameObject btn_startlevel = null;
    public GameObject btn_grid = null;
    public GameObject btn_mercenary = null;
    public UILabel lbl_fighting = null;

    /// <summary>
    /// Filled from the matching CopyData entry in OnOpen while KingData.FlagCopy is non-zero. Any
    /// non-zero value empties the preselection there. A value of 1 makes RefreshTowers drop every
    /// tower card whose category is not 1.
    /// </summary>
    int li =0;

    /// <summary>
    /// A prefab loaded in Awake that UpdateTowerEffect clones under each occupied hero slot as a
    /// child named "loop". It stays null if the prefab fails to load.
    /// </summary>
    GameObject mEffect1 = null;
    /// <summary>
    /// One shared particle effect. OnAddTower moves it below the slot that was just filled and
    /// replays it.
    /// </summary>
    GameObject mEffect2 = null;
    /// <summary>
    /// The effect on the start button. UpdateTowerEffect shows it while at least one hero is
    /// selected.
    /// </summary>
    GameObject mEffect3 = null;

    public UIItemGrid grid_availabletowers = null;
    public UIItemGrid grid_reinforcement = null;

    /// <summary>
    /// The data source for grid_availabletowers, rebuilt by RefreshTowers. OnCountDownOver casts
    /// each entry back to TowerCard by grid index, so the grid order must match this list.
    /// </summary>
    List<UIItemData> list_availabletowers = new List<UIItemData>();    
    /// <summary>
    /// Selected tower ids in slot order: entry i is drawn in the heroModel child named by i. After
    /// each change it is assigned to CurrentLevelInfo.TowersForBattle, which OnCountDownOver and
    /// OnClickStartLevel read.
    /// </summary>
    List<uint> towersforbattle = new List<uint>();

    int _SelectCount = 0;
    bool _isPvpSeletModle = false;
    GameObject Tips;
    UITexture heroModel = null;
    UIPanel HeroPanel;
    /// <summary>
    /// True only in expedition mode. It makes RefreshTowers show each card's HP bar and a death
    /// mark at zero HP.
    /// </summary>
    bool bHpBar = false;
    /// <summary>
    /// Set by OnWearRule directly or by the answer to its confirmation box. While a box is open it
    /// keeps its previous value.
    /// </summary>
    bool bWearFlag = false;
    bool _haveAssistInTower = false;
    ResLevelCryptoConfig levelConfig;
    /// <summary>
    /// Assist hero ids for the current level, taken in OnOpen. They are put first in the battle
    /// list, placed at the head of the grid, and refused when the player tries to deselect them.
    /// </summary>
    List<uint> AssistInTowers;
    public static TowerSelectForm Instance { get { return mInstance; } }

    int _fightScore = 0;
    /// <summary>
    /// Every assignment also rewrites lbl_fighting, so the label always shows the running total of
    /// the selected heroes' fighting power.
    /// </summary>
    private int fightScore
    {
        get { return this._fightScore; }
        set
        {
            this._fightScore = value;
            lbl_fighting.text = this._fightScore.ToString();
        }
    }
    /// <summary>
    /// Setting the count also gates the start button. In PVP mode it is enabled only at exactly 5,
    /// so 4 disables it. Otherwise any count above 0 enables it.
    /// </summary>
    public int SelectCount
    {
        get { return this._SelectCount; }
        set
        {
            this._SelectCount = value;
            if(_isPvpSeletModle)
            {
                if (this._SelectCount == 5)
                    enabelBtn(btn_startlevel, true);
                else
                    enabelBtn(btn_startlevel, false);
            }       
            else
            {
                if (this._SelectCount > 0)
                    enabelBtn(btn_startlevel, true);
                else
                    enabelBtn(btn_startlevel, false);
            }
            
        }
    }

    /// <summary>
    /// Caches the UI children by fixed paths and wires click handlers. The heroModel children are
    /// the slots named "0" to "4", and each gets OnClickHero. The btn_grid children are type tabs
    /// whose names parse as CardPropertyType values.
    /// </summary>
    private void Awake()
    {
        mInstance = this;
        heroModel = transform.FindChild("Bottom/grid_heroteam/Model").GetComponent<UITexture>();
        heroModel.gameObject.SetActive(false);
        UIEventListener.Get(btn_goback).onClick = OnClickGoBack;
        UIEventListener.Get(btn_startlevel).onClick = OnClickStartLevel;
        UIEventListener.Get(btn_mercenary).onClick = OnClickMercenary;


        ResPrefabObj prefabObj1 = Util.LoadPrefabObj("zhaohuan_back");
        if(prefabObj1 != null)
            mEffect1 = prefabObj1.resObj;
        // Effect 2 is a child of heroModel, so its localPosition is in the same space as the slot
        // children it is later moved to.
        mEffect2 = heroModel.transform.FindChild("once").gameObject;
        mEffect2.SetActive(true);
        mEffect3 = btn_startlevel.transform.FindChild("effect").gameObject;
        mEffect3.SetActive(false);

        for (int i = 0; i < btn_grid.transform.childCount; i++)
        {
            UIEventListener.Get(btn_grid.transform.GetChild(i).gameObject).onClick = OnClickHeroType;
        }

        for (int i = 0; i < heroModel.transform.childCount; i++)
        {
            UIEventListener.Get(heroModel.transform.GetChild(i).gameObject).onClick = OnClickHero;
        }

        Tips = transform.FindChild("Center/Sprite").gameObject;
        Tips.SetActive(false);
        HeroPanel = transform.FindChild("Center/hero/grid_hero1").gameObject.GetComponent<UIPanel>();
        
    }
    /// <summary>
    /// Removes the handler that Start added, so a destroyed form no longer receives grid
    /// selections.
    /// </summary>
    void OnDestroy()
    {
        this.grid_availabletowers._OnSelect -= this.OnAddTower;
        mInstance = null;        
    }
    void Start()
    {
        this.grid_availabletowers._OnSelect += this.OnAddTower;
    }

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_TOWERSELECT;
    }
    /// <summary>
    /// Builds the starting selection before anything is drawn: assist heroes first, then the saved
    /// list for this game mode, then mode-specific filtering. The grid and the models are rebuilt
    /// at the end. If the level has no config, it returns before touching the list, so the previous
    /// selection and UI stay as they were.
    /// </summary>
    protected override void OnOpen()
    {
        ClinicMgr.Inst.GetCureList();
        MonoSingleton<WearFixData>.Instance().Refresh();

        base.OnOpen();
        ResDataSingleton<LevelDataManager>.Instance().LevelCryptoData.TryGetValue(CurrentLevelInfo.CurrentLevel, out levelConfig);
        if (levelConfig == null)
            return;
        AssistInTowers = CurrentLevelInfo.GetAssistInTowers();
        towersforbattle.Clear();
        // 助战英雄优先出战，再补上一次的出战列表
        towersforbattle.AddRange(AssistInTowers);
        // The save path ends with the game mode number, so each mode keeps its own last selection.
        // StarLevelConfirm writes the file.
        if (FileHelper.Inst.isFileExists(FileHelper.Inst.GetTowerSelectFilePath() + levelConfig.wGameMode))
        {
            List<uint> lastTowers = JSONHelper.Inst.LoadObjectInFile<List<uint>>(FileHelper.Inst.GetTowerSelectFilePath() + levelConfig.wGameMode);
            if (lastTowers != null)
            {
                foreach (uint tower in lastTowers)
                {
                    // The cap of 5 applies only to saved entries, and duplicates of assist ids are
                    // skipped. For example, assist [A] plus saved [B, A, C, D, E, F] gives [A, B,
                    // C, D, E].
                    if (towersforbattle.Count >= 5)
                        break;
                    if (!towersforbattle.Contains(tower))
                        towersforbattle.Add(tower);
                }
            }
        }

        // In expedition mode, any selected tower whose owned card has a recorded HP below 1 is
        // dropped. Towers with no HP entry stay. Removal happens in a second loop because
        // towersforbattle is being enumerated in the first.
        if (levelConfig.wGameMode == (int)GAME_MODE.GAME_MODE_EXPEDITION)
        {
            bHpBar = true;
            int hp = 100;
            List<uint> assistOnlyTower = new List<uint>();
            List<CardBase> cards = CardPack.GetAllOwnedCards();
            foreach (var tower in towersforbattle)
            {
                foreach (var card in cards)
                {
                    if (card.ResID == tower)
                    {
                        if (AnabasisMgr.Inst.TowerHpList.TryGetValue(card.InstanceID,out hp))
                        {
                            if (hp < 1)
                                assistOnlyTower.Add(tower);
                        }
                    }
                }
            }
            foreach (var item in assistOnlyTower)
            {
                towersforbattle.Remove(item);
            }
        }
        else
        {
            bHpBar = false;
        }

        #region 复制本玩法
        // In copy mode, the first CopyData whose CopyID equals ClickCopyID supplies the tip text
        // and li. A non-zero li then clears the whole selection, including assist heroes.
        string strTips = null;
        if (KingData.Instance.FlagCopy!=0)
        {
            foreach (CopyData copyData in KingData.Instance.CopydataArr)
            {
                if (copyData.CopyID == KingData.Instance.ClickCopyID)
                {
                    if (!string.IsNullOrEmpty(copyData.m_Describe))
                    {
                        strTips = copyData.m_Describe;
                    }
                    li = copyData.li;
                    break;
                }
            }
            if (li !=0)
            {
                towersforbattle.Clear();               
            }

        }
        #endregion

        // Without a tip, the hero panel sits at y 232 with a 420-high clip region centred at -130.
        // With a tip, it moves down to 171 and shrinks to 350 high, centred at -103, to make room
        // for the tip sprite.
        if (string.IsNullOrEmpty(strTips))
        {
            Tips.SetActive(false);
            HeroPanel.transform.localPosition = new Vector3(-267, 232, 0);
            HeroPanel.clipOffset = Vector2.zero;
            HeroPanel.baseClipRegion = new Vector4(314f, -130f, 850, 420);
        }
        else
        {
            Tips.SetActive(true);
            Tips.transform.FindChild("Label").gameObject.GetComponent<UILabel>().text = strTips;
            HeroPanel.transform.localPosition = new Vector3(-267, 171, 0);
            HeroPanel.clipOffset = Vector2.zero;
            HeroPanel.baseClipRegion = new Vector4(314f, -103f, 850, 350);
        }
        
        // Set only after the list is final, so the start button state matches the preselected
        // count.
        SelectCount = towersforbattle.Count;
        CurrentLevelInfo.TowersForBattle = towersforbattle;
        RefreshTowers();
        
        MonoSingleton<LuaManager>.Instance().TriggerTutorial(13, (int)GetFormType(), 0);
        
        // Runs after RefreshTowers so the models, slot effects and assist labels reflect the final
        // towersforbattle.
        DrawModel();
    }
    void ShowSelectTowerTutorial()
    {
    }
    public bool isPvpSeletModle
    {
        set 
        { 
            // Also hides the back button. In PVP mode, OnClickGoBack pops the form instead of
            // switching to lastPrefab.
            _isPvpSeletModle = value;
            btn_goback.SetActive(false);         
                
        }
    }

    protected override void OnClose()
    {
        base.OnClose();
        UIModelMgr.Inst.ClearModel();
    }

    protected override void Update()
    {
        base.Update();
        // When the form manager lets this form handle Escape, it takes the same path as the back
        // button.
        if (FormManager.Instance().ShouldResponseEscapeKey(GetFormType()))
        {
            OnClickGoBack(null);
        }
    }
    /// <summary>
    /// A coroutine for when the countdown ends. It walks the grid in list order and selects each
    /// hero not already in the battle list, pausing 0.1 s between items. It stops once 5 are
    /// listed, then starts the level. The count check comes right after each selection, so the
    /// fifth pick ends the loop without a wait.
    /// </summary>
    public IEnumerator OnCountDownOver()
    {
        for (int i = 0; i < list_availabletowers.Count; i++)
        {
            TowerCard tower = (TowerCard)list_availabletowers[i];
            bool canadd = false;
            foreach (var atower in CurrentLevelInfo.TowersForBattle)
            {
                if(atower == tower.GetTowerId())
                {
                    canadd = true;
                    break;
                }
            }
            if(!canadd)
            {
                grid_availabletowers.SelectItemSlot(i);
                Debugger.ssLogger.Log("add " + i);
            }
            if (CurrentLevelInfo.TowersForBattle.Count >= 5)
            {
                break;
            }
            yield return new WaitForSeconds(0.1f);

        }
        
        OnClickStartLevel(null);
    }

    private void OnClickGoBack(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");

        // Clears the selected flag on every slot before leaving. The battle list itself is left as
        // it is.
        AvailableTowerItemSlot[] slots = grid_availabletowers.GetComponentsInChildren<AvailableTowerItemSlot>();

        foreach (AvailableTowerItemSlot slot in slots)
        {
            slot.IsSelected = false;
        }

        if (!_isPvpSeletModle)
        {
            FormManager.Instance().SwitchForm(this.lastPrefab);
            LevelPrepareForm.Instance.ShowLevelForm(0);
        }                
        else
        {
            FormManager.Instance().PopForm();
        }
    }
    /// <summary>
    /// A coroutine for callers that run before this form exists. It yields a frame at a time until
    /// Awake sets mInstance, then rebuilds the grid.
    /// </summary>
    public static IEnumerator OnAfterLoading()
    {
        while (mInstance == null)
        {
            yield return null;
        }
        mInstance.RefreshTowers();
    }

    /// <summary>
    /// Rebuilds the grid for one property type. Invalid, which is cast to 0, shows all heroes. The
    /// combat power is recomputed from scratch from the heroes in towersforbattle, whether or not
    /// the type filter shows them.
    /// </summary>
    public void RefreshTowers(CardPropertyType cType = CardPropertyType.Invalid)
    {        
        btn_goback.SetActive(true);
        list_availabletowers.Clear();

        // Reset before the loop below adds up the power of the selected heroes. Heroes hidden by
        // the type filter still count.
        fightScore = 0;
        // A fresh card list is fetched each call, and it is then filtered and extended below.
        List<CardBase> cardList = CardPack.GetAllOwnedCards();

        // In copy mode with li equal to 1, only tower cards of category 1 stay (non-tower cards
        // are kept as well). Matches are collected first and removed afterwards, because cardList
        // cannot change while it is being enumerated.
        if (KingData.Instance.FlagCopy != 0)
        {
            List<CardBase> restricTower = new List<CardBase>();

            if (li == 1)
            {
                foreach (CardBase card in cardList)
                {
                    CardBase tempCard = card;
                    TowerCard towerCard = tempCard as TowerCard;

                    if (towerCard != null)
                    {
                        if (towerCard.GetTowerCategory() != 1)
                        {
                            restricTower.Add(towerCard);
                        }
                    }
                }

                foreach (CardBase tower in restricTower)
                {
                    cardList.Remove(tower);
                }
            }
        }

        
        // Owned cards are sorted first. Assist towers the player does not own are appended after
        // the sort, so they land at the end before the reordering below.
        FsmConstFunc.SortCard(cardList);

        foreach (RESINFO.AssistInTower atower in CurrentLevelInfo.Config.assTowers)
        {
            if (!CardPack.CheckCardOwnership(atower.dwID))
            {
                // Builds a temporary card from the level's assist config (id, level, star and
                // enhance levels) so an unowned assist hero can still be shown and picked. It is
                // not added to the card pack.
                PkgCS.CardItem ci = CardCreator.BuildCardData(1, atower.dwID, atower.dwLevel, atower.dwStarLevel, atower.dwEnhancelLevel);
                var tempCard = CardCreator.CreateCard(ci);
                TowerCard card = tempCard as TowerCard;
                if (card != null)
                {
                    cardList.Add(card);
                }
            }
        }



        // Power is summed for every selected tower, even when the type filter hides it. Passing
        // Invalid (0) shows every card. Assist cards are inserted at index 0, so they lead but
        // come out in reverse: sorted [X, A1, Y, A2] becomes [A2, A1, X, Y].
        foreach (CardBase card in cardList)
        {
            TowerCard selCard = card as TowerCard;
            if (selCard != null && towersforbattle.Contains(selCard.GetTowerId()))
                fightScore += selCard.GetTowerFighting();
            if (cType == 0 || card.PropertyType == cType)
            {
                if (AssistInTowers.Contains(card.ResID))
                {
                    list_availabletowers.Insert(0, card as TowerCard);
                }
                else
                {
                    list_availabletowers.Add(card as TowerCard);
                }
            }
        }


        // The grid clones its first child as the item template. The slots are then read back from
        // the grid to refresh their visuals.
        grid_availabletowers.m_template = grid_availabletowers.gameObject.transform.GetChild(0).gameObject;
        grid_availabletowers.DataProvider = list_availabletowers;
        AvailableTowerItemSlot[] cards = grid_availabletowers.gameObject.GetComponentsInChildren<AvailableTowerItemSlot>();
        for (int i = 0; i < cards.Length; i++)
        {
            // Each slot is reset to a selectable, alive state before the HP and selection checks
            // below may change it.
            cards[i].Dirty(true);
            cards[i].GetComponent<BoxCollider>().enabled = true;
            cards[i].death.SetActive(false);
            cards[i].spr_frame.spriteName = ResDataSingleton<TowerDataManager>.Instance().GetTowerEnhanceLevelIcon(cards[i].GetTowerCardData().EnhanceLevel);
            cards[i].spr_icon.spriteName = cards[i].GetTowerCardData().GetIconPath();
            cards[i].lbl_level.text = cards[i].GetTowerCardData().Level.ToString();
            cards[i].hpBar.gameObject.SetActive(bHpBar);

            if (bHpBar)
            {
                int hp = 0;
                // HP is stored out of 10000, so 2500 fills a quarter of the bar. At exactly 0, the
                // death mark shows and the collider is turned off so the card cannot be picked. A
                // card with no HP entry shows a full bar.
                if (AnabasisMgr.Inst.TowerHpList.TryGetValue(cards[i].GetTowerCardData().InstanceID, out hp))
                {
                    (cards[i].hpBar as UIProgressBar).value =(float)hp/10000;
                    if (hp == 0)
                    {                    
                        cards[i].death.SetActive(true);
                        cards[i].GetComponent<BoxCollider>().enabled = false;
                    }
                }
                else
                    (cards[i].hpBar as UIProgressBar).value =1;
            }

            // The first StarLevel star children are shown and the rest hidden. For example,
            // StarLevel 3 with five star children shows indices 0 to 2.
            for (int j = 0; j < cards[i].starObj.transform.childCount; j++)
            {
                if (j < cards[i].GetTowerCardData().StarLevel)
                    cards[i].starObj.transform.GetChild(j).gameObject.SetActive(true);
                else
                    cards[i].starObj.transform.GetChild(j).gameObject.SetActive(false);
            }

            cards[i].starObj.GetComponent<UIGrid>().enabled = true;
            cards[i].IsSelected = false;
            cards[i].SetSelectStatus(false);

            // Selection is restored by matching tower ids against towersforbattle, since the slots
            // were just reset to unselected.
            foreach (uint tower in towersforbattle)
            {
                if (tower == cards[i].GetTowerCardData().GetTowerId())
                {
                    cards[i].IsSelected = true;
                    cards[i].SetSelectStatus(true);
                }
            }
        }
    }
    /// <summary>
    /// Draws one model per selected tower, passing i + 1 as the slot number. This matches
    /// OnAddTower, which passes SelectCount after incrementing it.
    /// </summary>
    private void DrawModel()
    {
        for (int i = 0; i < towersforbattle.Count; i++)
        {
            TowerDataManager.TowerInfo ti = ResDataSingleton<TowerDataManager>.Instance().GetTowerInfo((ushort)towersforbattle[i]);
            UIModelMgr.Inst.DrawModel(heroModel, ti.BaseInfo.PrefabPath, i + 1, 2.0f);
        }


        if (towersforbattle.Count > 0)
            heroModel.gameObject.SetActive(true);
        else
            heroModel.gameObject.SetActive(false);



        UpdateTowerEffect();
        // 设置助战英雄UI
        RefreshAssTowerUi();
    }

    /// <summary>
    ///  显示助战英雄
    /// </summary>
    void RefreshAssTowerUi()
    {
        // Walks the five hero slots. Each "i/Label" child is shown only when slot i holds an
        // assist hero. The walk stops at the first slot missing that child.
        for (int i = 0; i < 5; i++)
        {
            Transform father = heroModel.transform.FindChild(i.ToString()+"/Label");
            if (father == null)
                return;
            if (towersforbattle.Count <= i)
            {
                father.gameObject.SetActive(false);
            }
            else
            {
                uint towerId = towersforbattle[i];
                father.gameObject.SetActive(AssistInTowers.Contains(towerId));
            }
        }
    }
    /// <summary>
    /// Brings the slot effects in line with towersforbattle. Occupied slots show their "loop"
    /// clone, which is created on first use at 85 units up, rotated -90 degrees on x. Slots from
    /// the current count up to 4 hide theirs.
    /// </summary>
    private void UpdateTowerEffect()
    {
        int i = 0;

        Transform trans = null;
        for (i = 0; i < towersforbattle.Count; i++)
        {
            trans = heroModel.transform.FindChild(i.ToString());
            if (trans != null)
            {
                GameObject eff = null;
                if (trans.FindChild("loop"))
                    trans.FindChild("loop").gameObject.SetActive(true);
                else
                {
                    eff = Object.Instantiate(mEffect1) as GameObject;

                    eff.transform.parent = trans;
                    eff.transform.localPosition = new Vector3(0f, 85f, 0f);
                    eff.transform.localRotation = Quaternion.Euler(new Vector3(-90f, 0f, 0f));
                    eff.transform.localScale = Vector3.one;
                    eff.name = "loop";
                    eff.SetActive(true);
                }

                // Added only once per slot. It targets the slot's UISprite so the cloned particles
                // render in the back order.
                SetRenderQueue srq = trans.GetComponent<SetRenderQueue>();
                if (srq == null)
                {
                    srq = trans.gameObject.AddComponent<SetRenderQueue>();
                    srq.Target = trans.GetComponent<UISprite>();
                    srq.m_order = SetRenderQueue.RenderOrder.BACK;
                    srq.m_type = SetRenderQueue.RenderType.PARTICLES;
                }
            }
        }

        for (i = towersforbattle.Count; i < 5; i++)
        {
            trans = heroModel.transform.FindChild(i.ToString());
            if (trans != null)
            {
                if (trans.FindChild("loop"))
                    trans.FindChild("loop").gameObject.SetActive(false);
            }
        }

        if (towersforbattle.Count > 0)
        {
            if (!mEffect3.activeSelf)
                mEffect3.SetActive(true);
        }
        else
        {
            mEffect3.SetActive(false);
        }
    }

    /// <summary>
    /// The grid's selection handler, toggling a hero in or out of the battle list. It does nothing
    /// while UIModelMgr reports a model move in progress. This keeps slot indices and model
    /// placement in step with SelectCount.
    /// </summary>
    private void OnAddTower(UIItemSlot selectItem)
    {
        if (!SingleObj<UIModelMgr>.Inst.MoveDone) return;
        if (selectItem == null)
        {
            return;
        }

        AvailableTowerItemSlot slot = selectItem as AvailableTowerItemSlot;
        if (slot == null)
        {
            return;
        }
        TowerCard tower = slot.GetTowerCardData();
        if (tower == null)
        {
            return;
        }


        if (!slot.IsSelected)  //选中
        {
            // The count is raised before the check. A sixth pick sets it back to 5 and returns,
            // leaving the list, slot and score untouched.
            SelectCount += 1;

            if (SelectCount > 5)
            {
                SelectCount = 5;
                return;
            }


            #region effect fly

            slot.IsSelected = true;
            slot.spr_fly.color = new Color(1, 1, 1, 0.5f);
            // The fly target is read after the increment, so the sprite travels to the newly
            // filled slot in 0.25 s. ResetFlySpr then snaps every fly sprite back.
            slot.spr_fly.gameObject.transform.DOMove(GetFlyDestinationByReinforcementCount(), 0.25f).OnComplete(ResetFlySpr);

            #endregion

            towersforbattle.Add(slot.GetTowerCardData().GetTowerId());
            fightScore += slot.GetTowerCardData().GetTowerFighting();


            MonoSingleton<SoundManager>.Instance().PlayAudioEffect(ResDataSingleton<TowerDataManager>.Instance().
                GetTowerInfo((ushort)slot.GetTowerCardData().ResID).BaseInfo.GetVoiceValue(3));

            // Slot children are named from 0, so the new hero's slot is SelectCount - 1. For
            // example, a third pick uses slot "2".
            Transform father = heroModel.transform.FindChild((SelectCount - 1).ToString());
            if (father != null)
            {
                ParticleSystem _particleSystem = mEffect2.transform.GetComponent<ParticleSystem>();

                _particleSystem.Stop();
                // Effect 2 is placed 36 units below the slot, and the particle system is stopped
                // first so Play restarts it from the beginning.
                mEffect2.transform.localPosition = father.transform.localPosition - new Vector3(0, 36, 0);

                mEffect2.SetActive(true);

                _particleSystem.Play();
            }

            SingleObj<UIModelMgr>.Inst.DrawModel(heroModel, slot.GetTowerCardData().PrefabPath, SelectCount, 2.0f);


            MonoSingleton<LuaManager>.Instance().EndTutorial();
            MonoSingleton<LuaManager>.Instance().TriggerTutorial(7, (int)GetFormType(), 0);
        }
        else  //取消选择
        {
            // Assist heroes cannot leave the list. A tip is shown and nothing changes.
            if (AssistInTowers.Contains(slot.GetTowerCardData().GetTowerId()))
            {
                FloatingTipManager.Instance.PopMsgBox(MultiLangDataManager.Instance().GetLangString("助战英雄不能取消选择"), null);
                return;
            }
            SelectCount -= 1;
            // A count already at 0 is held at 0 and the handler returns, so nothing else changes.
            if (SelectCount < 0)
            {
                SelectCount = 0;
                return;
            }
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_out_queue");
            slot.IsSelected = false;
            slot.spr_fly.color = new Color(1, 1, 1, 1f);
            slot.spr_fly.gameObject.transform.localPosition = new Vector3(0f, 0f, 0f);
            towersforbattle.Remove(slot.GetTowerCardData().ResID);
            // The model is cleared by its prefab path, and the power is subtracted, mirroring what
            // the select path added.
            SingleObj<UIModelMgr>.Inst.ClearModelByPath(slot.GetTowerCardData().PrefabPath);
            fightScore -= slot.GetTowerCardData().GetTowerFighting();
        }
        // Both paths finish here: slot effects, the slot's selected look, and the shared battle
        // list are all updated.
        UpdateTowerEffect();
        slot.SetSelectStatus(slot.IsSelected);


        CurrentLevelInfo.TowersForBattle = towersforbattle;
    }

    /// <summary>
    /// Resets the fly sprite of every grid slot, not only the one that just moved, back to full
    /// opacity at its local origin.
    /// </summary>
    void ResetFlySpr()
    {
        List<UIItemSlot> list = grid_availabletowers.getComponentsInChildren();

        int size = list.Count;

        for (int i = 0; i < size; i++)
        {
            AvailableTowerItemSlot item = list[i] as AvailableTowerItemSlot;

            if (item != null)
            {
                item.spr_fly.color = new Color(1, 1, 1, 1f);

                item.spr_fly.gameObject.transform.localPosition = new Vector3(0f, 0f, 0f);
            }
        }
    }
    void ResetFlySprMaterial()
    {
        List<UIItemSlot> list = grid_availabletowers.getComponentsInChildren();

        int size = list.Count;

        for (int i = 0; i < size; i++)
        {
            AvailableTowerItemSlot item = list[i] as AvailableTowerItemSlot;

            if (item != null)
            {
            }
        }
    }

    /// <summary>
    /// Removes the tapped tower from the battle list by its BaseInfo id and unselects the matching
    /// grid slot. It then rebuilds the grid from all owned cards with no type or copy filter, and
    /// without the per-slot visual refresh that RefreshTowers does.
    /// </summary>
    private void OnSelectReinforcement(UIItemSlot selectItem)
    {
        if (selectItem == null)
        {
            return;
        }

        TowerForBattleItemSlot slot = selectItem as TowerForBattleItemSlot;
        if (slot == null)
        {

            return;
        }
        TowerDataManager.TowerInfo tower = slot.towerinfo;
        if (tower == null)
        {
            return;
        }

        SelectCount -= 1;
        if (SelectCount < 0)
        {
            return;
        }
        towersforbattle.Remove(tower.BaseInfo.wId);

        AvailableTowerItemSlot[] slots = grid_availabletowers.gameObject.GetComponentsInChildren<AvailableTowerItemSlot>();
        for (int i = 0; i < slots.Length; i++)
        {
            if (slot.towerinfo.BaseInfo.wId == slots[i].GetTowerCardData().GetTowerId())
            {
                slots[i].IsSelected = false;
                slots[i].SetSelectStatus(false);
                break;
            }
        }

        CurrentLevelInfo.TowersForBattle = towersforbattle;

        list_availabletowers.Clear();
        List<CardBase> cardList = CardPack.GetAllOwnedCards();
        foreach (CardBase card in cardList)
        {
            list_availabletowers.Add(card as TowerCard); // as TowerData类型转换 更轻量一点
        }
        grid_availabletowers.m_template = grid_availabletowers.gameObject.transform.GetChild(0).gameObject;
        grid_availabletowers.DataProvider = list_availabletowers;
    }

    private void OnClickStartLevel(GameObject button)
    {
        MonoSingleton<LuaManager>.Instance().EndTutorial();

        // With fewer than 5 heroes, the player is asked to confirm when they own more than 4
        // cards, or when they own more cards than they picked. For example, owning 3 and picking 3
        // goes straight on. In PVP mode the start button is only enabled at 5.
        if (CurrentLevelInfo.TowersForBattle.Count < 5)
        {
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
            if(CardPack.GetAllOwnedCards().Count>4)
                MessageBoxManager.Instance.PopMsgBox("", 
                    MultiLangDataManager.Instance().GetLangString("当前出战英雄不足5人，是否继续？"),
                    MultiLangDataManager.Instance().GetLangString("取消"), null, MultiLangDataManager.Instance().GetLangString("确定"), StarLevel);
            else if (CurrentLevelInfo.TowersForBattle.Count < CardPack.GetAllOwnedCards().Count)
                MessageBoxManager.Instance.PopMsgBox("", MultiLangDataManager.Instance().GetLangString("当前出战英雄不足，是否继续？"),
                    MultiLangDataManager.Instance().GetLangString("取消"), null, MultiLangDataManager.Instance().GetLangString("确定"), StarLevel);
            else
                StarLevel(null);
        }
        else
        {
            StarLevel(null);
        }
    }

    private void StarLevel(MessageBox mb)
    {
        // The threshold is FitFightScore × FitFightScoreRit / 10000. For example, 20000 × 8000
        // gives 16000, so a power of 15000 brings up the warning box first.
        if (CurrentLevelInfo.Config.FitFightScore * CurrentLevelInfo.Config.FitFightScoreRit * 1.0f / 10000 > fightScore)
            MessageBoxManager.Instance.PopMsgBox("", MultiLangDataManager.Instance().GetLangString("你的战斗力远远低于当前关卡战斗力，是否继续挑战？"),
            MultiLangDataManager.Instance().GetLangString("我先想想"), null, MultiLangDataManager.Instance().GetLangString("强制闯关"), StarLevelConfirm);
        else
            StarLevelConfirm(null);
    }
    /// <summary>
    /// Saves the selection for this game mode, then sends the PVP or challenge request. Unowned
    /// assist heroes are left out of the saved list. The save happens before the empty-selection
    /// check, so even an empty pick is written.
    /// </summary>
    private void StarLevelConfirm(MessageBox mb)
    {
        MonoSingleton<LuaManager>.Instance().EndTutorial();

        List<uint> tempTower = new List<uint>();
        foreach (uint tower in towersforbattle)
        {
            uint temptId = tower;
            if (AssistInTowers.Contains(temptId) && CardPack.CheckCardOwnership(temptId) == false)
                continue;
            tempTower.Add(temptId);
        }
        SingleObj<JSONHelper>.Inst.WriteObjectToFile<List<uint>>(FileHelper.Inst.GetTowerSelectFilePath() + levelConfig.wGameMode, tempTower);

        if (CurrentLevelInfo.TowersForBattle.Count <= 0 || SelectCount <= 0)
        {
            return;
        }
        if (_isPvpSeletModle)
        {
            CSPKG msg = Assets.Scripts.GameSystem.ssProtocolUtility.BuildCSPKG(CSCMDID.CS_RTPVP_USETOWER_REQ);
            CSRTPvpUseTowerReq cSRTPvpUseTowerReq = msg.stBody.stCSRTPvpUseTowerReq;
            // Each PVP entry is the index of the matching card in the owned-card list, in
            // battle-list order.
            cSRTPvpUseTowerReq.iCardcount = CurrentLevelInfo.TowersForBattle.Count;

            List<CardBase> cardList = CardPack.GetAllOwnedCards();

            int TowerIndex = 0;
            foreach (uint tower in CurrentLevelInfo.TowersForBattle)
            {
                int i = 0;
                foreach (CardBase card in cardList)
                {
                    TowerCard tempT = card as TowerCard;

                    if (tempT.GetTowerId() == tower)
                    {
                        cSRTPvpUseTowerReq.cardindexarray[TowerIndex] = i;
                        break;
                    }
                    ++i;
                }
                ++TowerIndex;
            }
            MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref msg, PVPHeroSelectResponse);
        }
        else
        {
            // With no login open id, the level is entered directly and no challenge request is
            // sent.
            if(string.IsNullOrEmpty(MonoSingleton<SSNetwork>.Instance().LoginOpenID))
            {
                GamePlayState.Instance().Enter3DLevel(false, "LoadingForm");
                MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_begin");
            }
            else
            {
                ResLevelCryptoConfig levelConfigData;
                ResDataSingleton<LevelDataManager>.Instance().LevelCryptoData.TryGetValue(CurrentLevelInfo.CurrentLevel, out levelConfigData);
                // Difficulty 3 levels also require a remaining daily count in KingData.CopyNumber.
                if (levelConfigData.Difficulty == 3)
                {
                    if (KingData.Instance.CopyNumber <= 0)
                    {
                        FloatingTipManager.Instance.PopMsgBox(MultiLangDataManager.Instance().GetLangString("今天的次数用完了！"), null);
                        return;
                    }
                }
                if (levelConfigData != null)
                {
                    // The level's Power cost must not exceed the player's current heart count.
                    if(Singleton<PlayerGameInfo>.Instance().Heart.HeartNumber >= levelConfigData.Power)
                    {
                        ulong[] towerInstanceIDs = new ulong[5];
                        uint temptId = 0;

                        List<CardBase> cardList = CardPack.GetAllOwnedCards();

                        int i = 0;
                        // Collects instance ids of owned cards whose ResID matches a selected
                        // tower. Cards with instance id 0 are logged and skipped, and unowned
                        // assist heroes have no owned card, so bCnt can be less than the list
                        // count.
                        foreach (uint tower in CurrentLevelInfo.TowersForBattle)
                        {
                            temptId = tower;
                            foreach (CardBase card in cardList)
                            {

                                if (card.ResID == temptId)
                                {
                                    if (card.InstanceID == 0)
                                        ssLogger.LogError(CurrentLevelInfo.CurrentLevel + " 塔的唯一ID为0  资源ID：" + temptId);
                                    else
                                    {
                                        towerInstanceIDs[i] = card.InstanceID;
                                        ++i;
                                    }
                                }
                            }
                        }
                        CSPKG msg = Assets.Scripts.GameSystem.ssProtocolUtility.BuildCSPKG(CSCMDID.CS_START_CHALLENGE_REQ);
                        CSStartChallengeReq goStart = msg.stBody.stCSStartChallengeReq;
                        // 发请求 拿掉落
                        goStart.dwLevelResID = CurrentLevelInfo.CurrentLevel;
                        goStart.bCnt = (byte)i;
                        goStart.UniqueIDS = towerInstanceIDs;

                        MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref msg, this.OnChallengeRes);
                    }
                    else
                    {
                        FloatingTipManager.Instance.PopMsgBox(MultiLangDataManager.Instance().GetLangString("体力不足!"), null);
                        return;
                    }
                }
            }
        }
        // Reached after a request is sent or an offline start, since every refusal above returns
        // first.
        if (mEffect3 != null)
            mEffect3.SetActive(false);
    }

    private void OnChallengeRes(CSMsgResult result, CSPKG msg)
    {
        if (msg == null)
        {
            return;
        }
        // Drops from the previous run are cleared first. Tower drops are kept as ids, and every
        // other item becomes an ItemCell with its count and level.
        CSStartChallengeRes csRes = msg.stBody.stCSStartChallengeRes;

        ResDataSingleton<LevelDataManager>.Instance().DropItems.Clear();
        ResDataSingleton<LevelDataManager>.Instance().DropTowers.Clear();
        //掉落item
        for (int i = 0; i < csRes.stDropInfo.bCnt; i++)
        {
            uint itemID = csRes.stDropInfo.astDropItems[i].dwItemID;
            if (csRes.stDropInfo.astDropItems[i].bItemType == (byte)ITEM_TYPE.ITEM_TYPE_CARD_TOWER)
            {
                ResDataSingleton<LevelDataManager>.Instance().DropTowers.Add(itemID);
            }
            else
            {
                uint itemCount = (uint)csRes.stDropInfo.astDropItems[i].iItemCnt;
                uint itemLevel = csRes.stDropInfo.astDropItems[i].bLevel;
                ItemCell item = new ItemCell((ushort)itemID, (ushort)itemCount, itemLevel);
                ResDataSingleton<LevelDataManager>.Instance().DropItems.Add(item);
            }
        }
        // The start button is disabled before the 3D level loads, so a second challenge cannot be
        // sent from this form.
        Util.SetButtonEnable(this.btn_startlevel, false, true);


        GamePlayState.Instance().Enter3DLevel(false, "LoadingForm");
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_begin");
    }

    /// <summary>
    /// Toggles the button's collider and tints all its sprites, white when enabled and black when
    /// disabled.
    /// </summary>
    private void enabelBtn(GameObject button, bool enabel)
    {
        button.GetComponent<BoxCollider>().enabled = enabel;

        UISprite[] sprs = button.GetComponentsInChildren<UISprite>();
        Color color;
        if (!enabel)
        {
            color = Color.black;
        }
        else
        {
            color = Color.white;
        }

        foreach (UISprite spr in sprs)
        {
            spr.color = color;
        }
    }
    /// <summary>
    /// Only logs a matching error-free PVP reply. It changes no state.
    /// </summary>
    public static void PVPHeroSelectResponse(CSMsgResult result, CSPKG msg)
    {
        if (result == CSMsgResult.NoError && msg != null && msg.stHead.dwCmd == (uint)CSCMDID.CS_RTPVP_USETOWER_RES)
        {
            Debugger.ssLogger.Log("CS_RTPVP_USETOWER_REQ req NoError");
        }
    }

    /// <summary>
    /// Returns the world position of slot SelectCount - 1, or zero when the model root or that slot
    /// is missing.
    /// </summary>
    public Vector3 GetFlyDestinationByReinforcementCount()
    {
        Vector3 pos = Vector3.zero;
        if (heroModel != null)
        {
            Transform father = heroModel.transform.FindChild((SelectCount - 1).ToString());
            if (father != null)
                pos = father.position;
        }

        return pos;
    }

    /// <summary>
    /// The clicked slot's name is its index in towersforbattle, and empty slots are ignored. Only
    /// heroes currently listed in the grid can be removed this way. If the type filter hides the
    /// hero, the list stays the same and only the effects refresh.
    /// </summary>
    void OnClickHero(GameObject button)
    {
        if (!SingleObj<UIModelMgr>.Inst.MoveDone) return;
        int i = System.Convert.ToInt32(button.name);
        if (i >= towersforbattle.Count)
            return;
        AvailableTowerItemSlot[] slots = grid_availabletowers.gameObject.GetComponentsInChildren<AvailableTowerItemSlot>();
        for (int j = 0; j < slots.Length; j++)
        {
            if (slots[j].GetTowerCardData().ResID == towersforbattle[i])
            {
                if (AssistInTowers.Contains(slots[j].GetTowerCardData().GetTowerId()))
                {
                    FloatingTipManager.Instance.PopMsgBox(MultiLangDataManager.Instance().GetLangString("助战英雄不能取消选择"), null);
                    break;
                }

                // Runs the same removal steps as the deselect path in OnAddTower: count, sound,
                // fly sprite, list, model and power.
                if (SelectCount > 0)
                {
                    SelectCount -= 1;

                    MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_out_queue");
                    slots[j].IsSelected = false;
                    slots[j].spr_fly.color = new Color(1, 1, 1, 1f);
                    slots[j].spr_fly.gameObject.transform.localPosition = new Vector3(0f, 0f, 0f);
                    towersforbattle.Remove(slots[j].GetTowerCardData().ResID);

                    slots[j].SetSelectStatus(slots[j].IsSelected);


                    SingleObj<UIModelMgr>.Inst.ClearModelByPath(slots[j].GetTowerCardData().PrefabPath);
                    fightScore -= slots[j].GetTowerCardData().GetTowerFighting();
                    break;
                }
            }
        }
        UpdateTowerEffect();


        CurrentLevelInfo.TowersForBattle = towersforbattle;
    }

    /// <summary>
    /// Greys out every tab and deactivates its highlight, then highlights the clicked one. The
    /// tab's name is parsed as the CardPropertyType filter for RefreshTowers.
    /// </summary>
    void OnClickHeroType(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip01");
        for (int i = 0; i < btn_grid.transform.childCount; i++)
        {
            btn_grid.transform.GetChild(i).FindChild("Active").gameObject.SetActive(false);
            btn_grid.transform.GetChild(i).GetComponentInChildren<UILabel>().color = new Color(0.4921875f, 0.52734375f, 0.5625f);
        }
        button.transform.FindChild("Active").gameObject.SetActive(true);
        button.transform.GetComponentInChildren<UILabel>().color = Color.white;

        RefreshTowers((CardPropertyType)System.Convert.ToInt32(button.name));
    }

    void OnClickMercenary(GameObject button)
    {
    }

    /// <summary>
    /// With equipment, the flag is set at once only if all of it has full durability. Without
    /// equipment, it is set at once only when the enhance level is 0. In every other case a box
    /// asks the player, and Cancel clears the flag while Confirm sets it.
    /// </summary>
    public void OnWearRule(TowerCard TrCd)
    {
        if(CardPack.IsHaveEquip(TrCd))
        {
            if (TrCd.TowerAllEquipWear())
                bWearFlag = true;
            else
                MessageBoxManager.Instance.PopMsgBox("", 
                    MultiLangDataManager.Instance().GetLangString("该英雄所穿戴的装备耐久未满，继续选择出战有可能导致更多装备消失，是否继续？"),
                    MultiLangDataManager.Instance().GetLangString("取消"), setWearFalse, MultiLangDataManager.Instance().GetLangString("确定"), setWearTrue);
        }
        else
        {
            if (TrCd.EnhanceLevel == 0)
                bWearFlag = true;
            else
                MessageBoxManager.Instance.PopMsgBox("", 
                    MultiLangDataManager.Instance().GetLangString("该英雄未穿戴装备，继续选择出战有可能导致英雄降阶，是否继续？"),
                    MultiLangDataManager.Instance().GetLangString("取消"), setWearFalse, MultiLangDataManager.Instance().GetLangString("确定"), setWearTrue);
        }   
    }

    public void setWearTrue(MessageBox mb)
    {
        bWearFlag = true;
    }
    public void setWearFalse(MessageBox mb)
    {
        bWearFlag = false;
    }
}
