/*
 * Fight-detail window for a battle against monsters. Attackers are shown as players in
 * SlgFightSlot rows and defenders as monsters in SlgMonsterFightSlot rows, each table with its own
 * template. SetInfo builds the attacker list with GeneralMyListData and the defender list with
 * GeneralMonsterListData. In both FIGHT_DETAIL blocks the participants come first, and troops are
 * then attached to them by bNameIdx. A static Instance is set in Awake and cleared in DoDestroy.
 */
using System.Collections.Generic;
using GameRes;
using UnityEngine;

public class SLGFightWithMonsterDetailForm : Form
{
    #region Fields

    private static SLGFightWithMonsterDetailForm s_instance;

    /// <summary>
    /// Reused lists bound to tbAtk and tbDef; each SetInfo clears and refills them.
    /// </summary>
    private readonly List<UIItemData> _atkItemList = new List<UIItemData>();
    private readonly List<UIItemData> _defItemList = new List<UIItemData>();
    private UITable _tbAll;
    private UILabel _lblNoDef;
    private UIItemTable _tbDef;
    private Transform _slot_SlgMonsterFightSlot;
    private UIItemTable _tbAtk;
    private Transform _slot_SlgFightSlot;
    private UIButton _btnClose;

    #endregion

    #region Properties

    public UITable tbAll
    {
        get { return _tbAll; }
    }

    public UILabel lblNoDef
    {
        get { return _lblNoDef; }
    }

    public UIItemTable tbDef
    {
        get { return _tbDef; }
    }

    public Transform slot_SlgMonsterFightSlot
    {
        get { return _slot_SlgMonsterFightSlot; }
    }

    public UIItemTable tbAtk
    {
        get { return _tbAtk; }
    }

    public Transform slot_SlgFightSlot
    {
        get { return _slot_SlgFightSlot; }
    }

    public UIButton btnClose
    {
        get { return _btnClose; }
    }

    #endregion

    #region Methods

    void DoRegisterItem()
    {
        _tbAll = Util.Get<UITable>(gameObject, "Center/list/scr/out_tbAll");
        _lblNoDef = Util.Get<UILabel>(gameObject, "Center/list/scr/out_tbAll/out_lblNoDef");
        _tbDef = Util.Get<UIItemTable>(gameObject, "Center/list/scr/out_tbAll/out_tbDef");
        _slot_SlgMonsterFightSlot = Util.Get<Transform>(gameObject, "Center/list/scr/out_tbAll/out_tbDef/out_slot_SlgMonsterFightSlot");
        _tbAtk = Util.Get<UIItemTable>(gameObject, "Center/list/scr/out_tbAll/out_tbAtk");
        _slot_SlgFightSlot = Util.Get<Transform>(gameObject, "Center/list/scr/out_tbAll/out_tbAtk/out_slot_SlgFightSlot");
        _btnClose = Util.Get<UIButton>(gameObject, "Center/out_btnClose");
        UIEventListener.Get(_btnClose.gameObject).onClick = btnCloseClick;
    }

    public static SLGFightWithMonsterDetailForm Instance
    {
        get { return s_instance; }
        private set { s_instance = value; }
    }

    void Awake()
    {
        DoRegisterItem();
        Instance = this;
        // Each template gets its slot component before its table receives data, so every cloned
        // row carries it.
        Util.Add<SlgFightSlot>(slot_SlgFightSlot);
        tbAtk.m_template = slot_SlgFightSlot.gameObject;

        Util.Add<SlgMonsterFightSlot>(slot_SlgMonsterFightSlot);
        tbDef.m_template = slot_SlgMonsterFightSlot.gameObject;
    }

    public override void DoDestroy()
    {
        Instance = null;
        base.DoDestroy();
    }

