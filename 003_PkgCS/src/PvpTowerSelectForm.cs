/*
 * Runs the turn-based tower draft of a real-time PVP match. setMatchInfo stores the match notice
 * and passes the first picker's open ID to setTowerSelect, which decides whether it is this
 * client's turn, sets how many towers must be picked and restarts the countdown that Update ticks.
 * Clicking an available slot (OnAddTower) or a picked model (OnClickHero) stores the slot in
 * towerslot and sends a select or cancel request. The server's notice, handled by OnTowerSelecte,
 * then updates myTeam or otherTeam, the power labels and the models, and clears towerslot. When
 * time runs out OnCountDownOver auto-picks or confirms, and PVPBeginNtf copies both teams into
 * CurrentLevelInfo and the replay before loading the level.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using PkgCS;
using Assets.Scripts.Common;
using Assets.Scripts.Info;
using GameRes.Common;
using DG.Tweening;

/***该文件主要介绍PVP过程阵营塔选择 
 * 
 * 
 * 
 * ***/
public class PvpTowerSelectForm : Form
{
    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so it is null while no form exists.
    /// </summary>
    private static PvpTowerSelectForm mInstance;
    public static PvpTowerSelectForm Instance
    {
        get
        {
            return mInstance;
        }
    }

    public GameObject btn_startlevel = null;
    public GameObject btn_grid = null;
    public GameObject btn_mercenary = null;
    public UILabel lbl_fighting = null;
    public UILabel lbl_fightingOther = null;
    public UISprite sp_startbg = null;
    public UILabel lbl_time = null;
    public UIItemGrid grid_availabletowers = null;
    public UIItemGrid grid_reinforcement = null;
    /// <summary>
    /// Slots shown in grid_availabletowers: the entries of mAllList that match the active type tab,
    /// in the same order as the grid's slots.
    /// </summary>
    private List<UIItemData> list_availabletowers = new List<UIItemData>();
    public UIItemGrid otherTeamGrid = null;
    public GameObject otherTeamTemple = null;

    /// <summary>
    /// Towers this player has picked over all turns; OnTowerSelecte moves it on server notices, and
    /// OnAddTower blocks picks once it reaches 5.
    /// </summary>
    private int _SelectCount = 0;
    public int SelectCount
    {
        get
        {
            return _SelectCount;
        }
        set
        {
            _SelectCount = value;
        }
    }
    private uint loadCount = 0;
    /// <summary>
    /// Found by path in Awake; each child is a clickable model spot whose name must parse as an int
    /// index for OnClickHero.
    /// </summary>
    UITexture heroModel = null;
    public GameObject obj_warnning = null;
    public GameObject obj_waitting = null;

