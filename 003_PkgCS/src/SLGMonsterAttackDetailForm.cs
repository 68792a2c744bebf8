/*
 * Builds and shows the two sides of a fight detail reply, with one table for entries from
 * stDefDetail and one for entries from stAttDetail. Awake binds the widgets and turns one child of
 * each inner table into its row template. SetInfo then rebuilds the two reused lists through
 * GeneralMyListData and GeneralMonsterListData and hands them to the tables. It also shows the
 * empty-side label when the first list has no rows and asks the outer table to lay out again.
 * Instance points at the live form from Awake until DoDestroy clears it, and the close button pops
 * the form off the form manager.
 */
using System.Collections.Generic;
using Assets.Scripts.Common;
using Assets.Scripts.GameSystem;
using PkgCS;
using UnityEngine;

public class SLGMonsterAttackDetailForm : Form
{
    public UITable tbAll
    {
        get
        {
            return this._tbAll;
        }
    }

    public UILabel lblNoDef
    {
        get
        {
            return this._lblNoDef;
        }
    }

    public UIItemTable tbDef
    {
        get
        {
            return this._tbDef;
        }
    }

    public Transform slot_SlgFightSlot
    {
        get
        {
            return this._slot_SlgFightSlot;
        }
    }

    public UIItemTable tbAtk
    {
        get
        {
            return this._tbAtk;
        }
    }

    public Transform slot_DarkKnightMonsterFightSlot
    {
        get
        {
            return this._slot_DarkKnightMonsterFightSlot;
        }
    }

    public UIButton btnClose
    {
        get
        {
            return this._btnClose;
        }
    }

    /// <summary>
    /// Paths are relative to the form root, and both item tables and lblNoDef sit inside out_tbAll,
    /// so one reposition of the outer table places all three. The close handler is bound here, so
    /// it is only active after Awake.
    /// </summary>
    private void DoRegisterItem()
    {
        this._tbAll = Util.Get<UITable>(base.gameObject, "Center/list/scr/out_tbAll");
        this._lblNoDef = Util.Get<UILabel>(base.gameObject, "Center/list/scr/out_tbAll/out_lblNoDef");
        this._tbDef = Util.Get<UIItemTable>(base.gameObject, "Center/list/scr/out_tbAll/out_tbDef");
        this._slot_SlgFightSlot = Util.Get<Transform>(base.gameObject, "Center/list/scr/out_tbAll/out_tbDef/out_slot_SlgFightSlot");
        this._tbAtk = Util.Get<UIItemTable>(base.gameObject, "Center/list/scr/out_tbAll/out_tbAtk");
        this._slot_DarkKnightMonsterFightSlot = Util.Get<Transform>(base.gameObject, "Center/list/scr/out_tbAll/out_tbAtk/out_slot_DarkKnightMonsterFightSlot");
        this._btnClose = Util.Get<UIButton>(base.gameObject, "Center/out_btnClose");
        UIEventListener.Get(this._btnClose.gameObject).onClick = new UIEventListener.VoidDelegate(this.btnCloseClick);
    }

    /// <summary>
    /// Set in Awake and cleared in DoDestroy, so it is null whenever no form is alive.
    /// </summary>
    public static SLGMonsterAttackDetailForm Instance { get; private set; }

    private void Awake()
    {
        this.DoRegisterItem();
        SLGMonsterAttackDetailForm.Instance = this;
        // The slot component is added before the child is made the table template, so the template
        // already carries its row script when the table uses it.
        Util.Add<DarkKnightMonsterFightSlot>(this.slot_DarkKnightMonsterFightSlot);
        this.tbAtk.m_template = this.slot_DarkKnightMonsterFightSlot.gameObject;
        Util.Add<SlgFightSlot>(this.slot_SlgFightSlot);
        this.tbDef.m_template = this.slot_SlgFightSlot.gameObject;
    }

