/*
 * Lets the player pick heroes (tower cards) to send out as one troop: the left grid lists the
 * cards from CardPack, filtered by army race, and the right grid lists the ones picked so far.
 * Picking or dropping a card, from either grid or through AutoSelectTower, updates
 * _listSelectedTowers, the running load and soldier totals, and _selectTowerSpeeds, from which
 * RefreshMoveTime works out the march time. Callers set the mission with SetAtkInfo, and can set a
 * resource type and target amount with SelectTowerToGetRes or lower the hero cap. OnOpen reloads
 * the cap and clears the selection. The fight button passes the chosen tower ids, troop state and
 * march time to the stored callback, first asking the server about capacity when the troop is
 * gathering.
 */
using System; 
using System.Collections.Generic; 
using System.Linq;
using Assets.Scripts.Common;
using Assets.Scripts.GameSystem;
using LuaFramework;
using UnityEngine;

public class WarSelectTowerForm : Form
{
    /// <summary>
    /// Set in Awake and cleared in DoDestroy, so it is null while no form is alive.
    /// </summary>
    public static WarSelectTowerForm Instance { get; private set; }
    /// <summary>
    /// Cards shown in the left grid under the current race filter; RefreshTowers rebuilds it.
    /// </summary>
    private readonly List<UIItemData> _listAvailabletowers = new List<UIItemData>();
    /// <summary>
    /// Cards picked for the troop, in the order SortSelectedTowers gives them; this same list is
    /// the right grid's DataProvider.
    /// </summary>
    private readonly List<UIItemData> _listSelectedTowers = new List<UIItemData>();
    /// <summary>
    /// Every owned card wrapped with a selection flag, keyed by the card's ResID in InitAllTowers;
    /// other methods look entries up by GetTowerId, so for each card the two ids must match.
    /// </summary>
    private Dictionary<UInt32, TowerSelectData> _mAllTowers;
    /// <summary>
    /// Maps each selected tower id to its army's speed; the smallest value sets the march time.
    /// </summary>
    private Dictionary<uint,int> _selectTowerSpeeds = new Dictionary<uint, int>();
    /// <summary>
    /// Maximum number of heroes in one troop; OnOpen reloads it, and SetMaxSelectNum and the
    /// capacity checks can only lower it.
    /// </summary>
    private UInt16 _maxArmyTeamNum;
    /// <summary>
    /// Replaced by SetAtkInfo; RefreshMoveTime divides it by the slowest speed.
    /// </summary>
    private float _distance = 50; //点到点之间的距离
    /// <summary>
    /// Divisor used when turning an army's load into the displayed load; SelectTowerToGetRes sets
    /// it per resource type, and SetAtkInfo resets it to 1 for most troop states.
    /// </summary>
    private UInt32 _resouceScale = 1;

    private int TotalLoad
    {
        get { return _totalLoad; }
        // Every assignment also updates the load label, so the total and the label stay in step.
        set
        {
            _totalLoad = value; 
            lblLoad.text = _totalLoad.ToString();
        }
    }
    private int TotalArmyNum
    {
        get { return  _totalArmyNum; }
        // Every assignment also updates the soldier-count label.
        set
        {
            _totalArmyNum = value; 
            lblAllSoldiers.text = _totalArmyNum.ToString();

        }
    }
    private int _totalLoad;///< 总负重
    private int _totalArmyNum; ///<总兵力
    private string _targetPlayerName = "";

    /// <summary>
    /// Receives the selected tower ids, the troop state and _walkTime when the player confirms.
    /// </summary>
    private Action<List<uint>, PkgCS.TROOP_STATE, int> _callBack;

    private PkgCS.TROOP_STATE _mTroopState;///< 部队状态
    private UInt16 _troopPos;///< 部队位置
    private UInt16 _targetObjectId;///<对方ObjectId
    /// <summary>
    /// Last march time computed by RefreshMoveTime; 0 when nothing is selected or the slowest speed
    /// is 0.
    /// </summary>
    private Int32 _walkTime;

    #region frame

    private UISprite _btnHeroNum;///< 英雄数
    private UILabel _lblHeroNum;///< 英雄数
    private Transform _objTips;///< tips
    private UILabel _lblTips;///< tips说明
    private UISprite _sprTips;
    private UILabel _lblGoTime;///< 行军时间
    private UISprite _btnLoad;///< 负重
    private UILabel _lblLoad;///< 负重
    private UISprite _btnArmyCnt;///< 出兵数
    private UILabel _lblAllSoldiers;///< 出兵数
    private UIItemGrid _mGridDetail;///< 列表
    private Transform _ignore_RFMDetailSlot;///< slot
    private UIButton _btnFight;///< 出战
    private UILabel _lblBtn;///< 出战文字
    private UILabel _lblNoSelectInfo;///< 提示
    private UIItemGrid _mLeftGrid;///< 列表
    private Transform _slot_SltTwSlot;
    private UILabel _lblTowerCanSelect;///< 当前可以选择的英雄数
    private UIButton _btnClose;///< 关闭
    private UIButton _btnMaster;
    private UIButton _btnArcher;///< 弓箭手
    private UIButton _btnScout;///< 斥候
    private UIButton _btnWarrior;
    private UIButton _btnAll;///< 全部
    