    public void SetInfo(PkgCS.CSMailFightDetailRes res)
    {
        GeneralMyListData(_atkItemList, res.stAttDetail);
        GeneralMonsterListData(_defItemList, res.stDefDetail);

        tbAtk.DataProvider = _atkItemList;
        tbDef.DataProvider = _defItemList;
        lblNoDef.gameObject.SetActive(_defItemList.Count == 0);
        
        // The outer table is repositioned so the two sub-tables and the empty-defender label stack
        // correctly after refilling.
        tbAll.repositionNow = true;
    }
    void GeneralMyListData(List<UIItemData> list, PkgCS.FIGHT_DETAIL details)
    {
        list.Clear();
        // Entries are created in message order so that bNameIdx can index list directly.
        for (int i = 0; i < details.bNameCnt; i++)
        {
            var fightNameItem = details.astNameInfo[i];
            SlgPlayerFightInfo fightInfo = new SlgPlayerFightInfo()
            {
                Level = fightNameItem.bLevel,
                GangShortName = StringUtility.UTF8BytesToString(fightNameItem.szGangName),
                Name = StringUtility.UTF8BytesToString(fightNameItem.szName),
                ArmyAmount = 0,
                ArmyLoss = 0,
                EquipGoneCnt = 0,
                EquipInjureCnt = 0,
                TowerDetails = new List<SlgTowerFightInfo>(),
            };
            list.Add(fightInfo);
        }
        for (int i = 0; i < details.bTroopsCnt; i++)
        {
            var troopInfo = details.astTroopsInfo[i];
            // Troops with hero id 0 or an owner index beyond the list are skipped.
            if (troopInfo.wHeroId == 0)
            {
                continue;
            }
            if (list.Count <= troopInfo.bNameIdx)
            {
                continue;
            }

            SlgPlayerFightInfo fightInfo = list[troopInfo.bNameIdx] as SlgPlayerFightInfo;
            if (fightInfo == null)
            {
                continue;

            }

            SlgTowerFightInfo towerInfo = new SlgTowerFightInfo();

            var cardData = CardCreator.BuildCardData(1, troopInfo.wHeroId, troopInfo.bHeroLv,
                troopInfo.bHeroStars, troopInfo.bHeroQuality);
            // The troop is added even when the created card is not a TowerCard, so Card can be
            // null in a row; the tower list keeps message order.
            towerInfo.Card = CardCreator.CreateCard(cardData) as TowerCard;
            towerInfo.ArmyLevel = troopInfo.bSoldierLv;
            towerInfo.ArmyAmount = troopInfo.wArmyAmount;
            towerInfo.ArmyLoss = troopInfo.wArmyDead;
            towerInfo.KillArmyNum = troopInfo.wArmyKill;
            towerInfo.EquipInjureCnt = troopInfo.bEquipBreak;
            towerInfo.EquipGoneCnt = troopInfo.bEquipLoss;

            // Totals are sums over accepted troops, equipment included; troops with bEquipBreak 1
            // and 2 give EquipInjureCnt 3.
            fightInfo.ArmyAmount += towerInfo.ArmyAmount;
            fightInfo.ArmyLoss += towerInfo.ArmyLoss;
            fightInfo.EquipGoneCnt += towerInfo.EquipGoneCnt;
            fightInfo.EquipInjureCnt += towerInfo.EquipInjureCnt;

            fightInfo.TowerDetails.Add(towerInfo);
        }
    }

    void GeneralMonsterListData(List<UIItemData> list, PkgCS.FIGHT_DETAIL details)
    {
        list.Clear();
        for (int i = 0; i < details.bNameCnt; i++)
        {
            var fightNameItem = details.astNameInfo[i];
            // Every monster entry gets the same MonsterId, the block's wMonCfgId, plus its own
            // level and name; monsters carry no gang name.
            SlgMonsterFightInfo fightInfo = new SlgMonsterFightInfo()
            {
                MonsterId = details.wMonCfgId,
                Level = fightNameItem.bLevel,
                Name = StringUtility.UTF8BytesToString(fightNameItem.szName),
                ArmyAmount = 0,
                ArmyLoss = 0,
                TowerDetails = new List<SlgMonsterTowerInfo>(),
            };
            list.Add(fightInfo);
        }
        for (int i = 0; i < details.bTroopsCnt; i++)
        {
            var troopInfo = details.astTroopsInfo[i];

            // Monster troops are not filtered by hero id; only an owner index beyond the list or a
            // non-monster entry skips them.
            if (list.Count <= troopInfo.bNameIdx)
            {
                continue;
            }

            SlgMonsterFightInfo fightInfo = list[troopInfo.bNameIdx] as SlgMonsterFightInfo;
            if (fightInfo == null)
            {
                continue;
            }

            SlgMonsterTowerInfo towerInfo = new SlgMonsterTowerInfo();
            // Each troop row gets the monster config for the block's wMonCfgId, so all rows of one
            // response hold the same lookup result.
            towerInfo.MonsterConfig = ResDataSingleton<GangDataManager>.Instance().GetSlgMonsterConfigById(details.wMonCfgId);
            towerInfo.ArmyLevel = troopInfo.bSoldierLv;
            towerInfo.ArmyAmount = troopInfo.wArmyAmount;
            towerInfo.ArmyLoss = troopInfo.wArmyDead;
            towerInfo.KillArmyNum = troopInfo.wArmyKill;

            // Monster totals cover army size and losses only; kills stay per troop in KillArmyNum.
            fightInfo.ArmyAmount += towerInfo.ArmyAmount;
            fightInfo.ArmyLoss += towerInfo.ArmyLoss;

            fightInfo.TowerDetails.Add(towerInfo);
        }
    }

    void btnCloseClick(GameObject button)
    {
        // Pops this form off the form manager's stack, with no sound.
        FormManager.Instance().PopForm();
    }

    #endregion
}