    public override void DoDestroy()
    {
        SLGMonsterAttackDetailForm.Instance = null;
        base.DoDestroy();
    }

    /// <summary>
    /// Each builder clears its list first, so calling this again replaces the rows instead of
    /// appending. The lists are built before they are assigned as providers, so the tables never
    /// get a half-filled list.
    /// </summary>
    public void SetInfo(CSMailFightDetailRes res)
    {
        this.GeneralMyListData(this._defItemList, res.stDefDetail);
        this.GeneralMonsterListData(this._atkItemList, res.stAttDetail);
        this.tbAtk.DataProvider = this._atkItemList;
        this.tbDef.DataProvider = this._defItemList;
        // The count is the number of name entries in stDefDetail, so the label shows only when
        // that side sent no names.
        this.lblNoDef.gameObject.SetActive(this._defItemList.Count == 0);
        this.tbAll.repositionNow = true;
    }

    /// <summary>
    /// Uses two passes. The first pass makes one row per name entry with zeroed totals. The second
    /// pass hangs each troop under the row at its bNameIdx and adds its numbers to that row. Troops
    /// with hero id 0 or an index past the last row are dropped. Example: two names, troops {idx 0,
    /// amount 100, dead 30} and {idx 0, amount 50, dead 5} give row 0 ArmyAmount 150, ArmyLoss 35
    /// and two tower entries, while row 1 stays at zero with an empty list.
    /// </summary>
    private void GeneralMyListData(List<UIItemData> list, FIGHT_DETAIL details)
    {
        list.Clear();
        for (int i = 0; i < details.bNameCnt; i++)
        {
            FIGHT_NAME_SET sDetailInfo = details.astNameInfo[i];
            // VipLevel is left at its default 0 here, so SlgFightSlot hides the VIP badge for
            // these rows.
            SlgPlayerFightInfo slgPlayerFightInfo = new SlgPlayerFightInfo
            {
                Level = sDetailInfo.bLevel,
                GangShortName = StringUtility.UTF8BytesToString(sDetailInfo.szGangName),
                Name = StringUtility.UTF8BytesToString(sDetailInfo.szName),
                ArmyAmount = 0U,
                ArmyLoss = 0U,
                EquipGoneCnt = 0,
                EquipInjureCnt = 0,
                TowerDetails = new List<SlgTowerFightInfo>()
            };
            list.Add(slgPlayerFightInfo);
        }
        for (int j = 0; j < details.bTroopsCnt; j++)
        {
            FIGHT_TROOPS_INFO mInfo = details.astTroopsInfo[j];
            if (mInfo.wHeroId != 0)
            {
                if (list.Count > mInfo.bNameIdx)
                {
                    SlgPlayerFightInfo slgPlayerFightInfo = list[mInfo.bNameIdx] as SlgPlayerFightInfo;
                    if (slgPlayerFightInfo != null)
                    {
                        SlgTowerFightInfo slgTowerFightInfo = new SlgTowerFightInfo();
                        CardItem cardData = CardCreator.BuildCardData(1UL, mInfo.wHeroId, mInfo.bHeroLv, mInfo.bHeroStars, mInfo.bHeroQuality);
                        // The as cast leaves Card null if the created card is not a TowerCard.
                        slgTowerFightInfo.Card = (CardCreator.CreateCard(cardData) as TowerCard);
                        slgTowerFightInfo.ArmyLevel = mInfo.bSoldierLv;
                        slgTowerFightInfo.ArmyAmount = mInfo.wArmyAmount;
                        slgTowerFightInfo.ArmyLoss = mInfo.wArmyDead;
                        slgTowerFightInfo.KillArmyNum = mInfo.wArmyKill;
                        slgTowerFightInfo.EquipInjureCnt = mInfo.bEquipBreak;
                        slgTowerFightInfo.EquipGoneCnt = mInfo.bEquipLoss;
                        slgPlayerFightInfo.ArmyAmount += slgTowerFightInfo.ArmyAmount;
                        slgPlayerFightInfo.ArmyLoss += slgTowerFightInfo.ArmyLoss;
                        slgPlayerFightInfo.EquipGoneCnt += slgTowerFightInfo.EquipGoneCnt;
                        slgPlayerFightInfo.EquipInjureCnt += slgTowerFightInfo.EquipInjureCnt;
                        slgPlayerFightInfo.TowerDetails.Add(slgTowerFightInfo);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Uses the same two-pass build as GeneralMyListData, but there is no hero-id filter, so every
    /// in-range troop is attached. Every row gets the detail's single wMonCfgId as MonsterId, and
    /// rows carry no equipment counts.
    /// </summary>
    private void GeneralMonsterListData(List<UIItemData> list, FIGHT_DETAIL details)
    {
        list.Clear();
        for (int i = 0; i < details.bNameCnt; i++)
        {
            FIGHT_NAME_SET sDetailInfo = details.astNameInfo[i];
            DarkKnightMonsterFightInfo darkKnightMonsterFightInfo = new DarkKnightMonsterFightInfo
            {
                MonsterId = details.wMonCfgId,
                Level = sDetailInfo.bLevel,
                Name = StringUtility.UTF8BytesToString(sDetailInfo.szName),
                ArmyAmount = 0U,
                ArmyLoss = 0U,
                TowerDetails = new List<DarkKnightMonsterTowerInfo>()
            };
            list.Add(darkKnightMonsterFightInfo);
        }
        for (int j = 0; j < details.bTroopsCnt; j++)
        {
            FIGHT_TROOPS_INFO mInfo = details.astTroopsInfo[j];
            if (list.Count > mInfo.bNameIdx)
            {
                DarkKnightMonsterFightInfo darkKnightMonsterFightInfo = list[mInfo.bNameIdx] as DarkKnightMonsterFightInfo;
                if (darkKnightMonsterFightInfo != null)
                {
                    DarkKnightMonsterTowerInfo darkKnightMonsterTowerInfo = new DarkKnightMonsterTowerInfo();
                    // The config is looked up once per troop from the owning row's MonsterId. That
                    // id is the same for every row, so each troop gets the same config.
                    darkKnightMonsterTowerInfo.DarkKnightConfig = ResDataSingleton<ActivityDataManager>.Instance().GetDarkKnightResInfo(darkKnightMonsterFightInfo.MonsterId);
                    darkKnightMonsterTowerInfo.ArmyLevel = mInfo.bSoldierLv;
                    darkKnightMonsterTowerInfo.ArmyAmount = mInfo.wArmyAmount;
                    darkKnightMonsterTowerInfo.ArmyLoss = mInfo.wArmyDead;
                    darkKnightMonsterTowerInfo.KillArmyNum = mInfo.wArmyKill;
                    darkKnightMonsterFightInfo.ArmyAmount += darkKnightMonsterTowerInfo.ArmyAmount;
                    darkKnightMonsterFightInfo.ArmyLoss += darkKnightMonsterTowerInfo.ArmyLoss;
                    darkKnightMonsterFightInfo.TowerDetails.Add(darkKnightMonsterTowerInfo);
                }
            }
        }
    }

    private void btnCloseClick(GameObject button)
    {
        MonoSingleton<FormManager>.Instance().PopForm();
    }

    private UITable _tbAll;

    private UILabel _lblNoDef;

    private UIItemTable _tbDef;

    private Transform _slot_SlgFightSlot;

    private UIItemTable _tbAtk;

    private Transform _slot_DarkKnightMonsterFightSlot;

    private UIButton _btnClose;

    /// <summary>
    /// The same list objects are kept for the form's lifetime and passed to the tables by
    /// reference.
    /// </summary>
    private List<UIItemData> _atkItemList = new List<UIItemData>();

    private List<UIItemData> _defItemList = new List<UIItemData>();
}