    public UISprite btnHeroNum { get { return _btnHeroNum; } }
    public UILabel lblHeroNum { get { return _lblHeroNum; } }
    public Transform objTips { get { return _objTips; } }
    public UILabel lblTips { get { return _lblTips; } }
    public UISprite sprTips { get { return _sprTips; } }
    public UILabel lblGoTime { get { return _lblGoTime; } }
    public UISprite btnLoad { get { return _btnLoad; } }
    public UILabel lblLoad { get { return _lblLoad; } }
    public UISprite btnArmyCnt { get { return _btnArmyCnt; } }
    public UILabel lblAllSoldiers { get { return _lblAllSoldiers; } }
    public UIItemGrid mGridDetail { get { return _mGridDetail; } }
    public Transform ignore_RFMDetailSlot { get { return _ignore_RFMDetailSlot; } }
    public UIButton btnFight { get { return _btnFight; } }
    public UILabel lblBtn { get { return _lblBtn; } }
    public UILabel lblNoSelectInfo { get { return _lblNoSelectInfo; } }
    public UIItemGrid mLeftGrid { get { return _mLeftGrid; } }
    public Transform slot_SltTwSlot { get { return _slot_SltTwSlot; } }
    public UILabel lblTowerCanSelect { get { return _lblTowerCanSelect; } }
    public UIButton btnClose { get { return _btnClose; } }
    public UIButton btnMaster { get { return _btnMaster; } }
    public UIButton btnArcher { get { return _btnArcher; } }
    public UIButton btnScout { get { return _btnScout; } }
    public UIButton btnWarrior { get { return _btnWarrior; } }
    public UIButton btnAll { get { return _btnAll; } }
    /// <summary>
    /// Looks up each widget by its path under this form and hooks the click handlers. It must run
    /// before anything reads the private widget fields, which is why Awake calls it first.
    /// </summary>
    private void DoRegisterItem()
    {
        _btnHeroNum = Util.Get<UISprite>(gameObject, "out_btnHeroNum");
        UIEventListener.Get(_btnHeroNum.gameObject).onClick = btnHeroNumClick;
        
        _lblHeroNum = Util.Get<UILabel>(gameObject, "out_btnHeroNum/out_lblHeroNum");
        
        _objTips = Util.Get<Transform>(gameObject, "out_objTips");
        
        _lblTips = Util.Get<UILabel>(gameObject, "out_objTips/out_lblTips");
        
        _sprTips = Util.Get<UISprite>(gameObject, "out_objTips/out_sprTips");
        
        _lblGoTime = Util.Get<UILabel>(gameObject, "out_lblGoTime");
        
        _btnLoad = Util.Get<UISprite>(gameObject, "out_btnLoad");
        UIEventListener.Get(_btnLoad.gameObject).onClick = btnLoadClick;
        
        _lblLoad = Util.Get<UILabel>(gameObject, "out_btnLoad/out_lblLoad");
        
        _btnArmyCnt = Util.Get<UISprite>(gameObject, "out_btnArmyCnt");
        UIEventListener.Get(_btnArmyCnt.gameObject).onClick = btnArmyCntClick;
        
        _lblAllSoldiers = Util.Get<UILabel>(gameObject, "out_btnArmyCnt/out_lblAllSoldiers");
        
        _mGridDetail = Util.Get<UIItemGrid>(gameObject, "RightList/scrollView/out_mGridDetail");
        
        _ignore_RFMDetailSlot = Util.Get<Transform>(gameObject, "RightList/scrollView/out_mGridDetail/out_ignore_RFMDetailSlot");
        UIEventListener.Get(_ignore_RFMDetailSlot.gameObject).onClick = ignore_RFMDetailSlotClick;
        
        _btnFight = Util.Get<UIButton>(gameObject, "out_btnFight");
        UIEventListener.Get(_btnFight.gameObject).onClick = btnFightClick;
        
        _lblBtn = Util.Get<UILabel>(gameObject, "out_btnFight/out_lblBtn");
        
        _lblNoSelectInfo = Util.Get<UILabel>(gameObject, "out_lblNoSelectInfo");
        
        _mLeftGrid = Util.Get<UIItemGrid>(gameObject, "LeftList/scrollView/out_mLeftGrid");
        
        _slot_SltTwSlot = Util.Get<Transform>(gameObject, "LeftList/scrollView/out_mLeftGrid/out_slot_SltTwSlot");
        
        _lblTowerCanSelect = Util.Get<UILabel>(gameObject, "title/out_lblTowerCanSelect");
        
        _btnClose = Util.Get<UIButton>(gameObject, "out_btnClose");
        UIEventListener.Get(_btnClose.gameObject).onClick = btnCloseClick;
        
        _btnMaster = Util.Get<UIButton>(gameObject, "grid_Btn/out_btnMaster");
        UIEventListener.Get(_btnMaster.gameObject).onClick = btnMasterClick;
        
        _btnArcher = Util.Get<UIButton>(gameObject, "grid_Btn/out_btnArcher");
        UIEventListener.Get(_btnArcher.gameObject).onClick = btnArcherClick;
        
        _btnScout = Util.Get<UIButton>(gameObject, "grid_Btn/out_btnScout");
        UIEventListener.Get(_btnScout.gameObject).onClick = btnScoutClick;
        
        _btnWarrior = Util.Get<UIButton>(gameObject, "grid_Btn/out_btnWarrior");
        UIEventListener.Get(_btnWarrior.gameObject).onClick = btnWarriorClick;
        
        _btnAll = Util.Get<UIButton>(gameObject, "grid_Btn/out_btnAll");
        UIEventListener.Get(_btnAll.gameObject).onClick = btnAllClick;
    }