    void Awake()
    {
        mInstance = this;
        heroModel = this.transform.FindChild("Bottom/grid_heroteam/Model").GetComponent<UITexture>();
       
        UIEventListener.Get(btn_startlevel).onClick = OnClickStartLevel;
        UIEventListener.Get(btn_mercenary).onClick = OnClickMercenary;
            otherTeamGrid.m_template = otherTeamTemple;
        // Each child of btn_grid is a type tab whose name is parsed by OnClickHeroType as a
        // CardPropertyType.
        for (int i = 0; i < btn_grid.transform.childCount; i++)
        {
            UIEventListener.Get(btn_grid.transform.GetChild(i).gameObject).onClick = OnClickHeroType;
        }

        for (int i = 0; i < heroModel.transform.childCount; i++)
        {
            UIEventListener.Get(heroModel.transform.GetChild(i).gameObject).onClick = OnClickHero;
        }
    }
    /// <summary>
    /// Tower IDs picked in the current turn only. It is cleared when this player's turn starts,
    /// compared against requirseletCnt, and it decides which picks may still be undone.
    /// </summary>
    List<uint> currentSelected = new List<uint>();
    /// <summary>
    /// Picks required this turn: 1 when the opponent holds 0 or 5 towers, otherwise 2.
    /// </summary>
    int requirseletCnt = 0;
    int _myFighting = 0;
    int _otherFighting = 0;
    AvailableTowerItemSlot towerslot = null;
    public void setMatchInfo(CSRTPvpMatchNtf msg)
    {
        matchInfo = msg;
        setTowerSelect(StringUtility.UTF8BytesToString(matchInfo.szPriorityid));
    }
    /// <summary>
    /// Both teams are keyed by tower ID, so Add throws if the same tower is notified twice without
    /// a cancel.
    /// </summary>
    private Dictionary<uint, TowerCard> otherTeam = new Dictionary<uint, TowerCard>();
    private Dictionary<uint, TowerCard> myTeam = new Dictionary<uint, TowerCard>();
    private CSRTPvpMatchNtf matchInfo = null;
    /// <summary>
    /// Last state sent to the server: 1 to select, 0 to cancel.
    /// </summary>
    short seletState = -1;
    /// <summary>
    /// Turn length in seconds; OnOpen replaces it with PvpManager's GetTowerSelectTime.
    /// </summary>
    private int _mTowerSelectTime = 8;
    private bool _myTurnToSelect = false;
    /// <summary>
    /// Seconds elapsed in the current turn. It starts at int.MaxValue so Update does nothing until
    /// setTowerSelect sets it to 0.
    /// </summary>
    private float _seletDelayTime = int.MaxValue;
    /// <summary>
    /// Set when this player's countdown reaches zero; while it holds, each of this player's notices
    /// calls OnCountDownOver again.
    /// </summary>
    private bool _isSelectTimeOut = false;
    /// <summary>
    /// Whole seconds left as last seen by Update. Its 0 reset makes the first tick of a turn write
    /// the label.
    /// </summary>
    int currentTime = 0;

    /// <summary>
    /// Rebuilds the opponent grid from otherTeam after each change, in the dictionary's enumeration
    /// order.
    /// </summary>
    private void refreshOtherTeamListUI()
    {
        List<UIItemData> dataList = new List<UIItemData>();
        foreach (var tCard in otherTeam.Values)
        {
            dataList.Add(tCard);
        }
        otherTeamGrid.DataProvider = dataList;
    }
    /// <summary>
    /// id is the open ID of the player whose turn starts. Example: first turn with the opponent on
    /// 0 towers gives 1 pick; after the opponent holds 1 to 4 it is 2; with 5 it is 1 again.
    /// </summary>
    public void setTowerSelect(string id)
    {
        if (id == MonoSingleton<SSNetwork>.Instance().LoginOpenID)
        {
            _myTurnToSelect = true;
            _isSelectTimeOut = false;
            if (otherTeam.Keys.Count == 0 || otherTeam.Keys.Count == 5)
                requirseletCnt = 1;
            else
                requirseletCnt = 2;
            currentSelected.Clear();
            obj_waitting.SetActive(false);

            // Confirm starts enabled only when every owned tower is already picked, since no
            // further pick is possible then.
            if(SelectCount == mAllList.Count)
                enabelBtn(btn_startlevel, true);
            else
                enabelBtn(btn_startlevel, false);
            FloatingTipManager.Instance.PopMsgBox(string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("请选择{0}个塔，点击确定结束选择"), requirseletCnt), null);
        }
        else
        {
            _myTurnToSelect = false;
            obj_waitting.SetActive(true);
            enabelBtn(btn_startlevel, false);
        }
        // Restarts the countdown for either player's turn and hides the warning left from the last
        // one.
        _seletDelayTime = 0f;

