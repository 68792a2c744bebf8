/*
 * Builds and shows the detail view of one or more marching troops. Each incoming record becomes a
 * TroopinfoDetailSlotData row whose GridTeamSlotData entries group a troop's heroes by army, and
 * the rows go to the out_tbtroopinfo item table. Two SetInfo overloads take either the player's
 * own MyTroopsInfo list or CombatGatherDetailOnce records and fill the shared _TroopinfoItemList
 * through the matching GeneralListData. Both then call the flag-only SetInfo, which binds the list
 * and toggles the gathering panel. When that panel is shown, SetCollectInfo fills its labels and
 * starts a once-per-second coroutine that recounts the gathered amount from server time.
 */
using Assets.Scripts.Common;
using PkgCS;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

//行军详情
public class TroopinfoDetailForm : Form
{
    private Transform _collect;
    private UISprite _collect_outlbl_Icon;
    private UILabel _collect_outlbl_lblName;
    private UILabel _collect_outlbl_Addtime;
    private UILabel _collect_outlbl_have;
    private UILabel _collect_outlbl_Speed;
    private UILabel _collect_outlbl_Count;
    private Transform _goList;
    private UITable _goList_scrollView_tbAll;
    private UIItemTable _goList_scrollView_tbAll_tbtroopinfo;
    private Transform _goList_scrollView_tbAll_tbtroopinfo_slot_ArmyDetailSlot;
    private UIButton _btnClose; 

    /// <summary>
    /// Map cell supplied by CollectData. Its gridData is cast to SlgResInfo both for the static
    /// count label and for the gather countdown.
    /// </summary>
    private FRI_CellItem _preCell;
    /// <summary>
    /// Troop id that OreResDecrease looks up. SetCollectInfo sets it before the coroutine starts.
    /// </summary>
    private ulong _currentTroopId = 0;

    public Transform collect
    {
        get
        {
            return _collect;
        }
    }

    public UISprite collect_outlbl_Icon
    {
        get
        {
            return _collect_outlbl_Icon;
        }
    }

    public UILabel collect_outlbl_lblName
    {
        get
        {
            return _collect_outlbl_lblName;
        }
    }

    public UILabel collect_outlbl_Addtime
    {
        get
        {
            return _collect_outlbl_Addtime;
        }
    }

    public UILabel collect_outlbl_have
    {
        get
        {
            return _collect_outlbl_have;
        }
    }

    public UILabel collect_outlbl_Speed
    {
        get
        {
            return _collect_outlbl_Speed;
        }
    }

    public UILabel collect_outlbl_Count
    {
        get
        {
            return _collect_outlbl_Count;
        }
    }

    public Transform goList
    {
        get
        {
            return _goList;
        }
    }

    public UITable goList_scrollView_tbAll
    {
        get
        {
            return _goList_scrollView_tbAll;
        }
    }

    public UIItemTable goList_scrollView_tbAll_tbtroopinfo
    {
        get
        {
            return _goList_scrollView_tbAll_tbtroopinfo;
        }
    }

    public Transform goList_scrollView_tbAll_tbtroopinfo_slot_ArmyDetailSlot
    {
        get
        {
            return _goList_scrollView_tbAll_tbtroopinfo_slot_ArmyDetailSlot;
        }
    }
    
    public UIButton btnClose
    {
        get
        {
            return _btnClose;
        }
    }

    /// <summary>
    /// Shared row buffer: each GeneralListData clears and refills it, and SetInfo binds it to the
    /// table.
    /// </summary>
    private List<UIItemData> _TroopinfoItemList = new List<UIItemData>();

    private void DoRegisterItem()
    {
        _collect = Util.Get<Transform>(base.gameObject, "out_collect");
        _collect_outlbl_Icon = Util.Get<UISprite>(base.gameObject, "out_collect/outlbl/out_Icon");
        _collect_outlbl_lblName = Util.Get<UILabel>(base.gameObject, "out_collect/outlbl/out_lblName");
        _collect_outlbl_Addtime = Util.Get<UILabel>(base.gameObject, "out_collect/outlbl/out_Addtime");
        _collect_outlbl_have = Util.Get<UILabel>(base.gameObject, "out_collect/outlbl/out_have");
        _collect_outlbl_Speed = Util.Get<UILabel>(base.gameObject, "out_collect/outlbl/out_Speed");
        _collect_outlbl_Count = Util.Get<UILabel>(base.gameObject, "out_collect/outlbl/out_Count");
        _goList = Util.Get<Transform>(base.gameObject, "out_goList");
        _goList_scrollView_tbAll = Util.Get<UITable>(base.gameObject, "out_goList/scrollView/out_tbAll");
        _goList_scrollView_tbAll_tbtroopinfo = Util.Get<UIItemTable>(base.gameObject, "out_goList/scrollView/out_tbAll/out_tbtroopinfo");
        _goList_scrollView_tbAll_tbtroopinfo_slot_ArmyDetailSlot = Util.Get<Transform>(base.gameObject, "out_goList/scrollView/out_tbAll/out_tbtroopinfo/out_slot_ArmyDetailSlot");
        
        _btnClose = Util.Get<UIButton>(base.gameObject, "out_btnClose");
        UIEventListener.Get(_btnClose.gameObject).onClick = this.btnCloseClick;
    }