    #endregion
    void Awake()
    {
        // Widgets must be found before the grid templates and press handlers below can use them.
        DoRegisterItem();
       
        Instance = this;

        // Both grids clone their template slot for each item, so the template must carry the slot
        // behaviour before any DataProvider is assigned.
        mLeftGrid.m_template = slot_SltTwSlot.gameObject;

        if (mLeftGrid.m_template.GetComponent<SltTwSlot>() == null)
            mLeftGrid.m_template.AddComponent<SltTwSlot>();

        mGridDetail.m_template = ignore_RFMDetailSlot.gameObject;
        if (mGridDetail.m_template.GetComponent<RFMDetailSlot>() == null)
            mGridDetail.m_template.AddComponent<RFMDetailSlot>();

        // The right grid's handler is assigned with =, the left grid's with +=.
        mGridDetail._OnSelect = OnRightSlotSelect;


        // Press handlers get the pressed state, so a tip appears while a label is held and hides
        // on release; the click handlers wired to these same objects do nothing.
        UIEventListener.Get(btnLoad.gameObject).onPress = OnPressLoad;
        UIEventListener.Get(btnArmyCnt.gameObject).onPress = OnPressArmyCnt;
        UIEventListener.Get(btnHeroNum.gameObject).onPress = OnPressHeroCnt;
        objTips.gameObject.SetActive(false);

        mLeftGrid._OnSelect += OnTowerSelect;
    }

    public override void DoDestroy()
    {
        Instance = null;
        base.DoDestroy();
    }

    /// <summary>
    /// Shows the tip only while pressed; on release it hides the tip and skips the text update.
    /// </summary>
    private void OnPressLoad(GameObject btn, bool press)
    {
        objTips.gameObject.SetActive(press);
        if (!press)
            return;

        ShowTip("负重：表示当前部队能搬运多少资源",btn);
    }

    private void OnPressArmyCnt(GameObject btn, bool press)
    {
        objTips.gameObject.SetActive(press);
        if (!press)
            return;

        ShowTip("总兵力：表示当前部队出兵总数", btn);
    }

    private void OnPressHeroCnt(GameObject btn, bool press)
    {
        objTips.gameObject.SetActive(press);
        if (!press)
            return;

        ShowTip("英雄数：已选英雄数量/最大可选英雄数量", btn);
    }

    /// <summary>
    /// Moves the tip to the button's world position, then lifts it 50 local units and sizes the
    /// backing sprite to the localized text plus 30 units of padding.
    /// </summary>
    private void ShowTip(string msg,GameObject btn)
    {
        objTips.transform.position = btn.transform.position;
        objTips.transform.localPosition += new Vector3(0, 50, 0);
        lblTips.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(msg);
        sprTips.width = lblTips.width + 30;
    }


    /// <summary>
    /// Left-grid click: toggles the card unless the troop is already full. Clicking a card that is
    /// already selected is always allowed, so it can be deselected even when full.
    /// </summary>
    void OnTowerSelect(UIItemSlot slot)
    {
        var slt = slot as SltTwSlot;
        if (slt == null)
            return;

        // Example: cap 5 with 5 selected gives space 0, so a sixth card is refused.
        int space = _maxArmyTeamNum - _listSelectedTowers.Count;
        if (space <= 0 && slt.IsTowerSelect == false)
        {
            FloatingTipManager.Instance.PopMsgBox("不能再选更多的英雄", null);
            return;
        }

        slt.IsTowerSelect = !slt.IsTowerSelect;

        // The data overload reads the item data's IsSelect flag to decide between adding and
        // removing.
        OnTowerSelect(slt.GetItemData<TowerSelectData>());

        // With fewer than five selected, the right list's scroll view is moved back to a drag
        // amount of zero.
        if (_listSelectedTowers.Count < 5)
        {
            mGridDetail.transform.parent.GetComponent<UIScrollView>().SetDragAmount(0f,0f,false,true);
        }     
    }

