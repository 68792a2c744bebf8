/*
 * Builds the fight-detail window from a mail fight-detail response. SetInfo turns the attacker and
 * defender FIGHT_DETAIL blocks into lists of SlgPlayerFightInfo and hands them to two item tables
 * that share one slot template. Each list is built in three passes: first one entry per named
 * participant, then each troop is attached to its participant by index and added to that
 * participant's totals, then each participant's towers are sorted by army hit order. A static
 * Instance points at the live form from Awake until DoDestroy.
 */
using System.Collections.Generic;
using GameRes;
using UnityEngine;

public class SLGFightDetailForm : Form
{
    #region Fields

    private static SLGFightDetailForm s_instance;

    /// <summary>
    /// Reused backing lists for the two tables; GeneralListData clears them on every SetInfo.
    /// </summary>
    private readonly List<UIItemData> _atkItemList = new List<UIItemData>();
    private readonly List<UIItemData> _defItemList = new List<UIItemData>();
    private UITable _tbAll;
    private UILabel _lblNoDef;
    private UIItemTable _tbDef;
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
        _tbAtk = Util.Get<UIItemTable>(gameObject, "Center/list/scr/out_tbAll/out_tbAtk");
        _slot_SlgFightSlot = Util.Get<Transform>(gameObject, "Center/list/scr/out_tbAll/out_tbAtk/out_slot_SlgFightSlot");
        _btnClose = Util.Get<UIButton>(gameObject, "Center/out_btnClose");
        UIEventListener.Get(_btnClose.gameObject).onClick = btnCloseClick;
    }

    public static SLGFightDetailForm Instance
    {
        get { return s_instance; }
        private set { s_instance = value; }
    }

    void Awake()
    {
        DoRegisterItem();
        Instance = this;
        SlgFightSlot slotScript = Util.Add<SlgFightSlot>(slot_SlgFightSlot);
        // Both tables clone the same slot object, which gets its SlgFightSlot component here
        // before either table builds rows.
        tbAtk.m_template = slot_SlgFightSlot.gameObject;
        tbDef.m_template = slot_SlgFightSlot.gameObject;
    }

    public override void DoDestroy()
    {
        Instance = null;
        base.DoDestroy();
    }

    public void SetInfo(PkgCS.CSMailFightDetailRes res)
    {
        GeneralListData(_atkItemList, res.stAttDetail);
        GeneralListData(_defItemList, res.stDefDetail);

        tbAtk.DataProvider = _atkItemList;
        tbDef.DataProvider = _defItemList;
        lblNoDef.gameObject.SetActive(_defItemList.Count == 0);
        
        // Repositioning the outer table lays out both sub-tables and the no-defender label again
        // after their sizes change.
        tbAll.repositionNow = true;
    }

    void GeneralListData(List<UIItemData> list,PkgCS.FIGHT_DETAIL details)
    {
        list.Clear();
        // Participants are added in message order, so a troop's bNameIdx is the position of its
        // owner in list.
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
            // A troop is skipped, adding nothing to any total, if its hero id is 0, its owner
            // index is past the list, or its card is not a TowerCard.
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
            var cardData = CardCreator.BuildCardData(1, troopInfo.wHeroId, troopInfo.bHeroLv, troopInfo.bHeroStars, troopInfo.bHeroQuality);
            towerInfo.Card = CardCreator.CreateCard(cardData) as TowerCard;

            if (towerInfo.Card == null)
            {
                continue;
            }

            towerInfo.ArmyLevel = troopInfo.bSoldierLv;
            towerInfo.ArmyAmount = troopInfo.wArmyAmount;
            towerInfo.ArmyLoss = troopInfo.wArmyDead;
            towerInfo.KillArmyNum = troopInfo.wArmyKill;
            towerInfo.EquipInjureCnt = troopInfo.bEquipBreak;
            towerInfo.EquipGoneCnt = troopInfo.bEquipLoss;

            // Owner totals are sums over accepted troops; troops of 100 and 50 soldiers under one
            // owner give ArmyAmount 150.
            fightInfo.ArmyAmount += towerInfo.ArmyAmount;
            fightInfo.ArmyLoss += towerInfo.ArmyLoss;
            fightInfo.EquipGoneCnt += towerInfo.EquipGoneCnt;
            fightInfo.EquipInjureCnt += towerInfo.EquipInjureCnt;

            fightInfo.TowerDetails.Add(towerInfo);
        }

        foreach (var item in list)
        {
            var fightInfo = item as SlgPlayerFightInfo;
            if (fightInfo == null)
            {
                continue;
            }

            // Towers are ordered by ArmyDataMgr.CompareArmyHitOrder on army id and level; a pair
            // with a null entry or null card compares as equal.
            fightInfo.TowerDetails.Sort((data1, data2) =>
            {
                if (data1 != null && data2 != null && data1.Card != null && data2.Card != null)
                {
                    return ResDataSingleton<ArmyDataMgr>.Instance().CompareArmyHitOrder(data1.Card.GetArmyId(), data1.ArmyLevel, data2.Card.GetArmyId(), data2.ArmyLevel);
                }
                return 0;
            });
        }
    }

    void btnCloseClick(GameObject button)
    {
        SoundManager.Instance().PlayAudioEffect("common_back");

        // Plays the back sound, then pops this form off the form manager's stack.
        FormManager.Instance().PopForm();
    }

    #endregion
}