        currentTime = 0;
        obj_warnning.SetActive(false);
    }

    /// <summary>
    /// Removes the handler added in Start so the grid keeps no reference to a destroyed form.
    /// </summary>
    void OnDestroy()
    {
        grid_availabletowers._OnSelect -= OnAddTower;

        mInstance = null;
    }

    // Use this for initialization
    void Start()
    {

        grid_availabletowers._OnSelect += OnAddTower;
    }

    /// <summary>
    /// Builds a new TowerCard from resource ID and star level instead of using the owned card;
    /// callers then apply CardPack.SetTowerEquipAttrMax to it.
    /// </summary>
    private TowerCard CreateMaxTower(uint id, uint starLevel)
    {
        CardItem cardItem = CardCreator.BuildCardData(1, id, 1, starLevel);
        return CardCreator.CreateCard(cardItem) as TowerCard;
    }
    /// <summary>
    /// Clears both teams, the pick count and both power totals, then shows every owned tower with
    /// no type filter; currentSelected and requirseletCnt are reset later by setTowerSelect.
    /// </summary>
    protected override void OnOpen()
    {
			base.OnOpen();
        _myFighting = 0;
        _otherFighting = 0;
        myTeam.Clear();
        otherTeam.Clear();
        SelectCount = 0;
        heroModel.gameObject.SetActive(false);
        loadCount = 0;
        _mTowerSelectTime = ResDataSingleton<PvpManager>.Instance().GetTowerSelectTime();
        refreshOtherTeamListUI();
			RefreshTowers ();
        refreshMyFightLab();
        refreshOtherFightLab();
    }

    private void refreshMyFightLab()
    {
        lbl_fighting.text = _myFighting.ToString();
    }
    private void refreshOtherFightLab()
    {
        lbl_fightingOther.text = _otherFighting.ToString();
    }
    protected override void OnClose()
    {
        base.OnClose();

        // Removes the 3D models drawn during the draft.
        SingleObj<UIModelMgr>.Inst.ClearPvpSelectModel();
    }

    protected override void Update()
    {
        base.Update();
        // Ticks only while the turn is running, so once time is up the label stops changing until
        // setTowerSelect restarts the count.
        if (_seletDelayTime < _mTowerSelectTime)
        {
            _seletDelayTime += Time.deltaTime;
            // Seconds left, truncated toward zero: with a 30 s turn and 12.4 s elapsed this gives
            // 17.
            int seletDelayTime = (int)(_mTowerSelectTime - _seletDelayTime);
            // currentTime > 10 lets the warning appear only on the tick that crosses from above 10
            // to 10 or less. Example: 11 then 10 shows it; a turn of 10 s or less never shows it.
            if (_myTurnToSelect && currentTime > 10 && seletDelayTime <= 10)
            {
                obj_warnning.SetActive(true);
            }
            
            if (currentTime != seletDelayTime)
            {
                if (_myTurnToSelect)
                    lbl_time.text = string.Format("[e3c864]请在 [-][b]{0}[/b][e3c864] 秒内结束本轮英雄选择[-]", seletDelayTime);
                else
                    lbl_time.text = string.Format("[e3c864]对手将在 [-][b]{0}[/b][e3c864] 秒内结束本轮英雄选择[-]", seletDelayTime);
            }

            // Runs once per turn. If a pick is still waiting for its notice (towerslot not null),
            // the notice handler calls OnCountDownOver instead, because _isSelectTimeOut is now
            // set.
            if (_myTurnToSelect && seletDelayTime <= 0 && !_isSelectTimeOut)
            {
                _isSelectTimeOut = true;
                if (towerslot == null)
                    OnCountDownOver();
            }
            currentTime = seletDelayTime;
        }
    }

    /// <summary>
    /// Each call either auto-picks one more tower or confirms the turn. Example: with 2 required
    /// and none picked, the first call picks a slot, its notice calls back and a second is picked,
    /// then the next call finds 2 of 2 and confirms.
    /// </summary>
    public void OnCountDownOver()
    {
        int slotIndex = 0;
        // Auto-picking also stops once every owned tower is in the team.
        if (requirseletCnt > currentSelected.Count
            && SelectCount < mAllList.Count)
        {
            bool has = false;
            // Searches only the towers shown under the active tab, taking the first one not yet in
            // myTeam.
            foreach (var v in list_availabletowers)
            {
                has = false;
                var card = v as TowerCard;
                foreach (var key in myTeam.Keys)
                {

                    if (key == card.GetTowerId())
                    {
                        has = true;
                        break;
                    }
                }
                if (!has)
                {
                    // slotIndex is the tower's position in list_availabletowers, used as the grid
                    // slot index, so both must stay in the same order.
                    grid_availabletowers.SelectItemSlot(slotIndex);
                    return;
                }

                slotIndex++;
            }
        }
        else
            OnClickStartLevel(null);
    }

    //构建待选塔列表(我拥有的所有塔) 
    //CardType ctype是塔类型 
    private List<TowerCard> mAllList;
    /// <summary>
    /// Rebuilds mAllList from every owned card and list_availabletowers from those whose property
    /// type matches cType, where Invalid means no filter. Every entry is a new max-attribute card,
    /// not the owned one.
    /// </summary>
    public void RefreshTowers(CardPropertyType cType = CardPropertyType.Invalid)
    {
        list_availabletowers.Clear();
        if(mAllList == null)
            mAllList = new List<TowerCard>();
        mAllList.Clear();
        List<CardBase> allTower = CardPack.GetAllOwnedCards();
			

        foreach (var v in allTower)
        {
			var card = v as TowerCard;

            var tMaxTower = CreateMaxTower(card.ResID, card.StarLevel);
            CardPack.SetTowerEquipAttrMax(tMaxTower);
            mAllList.Add(tMaxTower);
            if (cType == CardPropertyType.Invalid)
                list_availabletowers.Add(tMaxTower);
            else 
            {
                if(v.PropertyType == cType)
                    list_availabletowers.Add(tMaxTower);
            }
        }
        // The grid's first child is used as the slot template.
        grid_availabletowers.m_template = grid_availabletowers.gameObject.transform.GetChild(0).gameObject;
        grid_availabletowers.DataProvider = list_availabletowers;

        // Picks are kept in myTeam, not in the slots, so each slot's selected look is recomputed
        // from it after the refresh.
        AvailableTowerItemSlot[] itemSlots = grid_availabletowers.gameObject.GetComponentsInChildren<AvailableTowerItemSlot>();
        for (int k = 0; k < itemSlots.Length; k++)
        {
            itemSlots[k].IsSelected = false;
            itemSlots[k].SetSelectStatus(false);

            foreach (var key in myTeam.Keys)
            {

                if (key == itemSlots[k].GetTowerCardData().GetTowerId())
                {
                    itemSlots[k].IsSelected = true;
                    itemSlots[k].SetSelectStatus(true);
                }
            }
        }
    }
    /// <summary>
    /// Grid selection handler that toggles the clicked slot. It only sends a request; the team,
    /// counts and visuals change when OnTowerSelecte gets the server notice. towerslot holds the
    /// slot until then and is set back to null on each early return after it is assigned.
    /// </summary>
    void OnAddTower(UIItemSlot selectItem)
    {
        // Ignores clicks while UIModelMgr reports that a model move is still running.
        if(!SingleObj<UIModelMgr>.Inst.MoveDone)
            return;
        if (selectItem == null)
        {
            return;
        }

        towerslot = selectItem as AvailableTowerItemSlot;

        if (towerslot == null)
        {
            return;
        }

        if (towerslot.GetTowerCardData() == null)
        {
            return;
        }

        if (!towerslot.IsSelected)
        {
            SoundManager.Instance().PlayAudioEffect("common_join_queue");

            // A team holds at most five towers.
            if (SelectCount >= 5)
            {
                SelectCount = 5;
                towerslot = null;
                return;
            }
            // Blocks picks beyond this turn's quota.
            if (requirseletCnt <= currentSelected.Count)
            {
                towerslot = null;
                return;
            }

            selectTower();
        }
        else
        {
            SoundManager.Instance().PlayAudioEffect("common_out_queue");
            if (SelectCount <= 0)
            {
                SelectCount = 0;
                towerslot = null;
                return;
            }

            // Only towers picked in the current turn can be undone; picks from earlier turns are
            // locked.
            if (!currentSelected.Contains(towerslot.GetTowerCardData().GetTowerId()))
            {
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("不能更换已确定选择的英雄"), null);
                towerslot = null;
                return;
            }

            cancelSelectTower();
        }
    }
    /// <summary>
    /// Tween completion callback: puts every slot's fly sprite back to full opacity at its local
    /// origin.
    /// </summary>
    private void ResetFlySpr()
    {
        List<UIItemSlot> itemSlots = grid_availabletowers.getComponentsInChildren();
        for (int i = 0, count = itemSlots.Count; i < count; i++)
        {
            AvailableTowerItemSlot item = itemSlots[i] as AvailableTowerItemSlot;
            if (item != null)
            {
                item.spr_fly.color = new Color(1f, 1f, 1f, 1f);
                item.spr_fly.gameObject.transform.localPosition = new Vector3(0f, 0f, 0f);
            }

        }
    }

    private void ResetFlySprMaterial()
    {
        List<UIItemSlot> itemSlots = grid_availabletowers.getComponentsInChildren();
        for (int i = 0, count = itemSlots.Count; i < count; i++)
        {
            AvailableTowerItemSlot item = itemSlots[i] as AvailableTowerItemSlot;
            if (item != null)
            {
            }

        }
    }
    /// <summary>
    /// Sends the confirm request that ends this player's turn; OnCountDownOver also calls it with
    /// null. It does nothing when no tower has been picked.
    /// </summary>
    private void OnClickStartLevel(GameObject button)
    {
        if(SelectCount <= 0)
            return;

        if (SelectCount < 5)
        {
            SoundManager.Instance().PlayAudioEffect("common_button");
        }
        else if (SelectCount == 5)
        {
            // The start sound plays only on a confirm that completes a five-tower team.
            SoundManager.Instance().PlayAudioEffect("common_begin");
        }

        CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_RTPVP_TOWERSELECT_CONFIRM_REQ);
        CSRTPvpTowerSelectConfirmReq req = msg.stBody.stCSRTPvpTowerSelectConfirmReq;
        req.chResult = 1;
        MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref msg,PVPHeroSelectConfirmResponse);
        // Stays disabled until the next turn or a pick notice enables it again.
        enabelBtn(btn_startlevel, false);
        obj_warnning.SetActive(false);
    }

    private void selectTower()
    {
        seletState = 1;
        // The slot's tower ID and star level go to the server with state 1; cancelSelectTower
        // sends the same with 0, and the server echoes the state in the notice.
        towerSelectReport(towerslot.GetTowerCardData().GetTowerId(), towerslot.GetTowerCardData().StarLevel, seletState);
    }

    private void cancelSelectTower()
    {
        seletState = 0;
        towerSelectReport(towerslot.GetTowerCardData().GetTowerId(), towerslot.GetTowerCardData().StarLevel, seletState);
    }

    private void towerSelectReport(uint towerId,uint startLevel, short state)
    {
        CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_RTPVP_TOWERSELECT_REQ);
        CSRTPvpTowerSelectReq req = msg.stBody.stCSRTPvpTowerSelectReq;
        req.nState = state;
        req.dwTowerId = towerId;
        req.dwStartLevel = startLevel;

        MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref msg, PVPHeroSelectResponse);
        // Confirm stays off while a request is pending; OnTowerSelecte turns it back on once a
        // pick fills the quota.
        enabelBtn(btn_startlevel, false);
    }

    /// <summary>
    /// Handles select and cancel notices for both players, split by the notice's open ID. For this
    /// player it acts only when towerslot holds the notified tower, then clears towerslot. For the
    /// opponent it adds or removes a max-attribute card in otherTeam and updates the opponent's
    /// power.
    /// </summary>
    public void OnTowerSelecte(CSMsgResult result, CSPKG msg)
    {
        if (result == CSMsgResult.Normal && msg != null && msg.stHead.dwCmd == (uint)CSCMDID.CS_RTPVP_TOWERSELET_NTF)
        {
            CSRTPvpTowerSelectNtf ntf = msg.stBody.stCSRTPvpTowerSelectNtf;
			if (StringUtility.UTF8BytesToString(ntf.szOpenid).Equals(MonoSingleton<SSNetwork>.Instance().LoginOpenID))
            {
                // A notice for this player with no pending slot is ignored.
                if (null == towerslot)
                    return;
                if (towerslot.GetTowerCardData().GetTowerId() == ntf.dwTowerId)
                {
                    SoundManager.Instance().PlayAudioEffect(ResDataSingleton<TowerDataManager>.Instance().
                        GetTowerInfo((ushort)towerslot.GetTowerCardData().ResID).BaseInfo.GetVoiceValue(3));
                    if (ntf.nState == 1)
                    {
                        // SelectCount is raised before the tween and DrawModel because both use
                        // the new count as the 1-based team position.
                        SelectCount += 1;
                        towerslot.IsSelected = true;
                        towerslot.spr_fly.color = new Color(1f, 1f, 1f, 0.5f);
                        // The half-transparent fly sprite moves over 0.25 s to the team spot for
                        // this count, then ResetFlySpr returns it.
                        towerslot.spr_fly.gameObject.transform.DOMove(GetFlyDestinationByReinforcementCount(),
                            0.25f).OnComplete(ResetFlySpr);
                        myTeam.Add(towerslot.GetTowerCardData().GetTowerId(), towerslot.GetTowerCardData());
                        currentSelected.Add(towerslot.GetTowerCardData().GetTowerId());
                        _myFighting += towerslot.GetTowerCardData().GetTowerFighting();

                        SingleObj<UIModelMgr>.Inst.DrawModel(heroModel, towerslot.GetTowerCardData().PrefabPath, SelectCount, 2);
                        // Confirm becomes available when the turn's quota is met or no unpicked
                        // towers remain.
                        if(requirseletCnt == currentSelected.Count || SelectCount == mAllList.Count)
                            enabelBtn(btn_startlevel, true);
                    }
                    else if (ntf.nState == 0)
                    {
                        SelectCount -= 1;
                        towerslot.IsSelected = false;
                        towerslot.spr_fly.color = new Color(1f, 1f, 1f, 1f);
                        towerslot.spr_fly.gameObject.transform.localPosition = new Vector3(0f, 0f, 0f);
                        myTeam.Remove(towerslot.GetTowerCardData().GetTowerId());
                        currentSelected.Remove(towerslot.GetTowerCardData().GetTowerId());
                        SingleObj<UIModelMgr>.Inst.ClearModelByPath(towerslot.GetTowerCardData().PrefabPath);
                        _myFighting -= towerslot.GetTowerCardData().GetTowerFighting();
                        enabelBtn(btn_startlevel, false);
                    }
                    towerslot.SetSelectStatus(towerslot.IsSelected);
                    refreshMyFightLab();
                    // After a timeout each of this player's notices drives the next automatic
                    // step.
                    if (_isSelectTimeOut)
                        OnCountDownOver();
                }
                // Cleared even when the notice names a different tower than the pending slot.
                towerslot = null;
            }
            else
            {
                TowerCard tTower = null;
                if (ntf.nState == 1)
                {

                    tTower = CreateMaxTower(ntf.dwTowerId, ntf.dwStartLevel);
                    CardPack.SetTowerEquipAttrMax(tTower);
                    otherTeam.Add(ntf.dwTowerId, tTower);
                    _otherFighting += tTower.GetTowerFighting();
                }
                else if (ntf.nState == 0)
                {
                    // Expects the tower to have been added by an earlier select notice, since the
                    // indexer throws for an unknown ID.
                    tTower = otherTeam[ntf.dwTowerId];
                    _otherFighting -= tTower.GetTowerFighting();
                    otherTeam.Remove(ntf.dwTowerId);
                }
                refreshOtherTeamListUI();
                refreshOtherFightLab();
            }
        }
    }
    private void playVoice(uint id)
    {
        switch (id)
        {
			            case 105: SoundManager.Instance().PlayAudioEffect("voice_daboluo_join"); break;
						case 100: SoundManager.Instance().PlayAudioEffect("voice_heigong_join"); break;
						case 103: SoundManager.Instance().PlayAudioEffect("voice_leifa_join"); break;
						case 101: SoundManager.Instance().PlayAudioEffect("voice_bingshuangtianshi_join"); break;
						case 102: SoundManager.Instance().PlayAudioEffect("voice_sishen_join"); break;
        }
    }
    private void PVPHeroSelectResponse(CSMsgResult result, CSPKG msg)
    {

        if (result == CSMsgResult.Normal &&
            null != msg)
        {
            if (msg.stHead.dwCmd == (uint)CSCMDID.CS_RTPVP_TOWERSELET_NTF)
            {
            }
        }
    }

    /// <summary>
    /// Switches the collider so clicks stop or resume, and tints every child sprite black when
    /// disabled and white when enabled.
    /// </summary>
    private void enabelBtn(GameObject button, bool enabel)
    {

        button.GetComponent<BoxCollider>().enabled = enabel;
        UISprite[] tSprs = button.GetComponentsInChildren<UISprite>();
        Color color;
        if (!enabel)
        {
            color = Color.black;
        }
        else
        {
            color = Color.white;
        }

        foreach (var spr in tSprs)
        {
            spr.color = color;
        }
    }

    public void PVPHeroSelectConfirmResponse(CSMsgResult result, CSPKG msg)
    {

        if (result == CSMsgResult.Normal &&
            null != msg)
        {
            if (msg.stHead.dwCmd == (uint)CSCMDID.CS_RTPVP_TOWERSELECT_CONFIRM_RES)
            {
            }
        }
    }

    /// <summary>
    /// Maps the 1-based SelectCount to one of five fixed spots: 1 gives case 0 and 5 gives case 4,
    /// and any other value falls back to the first spot. Call it only after SelectCount is raised.
    /// </summary>
    public Vector3 GetFlyDestinationByReinforcementCount()
    {
        switch (SelectCount - 1)
        {
            case 0:
                return new Vector3(-1.0f, -0.68f, 0.0f);
            case 1:
                return new Vector3(-0.58f, -0.68f, 0.0f);
            case 2:
                return new Vector3(-0.015f, -0.68f, 0.0f);
            case 3:
                return new Vector3(0.28f, -0.68f, 0.0f);
            case 4:
                return new Vector3(0.71f, - 0.68f, 0.0f);
            default:
                return new Vector3(-1.0f, -0.68f, 0.0f);
        }
    }

    /// <summary>
    /// Cancels a pick by clicking its model. The spot's name is an index into myTeam's enumeration
    /// order, where 0 is the first key.
    /// </summary>
    void OnClickHero(GameObject button)
    {
        if(!SingleObj<UIModelMgr>.Inst.MoveDone)
            return;

        int index = Convert.ToInt32(button.name);
        if(index > myTeam.Keys.Count)
            return;
        SoundManager.Instance().PlayAudioEffect("common_out_queue");

        AvailableTowerItemSlot[] itemSlots = grid_availabletowers.GetComponentsInChildren<AvailableTowerItemSlot>();
        int i = 0;
        uint selectTowerID = 0;
        foreach (var tower in myTeam.Keys)
        {
            if (i == index)
            {
                selectTowerID = tower;
                break;
            }
            i++;
        }
        // 0 means no tower was found at that index. Example: with 2 towers, name 2 passes the
        // check above but matches no key.
        if(selectTowerID == 0)
            return;
        if (!currentSelected.Contains(selectTowerID))
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("不能更换已确定选择的英雄"), null);
            return;
        }
        // The cancel needs the tower's slot; if the active tab hides that tower, no slot matches
        // and nothing is sent.
        for (int k = 0; k < itemSlots.Length; k++)
        {
            if (itemSlots[k].GetTowerCardData().GetTowerId() == selectTowerID)
            {
                towerslot = itemSlots[k];
                cancelSelectTower();
            }
        }
    }
    /// <summary>
    /// Highlights the clicked tab and greys the others, then refilters the grid by the tab's name
    /// read as a CardPropertyType.
    /// </summary>
    void OnClickHeroType(GameObject button)
    {
        for (int i = 0; i < btn_grid.transform.childCount; i++)
        {
			btn_grid.transform.GetChild (i).FindChild ("Active").gameObject.SetActive (false);
            btn_grid.transform.GetChild(i).GetComponentInChildren<UILabel>().color = new Color(0.4921875f, 0.52734375f, 0.5625f);
        }

		button.transform.FindChild ("Active").gameObject.SetActive (true);
		button.transform.GetComponentInChildren<UILabel> ().color = Color.white;

        RefreshTowers((CardPropertyType)Convert.ToInt32(button.name));
    }
    void OnClickMercenary(GameObject button)
    {
    }


    /// <summary>
    /// Hands the draft to the battle and needs matchInfo from setMatchInfo. It resets the PVP tower
    /// list and the replay, records both players, copies both teams into CurrentLevelInfo, and then
    /// loads the level.
    /// </summary>
    public void PVPBeginNtf(CSMsgResult result, CSPKG msg)
    {
        CurrentLevelInfo.ResetPVPTowerList();
        MonoSingleton<ReplayMgr>.Instance().Reset();
        if (result == CSMsgResult.Normal && null != msg)
        {
            CSRTPvpBeginNtf ntf = msg.stBody.stCSRTPvpBeginNtf;

            List<uint> tTowers = new List<uint>();
            if(null == ntf)
                return;
            // Sorts the match players into me and other by comparing each open ID with the login
            // open ID.
            for (int i = 0; i < matchInfo.iCount; i++)
            {
                string id = StringUtility.UTF8BytesToString(matchInfo.astPlayer[i].szOpenid);
                if(!id.Equals(MonoSingleton<SSNetwork>.Instance().LoginOpenID))
                {
                    CurrentLevelInfo.PvpMatchInfoOther = matchInfo.astPlayer[i];
                }
                else
                {
                    CurrentLevelInfo.PvpMatchInfoMe = matchInfo.astPlayer[i];
                }
            }
            
            foreach (var tower in otherTeam.Values)
            {
                TowerCard vTower = tower;
                if (null != vTower)
                {
                    // PVPTowerCards gets the opponent's team and PVPTowerCardsMy this player's;
                    // tTowers collects this player's tower IDs for TowersForBattle.
                    CurrentLevelInfo.PVPTowerCards.Add(vTower.GetTowerId(), vTower);
                }
            }

            if (CurrentLevelInfo.PVPTowerCardsMy == null)
                CurrentLevelInfo.PVPTowerCardsMy = new Dictionary<uint,TowerCard>();
            CurrentLevelInfo.PVPTowerCardsMy.Clear();
			foreach (var item in myTeam.Values)
            {
                var vTower = item;
                if (null != vTower)
                {
                    CurrentLevelInfo.PVPTowerCardsMy.Add(vTower.GetTowerId(), vTower);
                }
            }

			foreach (var item in myTeam.Values)
            {
                var vTower = item;
                if (null != vTower)
                {
                    tTowers.Add(vTower.GetTowerId());
                }
            }
            
            Assets.Scripts.Framework.ResDataModule.ResLevelCryptoConfig tLevelInfo = null;
            // The replay header, cards, level and scene change happen only when the PVP level
            // config is found; otherwise the form stays open.
            if (ResDataSingleton<Assets.Scripts.Framework.ResDataModule.LevelDataManager>.Instance().LevelCryptoData.TryGetValue((ushort)LevelType.LevelType_PVP, out tLevelInfo))
            {
                string tMe = StringUtility.UTF8BytesToString(CurrentLevelInfo.PvpMatchInfoMe.szOpenid);
                string tEnemy = StringUtility.UTF8BytesToString(CurrentLevelInfo.PvpMatchInfoOther.szOpenid);
                MonoSingleton<ReplayMgr>.Instance().PushHeader(tMe, tEnemy, tLevelInfo.wLevel);

                foreach (var tower in otherTeam.Values)
                {
                    TowerCard vTower = tower;
                    if (null != vTower)
                        MonoSingleton<ReplayMgr>.Instance().PushEnemyCard(vTower);
                }

					foreach (var item in myTeam.Values)
                {
                    var vTower = item;
                    if (null != vTower)
                        MonoSingleton<ReplayMgr>.Instance().PushMyCard(vTower);
                }

                CurrentLevelInfo.SetCurrentLevel(tLevelInfo.wLevel);
                CurrentLevelInfo.TowersForBattle = tTowers;
                // Draft models are cleared before entering the 3D level through the PVP loading
                // form.
                SingleObj<UIModelMgr>.Inst.ClearPvpSelectModel();
                MonoSingleton<GamePlayState>.Instance().Enter3DLevel(false, "PvpLoadingForm");
            }


        }
    }
}