    /// <summary>
    /// Right-grid click removes that card from the selection: it clears the data flag, clears the
    /// matching left slot's highlight, then reuses the data overload to drop it from the list and
    /// the totals.
    /// </summary>
    void OnRightSlotSelect(UIItemSlot slot)
    {
        var slt = slot as RFMDetailSlot;

        if (slt == null)
            return;

        TowerCard card = slt.GetItemData<TowerCard>();

        if (card == null)
            return;

        // The Dictionary indexer throws if the id is absent; the null check below only catches a
        // stored null entry.
        TowerSelectData mapTowerData = _mAllTowers[card.GetTowerId()];

        if (mapTowerData == null)
            return;

        // Must be cleared before calling the data overload, which removes the card only when
        // IsSelect is false.
        mapTowerData.IsSelect = false;

        // Only the first left slot holding the same tower id has its highlight cleared; the loop
        // stops there.
        var slots = _mLeftGrid.getComponentsInChildren();
        foreach (var s in slots)
        {
            TowerSelectData towerData = s.GetItemData<TowerSelectData>();

            if (towerData == null)
                continue;

            if (towerData.Towercard.GetTowerId() != card.GetTowerId())
                continue;


            SltTwSlot sltTower = s as SltTwSlot;
            if(sltTower == null)
                continue;
             
            sltTower.IsTowerSelect = false;
            break;
        }

        OnTowerSelect(mapTowerData);

        if (_listSelectedTowers.Count < 5)
        {
            mGridDetail.transform.parent.GetComponent<UIScrollView>().SetDragAmount(0f, 0f, false, true);
        } 
    }

    /// <summary>
    /// Applies one selection change: adds or removes the card, re-sorts and rebinds the right grid,
    /// refreshes the labels, and then, if the card has an army with a config, adjusts load,
    /// soldiers and speeds and recomputes the march time.
    /// </summary>
    void OnTowerSelect(TowerSelectData towerdata)
    {
        if (towerdata.IsSelect)
        {
            _listSelectedTowers.Add(towerdata.Towercard);
        }
        else
        {
            // Searches from the end and removes only the first entry with the same ResID, so one
            // deselect removes one card.
            for (int i = _listSelectedTowers.Count - 1; i >= 0; i--)
            {
                var card = _listSelectedTowers[i] as TowerCard;
                if (card == null)
                    continue;
                if (card.ResID == towerdata.Towercard.ResID)
                {
                    _listSelectedTowers.RemoveAt(i);
                    break;
                }
            }
        }

        SortSelectedTowers();

        mGridDetail.DataProvider = _listSelectedTowers;

        RefreshSelectUi();

        RefreshCntLabel();

        var armyId = towerdata.Towercard.GetArmyId();
        // A card with no army (id 0) or no upgrade config changes the list and the labels but not
        // the totals or speeds.
        if (armyId == 0)
            return;

        var armyLevel = towerdata.Towercard.GetArmyLevel();
        var config = ResDataSingleton<ArmyDataMgr>.Instance().GetArmyUpgradeConfigByIdANDLevel(armyId, armyLevel);
        if (config == null)
            return;
        var count = towerdata.Towercard.GetHaveArmyNum();

        // Load is the army's per-unit load times its unit count, divided by _resouceScale and
        // floored. Example: iLoad 10, 250 units, scale 3 gives 2500/3 = 833.33, floored to 833.
        var load=  Mathf.FloorToInt(config.iLoad*count*1f/_resouceScale);
         
        if (towerdata.IsSelect)
        {
            TotalLoad += load;
            TotalArmyNum += count;

            _selectTowerSpeeds[towerdata.Towercard.GetTowerId()] = config.iSpeed;
        }
        else
        {
            // The amount subtracted is computed again, so it equals the amount added earlier only
            // while the card's unit count, its config and _resouceScale stay the same.
            TotalLoad -= load;
            TotalArmyNum -= count;

            if(_selectTowerSpeeds.ContainsKey(towerdata.Towercard.GetTowerId()))
                _selectTowerSpeeds.Remove(towerdata.Towercard.GetTowerId());
        }
        RefreshMoveTime();
    }

    /// <summary>
    /// Orders the selected cards with ArmyDataMgr.CompareArmyHitOrder on army id and level; any
    /// entry that is not a TowerCard compares as equal.
    /// </summary>
    void SortSelectedTowers()
    {
        if (_listSelectedTowers == null || _listSelectedTowers.Count <= 0)
            return;

        _listSelectedTowers.Sort((UIItemData data1, UIItemData data2) =>
        {
            TowerCard tower1 = data1 as TowerCard;
            TowerCard tower2 = data2 as TowerCard;
            if (tower2 != null && tower1 != null)
            {
                return ResDataSingleton<ArmyDataMgr>.Instance().CompareArmyHitOrder(tower1.GetArmyId(), tower1.GetArmyLevel(), tower2.GetArmyId(), tower2.GetArmyLevel());
            }
            return 0;
        });
    }