    /// <summary>
    /// Set to the live form in Awake and reset to null in DoDestroy.
    /// </summary>
    public static TroopinfoDetailForm Instance{get; private set;}
    private void Awake()
    {
        this.DoRegisterItem();
        TroopinfoDetailForm.Instance = this;
        // The table's row template is the ArmyDetailSlot child found in DoRegisterItem, and each
        // row is made from it.
        this.goList_scrollView_tbAll_tbtroopinfo.m_template = this.goList_scrollView_tbAll_tbtroopinfo_slot_ArmyDetailSlot.gameObject;
    }

    public override void DoDestroy()
    {
        TroopinfoDetailForm.Instance = null;
        base.DoDestroy();
    }

    /// <summary>
    /// Updates the have label with the amount gathered so far. This only happens while the troop
    /// has state 1 and progress 4; otherwise the coroutine ends at once without touching the label.
    /// </summary>
    IEnumerator OreResDecrease()
    {
        var preCell = (SlgResInfo)_preCell.gridData;
        if (null != preCell && null != preCell.config)
        {
            TroopsInfo data = SLGMapLevel.slgMapData.GetTroopInfo(this._currentTroopId);
            if (null != data)
            {
                if (data.byTroopState == 1 && data.byTroopProgress == 4)
                {
                    // Whole gather duration in server seconds. A zero or negative span ends the
                    // coroutine.
                    long totleTime = (long)data.dwOverTime - data.dwStartTime;

                    if (totleTime > 0)
                    {
                        var reduceSpeed = preCell.config.wResGather;

                        long leftTime = 0;
                        long reduceTime = 0;
                        var points = 0;
                        while (true)
                        {
                            // Each pass re-reads server time. Elapsed seconds are capped at the
                            // total span, so the count stops moving once the end time passes.
                            leftTime = data.dwOverTime - (long)HeartBeat.Instance.CurrentServerSec;
                            reduceTime = (long)HeartBeat.Instance.CurrentServerSec - data.dwStartTime;
                            reduceTime = Math.Min(reduceTime, totleTime);

                            // Remaining stock is LastResNum minus wResGather per elapsed second,
                            // floored and clamped at 0, and the label shows what has been taken.
                            // E.g. with LastResNum 1000, wResGather 2 and 100 s elapsed, points is
                            // 800 and the label reads 200; at 600 s points clamps to 0 and the
                            // label stays at 1000.
                            points = Mathf.FloorToInt(preCell.LastResNum - reduceSpeed * reduceTime);
                            points = Math.Max(0, points);
                            this.collect_outlbl_have.text = (preCell.LastResNum - points).ToString();
                            // Ticks once a second until the over time is reached. The loop then
                            // breaks after one last label update.
                            if (leftTime > 0)
                            {
                                yield return new WaitForSeconds(1);
                            }   
                            else
                            {
                                leftTime = 0;
                                break;
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Requires data and data.PreCell to be non-null, since both are dereferenced before any check.
    /// The Count label shows LastResNum statically, while the coroutine drives the have label.
    /// </summary>
    public void SetCollectInfo(CollectData data)
    {
        this._preCell = data.PreCell;
        var preCell = (SlgResInfo)_preCell.gridData;
        // The name line reads e.g. LV 3 followed by the localized name and ( X12,Y34 ), with the
        // coordinates wrapped in an NGUI colour tag.
        this.collect_outlbl_lblName.text = string.Format("LV {0} {1} ( [fbbf69]X{2},Y{3}[-] )",data.lv,ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(data.name),data.Pos.x,data.Pos.y);
        this.collect_outlbl_Icon.spriteName = data.Icon;
        // Speed is multiplied by 3600 to show an hourly rate, e.g. Speed 2 gives 7200/h.
        this.collect_outlbl_Speed.text = data.Speed*3600+"/h";
        this.collect_outlbl_Addtime.text = data.AddTime.ToString();
        this.collect_outlbl_Count.text = preCell.LastResNum.ToString();

        // The troop id must be stored before StartCoroutine, because the coroutine reads it on its
        // first step before any yield.
        this._currentTroopId = data.TroopinfoID;
        StartCoroutine(this.OreResDecrease());
    }

    /// <summary>
    /// The two list overloads differ only in which GeneralListData they call. The flag-only SetInfo
    /// then binds and lays out the list.
    /// </summary>
    public void SetInfo(List<MyTroopsInfo> Listdata,bool isCollect = false,CollectData Collectdata = null)
    {
        GeneralListData(_TroopinfoItemList, Listdata);
        SetInfo(isCollect,Collectdata);
    }

    public void SetInfo(List<CombatGatherDetailOnce> Listdata, bool isCollect = false, CollectData Collectdata = null)
    {
        GeneralListData(_TroopinfoItemList, Listdata);
        SetInfo(isCollect, Collectdata);
    }

    /// <summary>
    /// Binds whatever _TroopinfoItemList currently holds, so calling this overload directly
    /// re-shows the last built rows. With isCollect, the gathering panel is shown, the list is
    /// pushed down to y -100, and Collectdata must be non-null. Without it, the panel is hidden and
    /// the list moves up to y 70.
    /// </summary>
    public void SetInfo(bool isCollect = false,CollectData Collectdata = null)
    {
        this.goList_scrollView_tbAll_tbtroopinfo.DataProvider = _TroopinfoItemList;

        if (isCollect)
        {
            //collect
            NGUITools.SetActive(this.collect.gameObject, true);
            var pos = this.goList.transform.localPosition;
            this.goList.transform.localPosition = new Vector3(pos.x, -100, pos.z);
            SetCollectInfo(Collectdata);
        }
        else          
        {        
            //no collect
            NGUITools.SetActive(this.collect.gameObject, false);
            var pos = this.goList.transform.localPosition;
            this.goList.transform.localPosition = new Vector3(pos.x, 70, pos.z);
        }
    }
     
    /// <summary>
    /// Turns each MyTroopsInfo into one row named after the local player's nickname. Each row gets
    /// one GridTeamSlotData per distinct pair of army id and army level among its towers.
    /// </summary>
    private void GeneralListData(List<UIItemData> list, List<MyTroopsInfo> Listdata)
    {
        list.Clear();
        foreach (var item in Listdata)
        {
            var slotData = new TroopinfoDetailSlotData();

            slotData.DetailinfoSlot = new List<GridTeamSlotData>();
            slotData.PlayerName = Singleton<PlayerGameInfo>.Instance().Nickname;
            // HeroNum and ArmyNum are read from item.extInfo before any merging, so they count
            // every tower and every army entry.
            slotData.HeroNum = (uint)item.extInfo.TowerIds.Count;

            foreach (var num in item.extInfo.ArmyNums)
            {
                slotData.ArmyNum += num;
            }

            // Merging removes entries from copyItemExt, the instance filled by Copy, rather than
            // calling RemoveAt on item.extInfo's lists.
            TroopsInfoExt copyItemExt = new TroopsInfoExt();
            copyItemExt.Copy(item.extInfo);

            // TowerIds and ArmyNums are read as parallel lists with matching indexes. Both are
            // removed at the same index so they stay aligned.
            for (int i = 0; i < copyItemExt.TowerIds.Count; i++)
            {
                //合并等级和兵种相同的部队
                var tower1 = CardPack.GetOwnedTowerCard(copyItemExt.TowerIds[i]);
                GridTeamSlotData g = new GridTeamSlotData();
                g.ArmyLevel = tower1.GetArmyLevel();
                g.armyConfig = ResDataSingleton<ArmyDataMgr>.Instance().GetArmyConfigById(tower1.GetArmyId());
                g.ArmyNum = (int)copyItemExt.ArmyNums[i];
                HeadSlotData head = new HeadSlotData();
                head.FrameIcon = ResDataSingleton<TowerDataManager>.Instance().GetTowerEnhanceLevelIcon(tower1.EnhanceLevel);
                head.HeadIcon = tower1.GetIconPath();
                g.HeadinfoSlot = new List<HeadSlotData>();
                g.LeadCards = new List<TowerCard>();
                g.LeadCards.Add(tower1);
                g.HeadinfoSlot.Add(head);

                // j only advances on a mismatch, since RemoveAt shifts the next entry into slot j.
                // E.g. with TowerIds [A,B,C] and ArmyNums [10,20,30], where A and C share level
                // and army id, C folds into A's group for 40; then i=1 makes a group for B with
                // 20, giving two groups.
                for (int j = i + 1; j < copyItemExt.TowerIds.Count; )
                {
                    var tower2 = CardPack.GetOwnedTowerCard(copyItemExt.TowerIds[j]);
                    if (tower2.GetArmyLevel() == tower1.GetArmyLevel() && tower1.GetArmyId() == tower2.GetArmyId())
                    {
                        g.ArmyNum += (int)copyItemExt.ArmyNums[j];
                        //扩展出战数据
                        HeadSlotData head2 = new HeadSlotData();
                        head2.FrameIcon = ResDataSingleton<TowerDataManager>.Instance().GetTowerEnhanceLevelIcon(tower2.EnhanceLevel);
                        head2.HeadIcon = tower2.GetIconPath();
                        //3个显示
                        if (g.HeadinfoSlot.Count < 3)
                            g.HeadinfoSlot.Add(head2);
                        g.LeadCards.Add(tower2);
                        copyItemExt.ArmyNums.RemoveAt(j);
                        copyItemExt.TowerIds.RemoveAt(j);
                    }
                    else
                        j++;
                }
                slotData.DetailinfoSlot.Add(g);
            }
            list.Add(slotData);
        }
    }

    /// <summary>
    /// Builds rows from combat gather records. Records with no armies and army entries with no
    /// towers are skipped, and the totals are summed from bTowerNum and dwArmyNum of the entries
    /// kept.
    /// </summary>
    private void GeneralListData(List<UIItemData> list, List<CombatGatherDetailOnce> Listdata)
    {
        list.Clear();
        foreach (var item in Listdata)
        {
            if (item.bArmyCnt <= 0)
                continue;

            var slotData = new TroopinfoDetailSlotData();

            slotData.DetailinfoSlot = new List<GridTeamSlotData>();
            slotData.PlayerName = StringUtility.UTF8BytesToString(item.szName);
             
            uint bHeroNum = 0;
            uint dwArmyNum = 0;
            foreach (var itemDetail in item.astArmyInfoList)
            {
                if (itemDetail.bTowerNum <= 0)
                    continue;

                GridTeamSlotData g = new GridTeamSlotData();
                g.HeadinfoSlot = new List<HeadSlotData>();
                g.LeadCards = new List<TowerCard>();
                g.ArmyLevel = itemDetail.bArmyLevel;
                g.ArmyNum = (int)itemDetail.dwArmyNum;

                // The army config comes from the entry's first tower and is only looked up when
                // the army count is positive; otherwise armyConfig stays unset.
                if (g.ArmyNum > 0)
                {
                    TowerCard card = CardPack.GetOwnedTowerCard(itemDetail.astTowers[0].wTowerId);
                    g.armyConfig = ResDataSingleton<ArmyDataMgr>.Instance().GetArmyConfigById(card.GetArmyId());
                }

                //3个显示
                foreach (TOWER_INFO info in itemDetail.astTowers)
                {
                    // Tower slots with id 0 are skipped. The frame icon uses the enhance level
                    // carried in the record, not the card's own.
                    if (info.wTowerId <= 0)
                        continue;

                    HeadSlotData head = new HeadSlotData();
                    TowerCard tc = CardPack.GetOwnedTowerCard(info.wTowerId);
                    head.FrameIcon = ResDataSingleton<TowerDataManager>.Instance().GetTowerEnhanceLevelIcon(info.bTowerEnhancelLevel);
                    head.HeadIcon = tc.GetIconPath();
                    if (g.HeadinfoSlot.Count < 3)
                        g.HeadinfoSlot.Add(head);
                    g.LeadCards.Add(tc);
                }

                bHeroNum += itemDetail.bTowerNum;
                dwArmyNum += itemDetail.dwArmyNum;
                slotData.DetailinfoSlot.Add(g);
            }

            slotData.ArmyNum = dwArmyNum;
            slotData.HeroNum = bHeroNum;
            list.Add(slotData);
        }
    }

    //关闭按钮
    private void btnCloseClick(GameObject button)
    {
        // Closing pops the topmost form from FormManager.
        MonoSingleton<FormManager>.Instance().PopForm();
    }
}

/// <summary>
/// Data passed into SetInfo and SetCollectInfo for the gathering panel. PreCell and TroopinfoID
/// drive the live countdown.
/// </summary>
public class CollectData
{
    public int lv;
    public string name;
    public uint Count;
    public int Speed;
    public int AddTime;
    public Vector2 Pos;
    public string Icon;
    public FRI_CellItem PreCell;
    public ulong TroopinfoID;
}

public class GridTeamList
{
    public int ArmyNum;
    public List<int> TowerIDs;
};
