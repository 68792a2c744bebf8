/*
 * Lets the player pick up to five owned tower cards for a gang dungeon level, then sends the pick
 * to the server to start the challenge. On open, the last pick saved for the level's game mode is
 * reloaded, the card grid is rebuilt and the chosen models are drawn. After that, grid selections
 * add or remove towers, and clicks on drawn models remove them. Each change keeps towersforbattle,
 * SelectCount, fightScore, the slot visuals and CurrentLevelInfo.TowersForBattle in step. Starting
 * saves the pick to file, and the server reply fills the drop lists and enters the 3D level.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Linq;
using Assets.Scripts.Common;
using GameRes;
using System.Collections.Generic;
using Assets.Scripts.UI;
using DG.Tweening;
using Assets.Scripts.Info;
using Assets.Scripts.Framework.ResDataModule;
using Assets.Scripts.Scripts3D.Core.FSM;
using PkgCS;

public class GangDungeonTowerSelectForm : Form
{

    public UIItemGrid grid_availabletowers = null;
    /// <summary>
    /// Cards shown in the grid after the current type filter; rebuilt on each RefreshTowers call.
    /// </summary>
    private List<UIItemData> list_availabletowers = new List<UIItemData>();
    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so OnAfterLoading can wait on it.
    /// </summary>
    private static GangDungeonTowerSelectForm mInstance;

    public UnityEngine.GameObject btn_goback;
    public UnityEngine.GameObject btn_startlevel;
    public UnityEngine.GameObject btn_grid;

    public UILabel lbl_fighting;

    /// <summary>
    /// Prefab loaded in Awake and cloned as a looping effect named loop under each occupied model
    /// slot; stays null if the load fails.
    /// </summary>
    private GameObject mEffect1;

    /// <summary>
    /// One-shot particle effect in the model area, moved beside the newly filled slot and replayed
    /// on each add.
    /// </summary>
    private GameObject mEffect2;

    /// <summary>
    /// Effect on the start button, shown while at least one tower is chosen.
    /// </summary>
    private GameObject mEffect3;

    private int _SelectCount;

    /// <summary>
    /// Tower ids chosen for battle in pick order, at most five; the order sets the order of drawn
    /// models and of the ids sent to the server.
    /// </summary>
    private List<uint> towersforbattle = new List<uint>();

    private UITexture heroModel;

    /// <summary>
    /// Config of the current level, looked up in OnOpen; its game mode keys the file that stores
    /// the last pick.
    /// </summary>
    ResLevelCryptoConfig levelConfig;

    private int _fightScore;

    public static GangDungeonTowerSelectForm Instance
    {
        get
        {
            return mInstance;
        }
    }
    /// <summary>
    /// Setting also writes the value to lbl_fighting, so every change shows at once.
    /// </summary>
    private int fightScore
    {
        get
        {
            return _fightScore;
        }
        set
        {
            _fightScore = value;
            lbl_fighting.text = _fightScore.ToString();
        }
    }

    /// <summary>
    /// Setting also enables the start button only when the value is above zero; the clamping in
    /// OnAddTower runs this setter twice.
    /// </summary>
    public int SelectCount
    {
        get
        {
            return _SelectCount;
        }
        set
        {
            _SelectCount = value;
            EnabelBtn(btn_startlevel, _SelectCount > 0);
        }
    }
    /// <summary>
    /// Registers the instance and wires clicks: each child of btn_grid becomes a type filter and
    /// each child of the model texture becomes a remove button, both reading the child's name as a
    /// number.
    /// </summary>
    void Awake()
    {
        mInstance = this;
        heroModel = transform.FindChild("Bottom/grid_heroteam/Model").GetComponent<UITexture>();
        heroModel.gameObject.SetActive(false);
        UIEventListener.Get(btn_goback).onClick = OnClickGoBack;
        UIEventListener.Get(btn_startlevel).onClick = OnClickStartLevel;

        ResPrefabObj tRes = Util.LoadPrefabObj("zhaohuan_back");
        if (tRes != null)
        {
            mEffect1 = tRes.resObj;
        }
        // mEffect2 and mEffect3 are found by child name, so both children must exist or the
        // .gameObject access throws.
        mEffect2 = heroModel.transform.FindChild("once").gameObject;
        mEffect2.SetActive(true);
        mEffect3 = btn_startlevel.transform.FindChild("effect").gameObject;
        mEffect3.SetActive(false);

        for (int i = 0; i < btn_grid.transform.childCount; ++i)
        {
            UIEventListener.Get(btn_grid.transform.GetChild(i).gameObject).onClick = OnClickHeroType;
        }

        for (int i = 0; i < heroModel.transform.childCount; ++i)
        {
            UIEventListener.Get(heroModel.transform.GetChild(i).gameObject).onClick = OnClickHero;
        }
    }

    void OnDestroy()
    {
        // Unsubscribes the handler added in Start and clears the instance.
        grid_availabletowers._OnSelect -= OnAddTower;
        mInstance = null;
    }

    // Use this for initialization
    void Start()
    {
        // Paired with the removal in OnDestroy so the handler goes away with the form.
        grid_availabletowers._OnSelect += OnAddTower;
    }
    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_GANGDUNGEONTOWERSELECT;
    }
    protected override void Update()
    {
        base.Update();
        // Escape acts as the back button when the form manager says this form should respond.
        if (MonoSingleton<FormManager>.Instance().ShouldResponseEscapeKey(GetFormType()))
        {
            OnClickGoBack(null);
        }
    }
    /// <summary>
    /// Closes this form only when a response message does arrive; a null message leaves it open.
    /// </summary>
    private void OnTimeoutGangDungeonRes(CSMsgResult msgResult, CSPKG msg)
    {
        if (msg != null)
        {
            Form.SafeClose(FormType.FORM_TYPE_GANGDUNGEONTOWERSELECT);
        }
    }
    protected override void OnOpen()
    {
        base.OnOpen();

        // Without a config for the current level nothing is loaded and the previous state stays.
        if (!ResDataSingleton<LevelDataManager>.Instance().LevelCryptoData.TryGetValue(CurrentLevelInfo.CurrentLevel, out levelConfig))
        {
            return;
        }
        towersforbattle.Clear();
        // Reloads the last pick saved by StarLevel for this game mode, dropping duplicates and
        // stopping at five ids; e.g. a saved list 7, 7, 3 becomes 7, 3.
        if(SingleObj<FileHelper>.Inst.isFileExists(SingleObj<FileHelper>.Inst.GetTowerSelectFilePath() + levelConfig.wGameMode))
        {
            List<uint> tlst = SingleObj<JSONHelper>.Inst.LoadObjectInFile<List<uint>>(SingleObj<FileHelper>.Inst.GetTowerSelectFilePath() + levelConfig.wGameMode);
            if (tlst != null)
            {
                foreach (var item in tlst)
                {
                    if (towersforbattle.Count >= 5)
                    {
                        break;
                    }
                    if (!towersforbattle.Contains(item))
                    {
                        towersforbattle.Add(item);
                    }
                }
            }
        }

        // The score is reset before RefreshTowers because RefreshTowers only adds each selected
        // slot's fighting value to it.
        fightScore = 0;
        SelectCount = towersforbattle.Count;

        CurrentLevelInfo.TowersForBattle = towersforbattle;
        RefreshTowers();
        DrawModel();
    }

    protected override void OnClose()
    {
        base.OnClose();
        SingleObj<UIModelMgr>.Inst.ClearModel();
        GangInfo.RequestGetGangChapterInfo(CurrentLevelInfo.GangChapter);
    }

    /// <summary>
    /// Coroutine for when the countdown ends: walks the listed cards and asks the grid to select
    /// each one not yet chosen. It waits 0.1 s between steps while fewer than five are chosen, then
    /// starts the level with whatever is chosen.
    /// </summary>
    public IEnumerator OnCountDownOver()
    {
        for (int i = 0; i < list_availabletowers.Count; ++i)
        {
            UIItemData itemData = list_availabletowers[i];
            TowerCard card = itemData as TowerCard;
            bool ifExist = CurrentLevelInfo.TowersForBattle.Any(wId => wId == card.GetTowerId());
            if (!ifExist)
            {
                grid_availabletowers.SelectItemSlot(i);
                ssLogger.Log("add " + i);
            }
            if (CurrentLevelInfo.TowersForBattle.Count < 5)
            {
                yield return new WaitForSeconds(0.1f);
            }
            else
            {
                break;
            }
        }

        OnClickStartLevel(null);
    }

    void OnClickGoBack(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");
        // Clears the selected flag on every grid slot before the form is popped.
        AvailableTowerItemSlot[] tReinforcementSlots = grid_availabletowers.GetComponentsInChildren<AvailableTowerItemSlot>();
        foreach (AvailableTowerItemSlot slot in tReinforcementSlots)
            slot.IsSelected = false;
        MonoSingleton<FormManager>.Instance().PopForm();
    }
    /// <summary>
    /// Coroutine that polls once per frame until an instance exists, then rebuilds its tower grid.
    /// </summary>
    public static IEnumerator OnAfterLoading()
    {
        while (GangDungeonTowerSelectForm.mInstance == null)
        {
            yield return null;
        }
        GangDungeonTowerSelectForm.mInstance.RefreshTowers();
    }


    /// <summary>
    /// Rebuilds the grid from all owned cards after sorting; CardPropertyType.Invalid shows every
    /// card, any other value only cards of that property type. Each slot's visuals are reset, then
    /// slots whose tower id is in towersforbattle are marked selected and their fighting value is
    /// added to fightScore.
    /// </summary>
    public void RefreshTowers(CardPropertyType cType = CardPropertyType.Invalid)
    {
        btn_goback.SetActive(true);
        list_availabletowers.Clear();
        List<CardBase> tray = CardPack.GetAllOwnedCards();
        FsmConstFunc.SortCard(tray);
        foreach (CardBase item in tray)
        {
            if (cType == CardPropertyType.Invalid)
            {
                list_availabletowers.Add(item as TowerCard);
            }
            else if (item.PropertyType == cType)
            {
                list_availabletowers.Add(item as TowerCard);
            }
        }

        // The grid's first child is set as the template for its slots.
        grid_availabletowers.m_template = grid_availabletowers.gameObject.transform.GetChild(0).gameObject;
        grid_availabletowers.DataProvider = list_availabletowers;
        AvailableTowerItemSlot[] tSlots = grid_availabletowers.gameObject.GetComponentsInChildren<AvailableTowerItemSlot>();
        foreach (AvailableTowerItemSlot tSlot in tSlots)
        {
            tSlot.Dirty(true);
            tSlot.GetComponent<BoxCollider>().enabled = true;
            tSlot.spr_frame.spriteName = ResDataSingleton<TowerDataManager>.Instance().GetTowerEnhanceLevelIcon(tSlot.GetTowerCardData().EnhanceLevel);
            tSlot.spr_icon.spriteName = tSlot.GetTowerCardData().GetIconPath();
            tSlot.lbl_level.text = tSlot.GetTowerCardData().Level.ToString();

            // Shows the first StarLevel star children; e.g. StarLevel 3 with five stars shows
            // stars 0 to 2.
            for (int i = 0; i < tSlot.starObj.transform.childCount; ++i)
            {
                tSlot.starObj.transform.GetChild(i).gameObject.SetActive(i < tSlot.GetTowerCardData().StarLevel);
            }
            tSlot.starObj.GetComponent<UIGrid>().enabled = true;
            tSlot.IsSelected = false;
            tSlot.SetSelectStatus(false);

            // Adds to fightScore rather than setting it, so callers must reset or restore the
            // score around this call.
            foreach (uint wId in towersforbattle)
            {
                if (wId == tSlot.GetTowerCardData().GetTowerId())
                {
                    tSlot.IsSelected = true;
                    tSlot.SetSelectStatus(true);
                    fightScore += tSlot.GetTowerCardData().GetTowerFighting();
                }
            }
        }

    }
    /// <summary>
    /// Draws a model for each chosen tower at position i + 1, shows the model area only if at least
    /// one is chosen, and updates the effects.
    /// </summary>
    private void DrawModel()
    {
        for (int i = 0; i < towersforbattle.Count; i++)
        {
            TowerDataManager.TowerInfo tTInfo = ResDataSingleton<TowerDataManager>.Instance().GetTowerInfo((ushort)towersforbattle[i]);
            SingleObj<UIModelMgr>.Inst.DrawModel(heroModel, tTInfo.BaseInfo.PrefabPath, i + 1, 2);
        }
        heroModel.gameObject.SetActive(towersforbattle.Count > 0);
        UpdateTowerEffect();
    }

    /// <summary>
    /// For each filled slot, named by its index 0 to count - 1, turns on its existing loop effect
    /// or clones mEffect1 under it. The slot also gets a SetRenderQueue that draws particles at the
    /// back, and the start button effect follows whether any tower is chosen.
    /// </summary>
    private void UpdateTowerEffect()
    {
        Transform child;
        for (int i = 0; i < towersforbattle.Count; ++i)
        {
            child = heroModel.transform.FindChild(i.ToString());
            if (child != null)
            {
                GameObject effect;
                if (child.FindChild("loop"))
                {
                    child.FindChild("loop").gameObject.SetActive(true);
                }
                else
                {
                    effect = Instantiate(mEffect1) as GameObject;
                    if (effect != null)
                    {
                        effect.transform.parent = child;
                        effect.transform.localPosition = new Vector3(0, 85, 0);
                        effect.transform.localRotation = Quaternion.Euler(new Vector3(-90, 0, 0));
                        effect.transform.localScale = Vector3.one;
                        effect.name = "loop";
                        effect.SetActive(true);
                    }
                }
                SetRenderQueue comp = child.GetComponent<SetRenderQueue>();
                if (comp == null)
                {
                    comp = child.gameObject.AddComponent<SetRenderQueue>();
                    comp.Target = child.GetComponent<UISprite>();
                    comp.m_order = SetRenderQueue.RenderOrder.BACK;
                    comp.m_type = SetRenderQueue.RenderType.PARTICLES;
                }
            }
        }
        for (int i = 0; i < 5; ++i)
        {
            child = heroModel.transform.FindChild(i.ToString());
            if (child == null)
            {
                continue;
            }
            if (child.FindChild("loop"))
            {
                child.FindChild("loop").gameObject.SetActive(false);
            }
        }

        if (towersforbattle.Count > 0)
        {
            if (!mEffect3.activeSelf)
            {
                mEffect3.SetActive(true);
            }
        }
        else
        {
            mEffect3.SetActive(false);
        }
    }
    /// <summary>
    /// Grid selection handler that toggles one card in or out of the pick; ignored while a model
    /// move is still running.
    /// </summary>
    void OnAddTower(UIItemSlot selectItem)
    {

        if (!SingleObj<UIModelMgr>.Inst.MoveDone)
        {
            return;
        }
        AvailableTowerItemSlot tSlot = selectItem as AvailableTowerItemSlot;
        if (tSlot == null)
            return;
        TowerCard tCardData = tSlot.GetTowerCardData();
        if (tCardData == null)
            return;

        if (!tSlot.IsSelected)
        {
            // Incremented first: with five already chosen it reaches 6, is set back to 5, and the
            // click is dropped with nothing else changed.
            SelectCount++;
            if (SelectCount > 5)
            {
                SelectCount = 5;
                return;
            }

            tSlot.IsSelected = true;
            tSlot.spr_fly.color = new Color(1, 1, 1, 0.5f);
            // The slot's fly sprite tweens in 0.25 s to the model slot of the new count, and
            // ResetFlySpr puts every fly sprite back when the tween ends.
            tSlot.spr_fly.gameObject.transform.DOMove(GetFlyDestinationByReinforcementCount(), 0.25f).OnComplete<Tweener>(ResetFlySpr);

            towersforbattle.Add(tSlot.GetTowerCardData().GetTowerId());
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect(ResDataSingleton<TowerDataManager>.Instance().GetTowerInfo((ushort)tSlot.GetTowerCardData().ResID).BaseInfo.GetVoiceValue(3));
            fightScore += tSlot.GetTowerCardData().GetTowerFighting();
            // After the increment the new tower's slot is named SelectCount - 1; e.g. the third
            // pick lands in child 2, and the spawn particle replays 36 units below it.
            Transform model = heroModel.transform.FindChild((SelectCount - 1).ToString());
            if (model != null)
            {
                ParticleSystem ps = mEffect2.transform.GetComponent<ParticleSystem>();
                ps.Stop();
                mEffect2.transform.localPosition = model.transform.localPosition - new Vector3(0, 36, 0);
                mEffect2.SetActive(true);
                ps.Play();
            }
            SingleObj<UIModelMgr>.Inst.DrawModel(heroModel, tSlot.GetTowerCardData().PrefabPath, SelectCount, 2);
        }
        else
        {
            // Mirror of the add path: the count is lowered first, and a drop below zero is clamped
            // and the click ignored.
            SelectCount--;
            if (SelectCount < 0)
            {
                SelectCount = 0;
                return;
            }

            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_out_queue");
            tSlot.IsSelected = false;
            tSlot.spr_fly.color = new Color(1, 1, 1, 1);
            tSlot.spr_fly.gameObject.transform.localPosition = new Vector3(0, 0, 0);
            towersforbattle.Remove(tSlot.GetTowerCardData().ResID);
            fightScore -= tSlot.GetTowerCardData().GetTowerFighting();
            SingleObj<UIModelMgr>.Inst.ClearModelByPath(tSlot.GetTowerCardData().PrefabPath);
        }

        // Both paths end by refreshing the effects, the slot's selected look and the shared battle
        // list.
        UpdateTowerEffect();
        tSlot.SetSelectStatus(tSlot.IsSelected);
        CurrentLevelInfo.TowersForBattle = towersforbattle;
    }
    /// <summary>
    /// Tween completion callback that puts every grid slot's fly sprite back at its local origin
    /// with full alpha.
    /// </summary>
    private void ResetFlySpr()
    {
        List<UIItemSlot> spriteList = grid_availabletowers.getComponentsInChildren();
        int tSlotCount = spriteList.Count;
        for (int i = 0; i < tSlotCount; ++i)
        {
            AvailableTowerItemSlot item = spriteList[i] as AvailableTowerItemSlot;
            if (item == null)
            {
                continue;
            }
            item.spr_fly.color = new Color(1, 1, 1, 1);
            item.spr_fly.gameObject.transform.localPosition = new Vector3(0, 0, 0);
        }
    }


    /// <summary>
    /// With five chosen the level starts at once. With fewer, a confirm box is shown if more than
    /// four cards are owned, or if some owned cards are left out. Otherwise every owned card is
    /// already chosen and it starts directly, e.g. owning 3 cards and choosing all 3.
    /// </summary>
    void OnClickStartLevel(GameObject button)
    {
        if (CurrentLevelInfo.TowersForBattle.Count < 5)
        {
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
            if (CardPack.GetAllOwnedCards().Count > 4)
            {
                MessageBoxManager.Instance.PopMsgBox("", ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("当前出战英雄不足5人，是否继续？"),
                    ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消"), null, ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), new Response(StarLevel));
            }
            else if (CurrentLevelInfo.TowersForBattle.Count < CardPack.GetAllOwnedCards().Count)
            {
                MessageBoxManager.Instance.PopMsgBox("", ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("当前出战英雄不足，是否继续？"),
                  ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消"), null, ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), new Response(StarLevel));
            }
            else
            {
                StarLevel(null);
            }
        }
        else
        {
            StarLevel(null);
        }
    }
    /// <summary>
    /// Confirm callback and direct start path; the message box argument is not read.
    /// </summary>
    private void StarLevel(MessageBox mb)
    {
        // The pick is saved under the game mode before any check, so an empty pick is saved too
        // and reloads on next open.
        List<uint> towerIds = new List<uint>();
        foreach (uint twId in towersforbattle)
        {
            towerIds.Add(twId);
        }
        SingleObj<JSONHelper>.Inst.WriteObjectToFile<List<uint>>(SingleObj<FileHelper>.Inst.GetTowerSelectFilePath() + levelConfig.wGameMode, towerIds);
        // No request is sent when nothing is chosen or there is no login id.
        if (CurrentLevelInfo.TowersForBattle.Count <= 0 || SelectCount <= 0)
        {
            return;
        }
        if (string.IsNullOrEmpty(MonoSingleton<SSNetwork>.Instance().LoginOpenID))
        {
            return;
        }

        ResLevelCryptoConfig tLevelConfig;
        ResDataSingleton<LevelDataManager>.Instance().LevelCryptoData.TryGetValue(CurrentLevelInfo.CurrentLevel, out tLevelConfig);
        if (tLevelConfig != null)
        {
            //传插槽中的英雄ID到服务器确认
            ulong[] towerIDs = new ulong[5];
            List<CardBase> tray = CardPack.GetAllOwnedCards();
            // Fills a fixed five-entry array with card instance ids in pick order; unused entries
            // stay 0 and bCnt gives how many are filled. When several owned cards share a resource
            // id, the last one in the tray wins.
            int j = 0;
            foreach (uint twId in CurrentLevelInfo.TowersForBattle)
            {
                foreach (CardBase card in tray)
                {
                    if (card.ResID == twId)
                    {
                        towerIDs[j] = card.InstanceID;
                    }
                }
                ++j;
            }

            CSPKG msg = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_START_CHALLENGE_REQ);
            var req = msg.stBody.stCSStartChallengeReq;
            req.dwLevelResID = CurrentLevelInfo.CurrentLevel;
            req.bCnt = (byte)CurrentLevelInfo.TowersForBattle.Count;
            req.UniqueIDS = towerIDs;
            // The reply goes to OnChallengeRes.
            MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref msg, OnChallengeRes);
        }
        if (mEffect3 != null)
        {
            mEffect3.SetActive(false);
        }
    }
    /// <summary>
    /// Replaces the level's drop lists with the server's. Tower card drops go to DropTowers by id;
    /// other drops become ItemCell entries with id and count narrowed to ushort plus their level.
    /// Then the start button is disabled and the 3D level entered.
    /// </summary>
    void OnChallengeRes(CSMsgResult result, CSPKG msg)
    {
        if (msg == null)
            return;
        var chellengeres = msg.stBody.stCSStartChallengeRes;
        ResDataSingleton<LevelDataManager>.Instance().DropItems.Clear();
        ResDataSingleton<LevelDataManager>.Instance().DropTowers.Clear();
        for (int i = 0; i < chellengeres.stDropInfo.bCnt; i++)
        {
            uint tid = chellengeres.stDropInfo.astDropItems[i].dwItemID;
            if (chellengeres.stDropInfo.astDropItems[i].bItemType == (byte)ITEM_TYPE.ITEM_TYPE_CARD_TOWER)
            {
                ResDataSingleton<LevelDataManager>.Instance().DropTowers.Add(tid);
            }
            else
            {
                uint itemCount = (uint)chellengeres.stDropInfo.astDropItems[i].iItemCnt;
                uint lv = chellengeres.stDropInfo.astDropItems[i].bLevel;
                ItemCell itemcell = new ItemCell((ushort)tid, (ushort)itemCount, lv);
                ResDataSingleton<LevelDataManager>.Instance().DropItems.Add(itemcell);
            }
        }
        Util.SetButtonEnable(btn_startlevel, false);
        MonoSingleton<GamePlayState>.Instance().Enter3DLevel(false);
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_begin");
    }

    /// <summary>
    /// Turns the button's collider on or off and tints all child sprites white when enabled or
    /// black when disabled.
    /// </summary>
    void EnabelBtn(GameObject button, bool enable)
    {
        BoxCollider collider = button.GetComponent<BoxCollider>();
        collider.enabled = enable;
        UISprite[] childSprites = button.GetComponentsInChildren<UISprite>();
        Color color = !enable ? Color.black : Color.white;
        foreach (UISprite sprite in childSprites)
        {
            sprite.color = color;
        }
    }

    /// <summary>
    /// World position of the model slot named SelectCount - 1, or zero when the texture or slot is
    /// missing; called after SelectCount is raised.
    /// </summary>
    public Vector3 GetFlyDestinationByReinforcementCount()
    {
        Vector3 finalP = Vector3.zero;
        if (heroModel == null) return finalP;
        Transform child = heroModel.transform.FindChild((SelectCount - 1).ToString());
        if (child != null)
        {
            finalP = child.position;
        }
        return finalP;
    }

    /// <summary>
    /// Removes the tower at the clicked model slot, whose name is parsed as an index into
    /// towersforbattle. Clicks past the end or during a model move are ignored. Only the first grid
    /// slot with that resource id is cleared, and only while SelectCount is above zero.
    /// </summary>
    void OnClickHero(GameObject button)
    {
        if (!SingleObj<UIModelMgr>.Inst.MoveDone)
        {
            return;
        }
        int index = Convert.ToInt32(button.name);
        if (index >= towersforbattle.Count)
        {
            return;
        }
        AvailableTowerItemSlot[] tReinforcementSlots = grid_availabletowers.GetComponentsInChildren<AvailableTowerItemSlot>();
        foreach (AvailableTowerItemSlot slot in tReinforcementSlots.Where(slot => slot.GetTowerCardData().ResID == towersforbattle[index]).Where(item => SelectCount > 0))
        {
            SelectCount--;

            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_out_queue");
            slot.IsSelected = false;
            slot.spr_fly.color = new Color(1, 1, 1, 1);
            slot.spr_fly.gameObject.transform.localPosition = new Vector3(0, 0, 0);
            towersforbattle.Remove(slot.GetTowerCardData().ResID);
            fightScore -= slot.GetTowerCardData().GetTowerFighting();
            slot.SetSelectStatus(slot.IsSelected);
            SingleObj<UIModelMgr>.Inst.ClearModelByPath(slot.GetTowerCardData().PrefabPath);
            break;
        }
        UpdateTowerEffect();
        CurrentLevelInfo.TowersForBattle = towersforbattle;
    }

    /// <summary>
    /// Switches the type filter: highlights the clicked tab, greys the others, and rebuilds the
    /// grid for the property type parsed from the tab name.
    /// </summary>
    private void OnClickHeroType(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip01");
        for (int i = 0; i < btn_grid.transform.childCount; ++i)
        {
            btn_grid.transform.GetChild(i).FindChild("Active").gameObject.SetActive(false);
            btn_grid.transform.GetChild(i).GetComponentInChildren<UILabel>().color = new Color(126f / 256, 135f / 256, 144f / 256);
        }
        button.transform.FindChild("Active").gameObject.SetActive(true);
        button.transform.GetComponentInChildren<UILabel>().color = Color.white;
        // The score is saved and restored because RefreshTowers adds the fighting value of visible
        // selected slots on top of it; e.g. 500 with one visible selected tower of 120 would show
        // 620.
        int score = fightScore;
        RefreshTowers((CardPropertyType)Convert.ToInt32(button.name));
        fightScore = score;
    }
}