    /// <summary>
    /// March time is the distance, halved for monster targets, divided by the slowest selected
    /// speed and rounded up. Example: distance 50, slowest speed 3 gives ceil(16.67) = 17; against
    /// a monster, ceil(8.33) = 9.
    /// </summary>
    void RefreshMoveTime()
    {
        _walkTime = 0;
        if (_selectTowerSpeeds.Keys.Count <= 0)
        {
            lblGoTime.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("行军时间:00:00:00");
            return;
        }

        // The extra Int32.MaxValue keeps Min from throwing on an empty sequence and never wins
        // against a real speed.
        var speed = Enumerable.Concat(_selectTowerSpeeds.Values, new[] {Int32.MaxValue}).Min();
        // A zero speed would make the division meaningless, so the label shows zero time and
        // _walkTime stays 0.
        if (speed == 0)
        {
            lblGoTime.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("行军时间:00:00:00");
            return;
        }
        _walkTime = Mathf.CeilToInt(_distance * (_mTroopState == PkgCS.TROOP_STATE.TROOP_STATE_MONSTER ? 0.5f : 1.0f) / (speed));
        lblGoTime.text = string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("行军时间:{0}"), Util.GetTime(_walkTime));
    }

    void RefreshSelectUi()
    {
        // Shows the "nothing selected" hint whenever the right grid has no items.
        lblNoSelectInfo.gameObject.SetActive(mGridDetail.DataProvider == null || mGridDetail.DataProvider.Count == 0);
    }

    protected override void OnOpen()
    {
        base.OnOpen();

        // The cap is reloaded on every open, so a lower limit set before OnOpen runs is
        // overwritten here.
        _maxArmyTeamNum = SingleObj<ClinicMgr>.Inst.GetArmyTeamHeroNum();
        SingleObj<ClinicMgr>.Inst.GetCureList();

        //治愈信息
        //外形信息
        MonoSingleton<WearFixData>.Instance().Refresh();

        ResetSelectTower();
        MonoSingleton<LuaManager>.Instance().TriggerTutorial((byte)eTaskTrigger.SelHero, (uint)eTaskId.GuideFight, 0);

    }

    /// <summary>
    /// Clears all selection state and rebuilds the card data, showing every race in the left grid.
    /// The cap is left as it is, so a limit lowered by a capacity check still applies after this
    /// reset.
    /// </summary>
    public void ResetSelectTower()
    {
        _listSelectedTowers.Clear();
        _selectTowerSpeeds.Clear();
        InitAllTowers();
        // Turns the All toggle on so the filter buttons match the unfiltered list loaded next.
        btnAll.gameObject.GetComponent<UIToggle>().value = true;
        RefreshTowers(PkgCS.ARMY_RACE_TYPE.ARMY_RACE_TYPE_INVALID);
        SortSelectedTowers();
        mGridDetail.DataProvider = _listSelectedTowers;
        RefreshSelectUi();
        RefreshCntLabel();

        // Totals are zeroed after the lists are cleared, which keeps them consistent with an empty
        // selection.
        TotalLoad = 0;
        TotalArmyNum = 0;

        RefreshMoveTime();
    }

    /// <summary>
    /// Stores the mission for this troop. For help, gather, combat and monster states it also
    /// resets the load icon and sets _resouceScale to 1, so calling it after SelectTowerToGetRes
    /// discards that method's resource scale.
    /// </summary>
    public void SetAtkInfo(float distance, Action<List<uint>, PkgCS.TROOP_STATE, int> callBack, PkgCS.TROOP_STATE state, UInt16 objectId, UInt16 troopPos = 0)
    {
        _mTroopState = state;
        _callBack = callBack;
        _distance = distance;
        _targetObjectId = objectId;
        _troopPos = troopPos;


        switch (_mTroopState)
        {
            case PkgCS.TROOP_STATE.TROOP_STATE_HELP:
                btnLoad.spriteName = "interface_564";
                _resouceScale = 1;
                lblBtn.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("援助");
                break;
            case PkgCS.TROOP_STATE.TROOP_STATE_GATHER:
            case PkgCS.TROOP_STATE.TROOP_STATE_COMBAT:
            case PkgCS.TROOP_STATE.TROOP_STATE_MONSTER:
                btnLoad.spriteName = "interface_564";
                _resouceScale = 1;
                lblBtn.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("出战");
                break;
            default:
                lblBtn.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("出战");
                break;
        }
    }

    /// <summary>
    /// 选择英雄以获得指定数量的资源
    /// </summary>
    /// <param name="totalNum"></param>
    /// <param name="itemType"></param>
    public void SelectTowerToGetRes(UInt32 totalNum = 0, PkgCS.ITEM_TYPE itemType = PkgCS.ITEM_TYPE.ITEM_TYPE_NONE)
    {
        // The scale comes from CityMgr for the given item type and divides every load computed
        // afterwards.
        _resouceScale = SingleObj<CityMgr>.Inst.GetOreLoadScale(itemType);

        switch (itemType)
        {
            case PkgCS.ITEM_TYPE.ITEM_TYPE_IRON:
                btnLoad.spriteName = "interface_299";
                break;
            case PkgCS.ITEM_TYPE.ITEM_TYPE_CRYSTAL:
                btnLoad.spriteName = "interface_301";
                break;
            case PkgCS.ITEM_TYPE.ITEM_TYPE_WOOD:
                btnLoad.spriteName = "interface_302";
                break;
            case PkgCS.ITEM_TYPE.ITEM_TYPE_GRAIN:
                btnLoad.spriteName = "interface_560";
                break;
            default:
                btnLoad.spriteName = "interface_564";
                break;
        }

        // A target of 0 only sets the icon and scale, with no automatic picking.
        if (totalNum != 0)
            AutoSelectTower(totalNum);
    }

    /// <summary>
    /// Greedy pick: keeps cards in the normal state with soldiers and an army, sorts them by load
    /// from largest to smallest, and takes cards until the cap is reached or the summed load passes
    /// the target. Example: target 1000, loads 800, 500, 300 and cap 5: 800 does not pass 1000,
    /// 800+500 = 1300 does, so two cards are taken.
    /// </summary>
    private void AutoSelectTower(UInt32 targetNum)
    {
        var armyList = new List<TowerSelectData>();

        foreach (var data in _mAllTowers.Values)
        {
            if (data.Towercard.GetTowerState() != TowerState.ENOMAL)
                continue;

            if (data.Towercard.GetHaveArmyNum() <= 0)
                continue;

            var armyId = data.Towercard.GetArmyId();
            if (armyId == 0)
                continue;

            armyList.Add(data);
        }

        // With no eligible card the current selection is left untouched.
        if (armyList.Count == 0)
            return;

        armyList.Sort((m1, m2) =>
        {
            var load1 = GetLoadNum(m1);
            var load2 = GetLoadNum(m2);
            // Subtracting load1 from load2 sorts from largest to smallest load.
            return load2 - load1;
        });

        var selTower = new List<uint>();

        var count = 0;
        var totalLoad = 0;
        foreach (var data in armyList)
        {
            var load = GetLoadNum(data);
            totalLoad += load;

            selTower.Add(data.Towercard.GetTowerId());
            count++;

            // Both checks run after the card is added, so at least one card is taken whenever the
            // list is not empty.
            if (count >= _maxArmyTeamNum)
            {
                break;
            }

            // The comparison is strict, so a total exactly equal to the target keeps adding cards.
            if (totalLoad > targetNum)
            {
                break;
            }
        }

        _listSelectedTowers.Clear();
        // The summed load is assigned directly rather than adding up per-card changes.
        TotalLoad = totalLoad;
        _selectTowerSpeeds.Clear();


        foreach (var id in selTower)
        {
            _mAllTowers[id].IsSelect = true;
            _listSelectedTowers.Add(_mAllTowers[id].Towercard);

            var armyLevel = _mAllTowers[id].Towercard.GetArmyLevel();
            var config = ResDataSingleton<ArmyDataMgr>.Instance().GetArmyUpgradeConfigByIdANDLevel(_mAllTowers[id].Towercard.GetArmyId(), armyLevel);
            if (config != null)
            {
                // Soldiers and speed are recorded only for cards whose army config is found; cards
                // without one still join the list.
                TotalArmyNum += _mAllTowers[id].Towercard.GetHaveArmyNum();
                _selectTowerSpeeds[_mAllTowers[id].Towercard.GetTowerId()] = config.iSpeed;
            }
        }

        // Shows all races so every auto-selected card can be seen, then rebuilds the right grid
        // and labels as a manual change would.
        btnAll.GetComponent<UIToggle>().value = true;
        RefreshTowers(PkgCS.ARMY_RACE_TYPE.ARMY_RACE_TYPE_INVALID);
        SortSelectedTowers();
        mGridDetail.DataProvider = _listSelectedTowers;
        RefreshSelectUi();
        RefreshCntLabel();
        RefreshMoveTime();
    }

    /// <summary>
    /// Same load formula as the data overload of OnTowerSelect, returning 0 when the army config is
    /// missing.
    /// </summary>
    private int GetLoadNum(TowerSelectData data)
    {
        var armyLevel = data.Towercard.GetArmyLevel();
        var config = ResDataSingleton<ArmyDataMgr>.Instance().GetArmyUpgradeConfigByIdANDLevel(data.Towercard.GetArmyId(), armyLevel);
        if (config == null)
            return 0;
        var count = data.Towercard.GetHaveArmyNum();

        var load = Mathf.FloorToInt(config.iLoad * count * 1f / _resouceScale);

        return load;
    }

    void RefreshCntLabel()
    {
        // Remaining slots shown to the player; the help state adds the target player's name from
        // SetReinforcementInfo.
        int space = _maxArmyTeamNum - _listSelectedTowers.Count;
        switch (_mTroopState)
        {
            case PkgCS.TROOP_STATE.TROOP_STATE_HELP:
                lblTowerCanSelect.text = string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[b]你还能选择 [00ff00]{0}[-] 名英雄援助“{1}”"), space, _targetPlayerName);
                break;
            default:
                lblTowerCanSelect.text = string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[b]你还能选择 [00ff00]{0}[-] 名英雄出战"), space);
                break;
        }

        lblHeroNum.text = _listSelectedTowers.Count + "/" + _maxArmyTeamNum;
    }

    /// <summary>
    /// 援助的时候使用
    /// </summary>
    /// <param name="maxNum"></param>
    /// <param name="playerName"></param>
    public void SetReinforcementInfo(UInt16 maxNum, string playerName)
    {
       _targetPlayerName = playerName;
       SetMaxSelectNum(maxNum);
    }

    /// <summary>
    /// Can only lower the cap, never raise it; OnOpen reloads the full cap.
    /// </summary>
    public void SetMaxSelectNum(UInt16 maxNum)
    {
        if (maxNum < _maxArmyTeamNum)
        {
            _maxArmyTeamNum = maxNum;
        }
        RefreshCntLabel();
    }

    /// <summary>
    /// Builds a fresh TowerSelectData, unselected, for each owned card after FsmConstFunc.SortCard
    /// orders them; Dictionary.Add throws if two cards share a ResID.
    /// </summary>
    void InitAllTowers()
    {
        _mAllTowers = new Dictionary<uint, TowerSelectData>();
        List<CardBase> list = CardPack.GetAllOwnedCards();
        Assets.Scripts.Scripts3D.Core.FSM.FsmConstFunc.SortCard(list);  
        foreach (var card in list)
        {
            var tower = new TowerSelectData
            {
                Towercard = card as TowerCard,
                IsSelect = false
            };
            _mAllTowers.Add(card.ResID, tower);
        }
    }

    /// <summary>
    /// The invalid race type means no filter. Sort order: tower state value ascending, then troop
    /// id ascending, and within the same troop id the card with more soldiers first.
    /// </summary>
    void RefreshTowers(PkgCS.ARMY_RACE_TYPE cType)
    {
        _listAvailabletowers.Clear();

        foreach (var tower in _mAllTowers.Values)
        {
            if (cType == PkgCS.ARMY_RACE_TYPE.ARMY_RACE_TYPE_INVALID)
                _listAvailabletowers.Add(tower);
            else if (tower.Towercard.GetArmyRaceType() == cType)
                _listAvailabletowers.Add(tower);
        }

        _listAvailabletowers.Sort((m1, m2) =>
        {
            TowerSelectData td1 = m1 as TowerSelectData;
            TowerSelectData td2 = m2 as TowerSelectData;
            if (td1 != null && td2 != null)
            {
                if (td1.Towercard.GetTowerState() != td2.Towercard.GetTowerState())
                    return (int)td1.Towercard.GetTowerState() - (int)td2.Towercard.GetTowerState();
                if (td1.Towercard.TroopsId == td2.Towercard.TroopsId)
                    return td2.Towercard.GetHaveArmyNum() - td1.Towercard.GetHaveArmyNum();
                return ((int)td1.Towercard.TroopsId - (int)td2.Towercard.TroopsId);

            }
            return 0;
        });

        // Assigning the DataProvider redraws the left grid; selection flags live on the
        // TowerSelectData objects, so filtering keeps them.
        _mLeftGrid.DataProvider = _listAvailabletowers;
    }

    void SelectOverCallback()
    {
        if (_callBack != null)
        {
            // Ids follow the sorted order of the selected list; entries that are not TowerCard are
            // skipped.
            var list = _listSelectedTowers.OfType<TowerCard>().Select(card => card.GetTowerId()).ToList();
            _callBack(list, _mTroopState,_walkTime);
        }
    }

    /// <summary>
    /// Checks an embassy capacity reply for help troops: zero total means there is no embassy, a
    /// full embassy closes the form with a failure box, and too many heroes lowers the cap to the
    /// free slots and clears the selection. Only a fitting selection fires the callback and closes
    /// the form.
    /// </summary>
    void CityContainHeroResponse(byte totalNum, byte currentNum)
    {
        if (totalNum == 0)
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("该玩家未修建大使馆，无法派出援军"),null);
            return;
        }

        if (currentNum >= totalNum)
        {
            MonoSingleton<FormManager>.Instance().PopForm();
            MessageBoxManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("援助失败"), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("该玩家援助部队容量已满，暂时无法派遣援助部队"), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), null, true);

            return;
        }

        if (_listSelectedTowers.Count > totalNum - currentNum)
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("选择的英雄超出对方大使馆容纳量，请重新选择"), null);
            _maxArmyTeamNum = (ushort)(totalNum - currentNum);
            ResetSelectTower();
            return;
        }

        SelectOverCallback();
        MonoSingleton<FormManager>.Instance().PopForm();
    }

    /// <summary>
    /// Asks the server how many heroes and players the gather target can still hold, and confirms
    /// only if the selection fits. The form stays open until the reply arrives, and failed or
    /// non-zero results close nothing.
    /// </summary>
    void CheckGatherTeamContainer()
    {
        var req = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_GET_GATHER_HELP_CNT_REQ);
        req.stBody.stGetGatherHelpCntReq.wObjectUID = _targetObjectId;
        req.stBody.stGetGatherHelpCntReq.bTroopPos =(byte)(_troopPos);
        MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref req, delegate(CSMsgResult result, PkgCS.CSPKG rsMsg)
        {
            if (result != CSMsgResult.Success || rsMsg == null)
                return;

            var res = rsMsg.stBody.stGetGatherHelpCntRes;
            if (res.chResult != 0)
                return;

            if (res.bTotalContainHeroNum == 0)
            {
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("该玩家未修建战争大厅，无法集结"), null);
                return;
            }

            // Either the hero slots or the player slots being full blocks joining.
            if (res.bCurrentContainHeroNum >= res.bTotalContainHeroNum || res.bCurrentContainPlayerNum >= res.bTotalContainPlayerNum)
            {
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("该玩家集结部队容量已满，暂时无法派遣集结部队"), null);
                return;
            }

            if (_listSelectedTowers.Count > res.bTotalContainHeroNum - res.bCurrentContainHeroNum)
            {
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("选择的英雄超出对方容纳量，请重新选择"), null);
                // Example: total 10 with 7 used leaves 3, so a selection of 4 is cleared and the
                // cap becomes 3.
                _maxArmyTeamNum = (ushort)(res.bTotalContainHeroNum - res.bCurrentContainHeroNum);
                ResetSelectTower();
                return;
            }

            SelectOverCallback();
            MonoSingleton<FormManager>.Instance().PopForm();            
        });
    }

    void btnFightClick(GameObject button)
    {
        // Tutorial is ended before validating, so even a refused click ends it.
        MonoSingleton<LuaManager>.Instance().EndTutorial();
        if (_listSelectedTowers.Count <= 0)
        {
            FloatingTipManager.Instance.PopMsgBox("请至少选择一名英雄出战", null);
        }
        else
        {
            switch (_mTroopState)
            {
                // Gather returns early because confirming and closing happen inside the server
                // reply.
                case PkgCS.TROOP_STATE.TROOP_STATE_GATHER:
                    CheckGatherTeamContainer();
                    return;
            }
            // The callback runs before PopForm, while the selection lists still hold the chosen
            // cards.
            SelectOverCallback();
            MonoSingleton<LuaManager>.Instance().EndTutorial();
            MonoSingleton<FormManager>.Instance().PopForm();
            MonoSingleton<LuaManager>.Instance().TriggerTutorial((byte)eTaskTrigger.OpenArmyMap,  (uint)eTaskId.GuideFight, 0);
        }
        
    }
    void btnCloseClick(GameObject button)
    {
        MonoSingleton<FormManager>.Instance().PopForm();
    }
    void btnAllClick(GameObject button)
    {
        RefreshTowers(PkgCS.ARMY_RACE_TYPE.ARMY_RACE_TYPE_INVALID);
    }
    void btnLoadClick(GameObject button) { }
    void btnArmyCntClick(GameObject button) { }
    void btnHeroNumClick(GameObject button) { }
    void ignore_RFMDetailSlotClick(GameObject button) { }
    /// <summary>
    /// Each race button only refilters the left grid; the selection and totals are unchanged.
    /// </summary>
    void btnMasterClick(GameObject button)
    {
        RefreshTowers(PkgCS.ARMY_RACE_TYPE.ARMY_RACE_TYPE_MASTER);
    }
    void btnArcherClick(GameObject button)
    {
        RefreshTowers(PkgCS.ARMY_RACE_TYPE.ARMY_RACE_TYPE_ARCHER);
    }
    void btnScoutClick(GameObject button)
    {
        RefreshTowers(PkgCS.ARMY_RACE_TYPE.ARMY_RACE_TYPE_SCOUT);
    }
    void btnWarriorClick(GameObject button)
    {
        RefreshTowers(PkgCS.ARMY_RACE_TYPE.ARMY_RACE_TYPE_WARRIOR);
    }
}
