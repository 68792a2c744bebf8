/*
 * Tracks the workshop repair queue and the lists shown by the repair screen. InitData loads the
 * scale settings and rebuilds LstItem from server data. Each entry's remaining time is chained,
 * because only the head of the queue counts down. Refresh spends elapsed server time on the queue
 * in order and passes finished entries to FinishWear. FinishWear either returns a bag item from
 * the damaged stock to normal stock or restores a tower card's equipment wear. The remaining
 * members sum cost, time and durability for ClickBagList, build the repair request, and list
 * damaged equipment and cards not yet queued.
 */
using UnityEngine;
using System.Collections.Generic;
using Assets.Scripts.Common;
using Assets.Scripts.Framework.ResDataModule;
using RESINFO;
using PkgCS;

public class WearFixData : MonoSingleton<WearFixData>
{
    private Dictionary<uint, WearFixCfg> mWearFixCfg;
    private List<WearStruct.WearBag> mlstItem;
    private int mWearCurrentCount = 0;
    private int mWearFixEquipmentCount = 0;
    /// <summary>
    /// Server time from which the head entry's NeedTime counts down; Decode sets it, and Refresh
    /// resets it when it stops at an unfinished entry.
    /// </summary>
    private int mWearTime = 0;
    /// <summary>
    /// Set by GetConfig and applied to forging costs as value / 10000 in GetClkLstCost.
    /// </summary>
    private int mWearUseScale = 0;
    private int mWearTimeScale = 0;
    private int mWearFixMaxCount = 0;
    private int mWearFixMaxLv = 0;//最高能修理装备的等级
    private ItemCell mClickEquipt = null;
    /// <summary>
    /// 显示修理中/可修理界面用的列表
    /// </summary>
    public List<WearStruct.WearBag> ClickBagList = new List<WearStruct.WearBag>();
    public bool FlagImFst = false;//是否是第一次打开界面
    List<TowerCard> mNeedWearCard = null;
    List<ItemCell> mNeedWearEquipe = null;

    public void Refresh()
    {

        // Elapsed seconds form a budget that each entry consumes in order. Example: 50 elapsed
        // with NeedTimes 30 and 40 finishes the first entry, leaves 20, and sets the second to 20.
        int TimePast = (int)HeartBeat.Instance.CurrentServerTime - mWearTime;
        List<WearStruct.WearBag> tempLst = new List<WearStruct.WearBag>();
        for (int Index = 0; Index < LstItem.Count; Index++)
        {
            WearStruct.WearBag Bag = LstItem[Index];

            // Decode can store a negative time for entries already overdue; clamping to 0 makes
            // them finish here.
            if (Bag.NeedTime < 0)
                Bag.NeedTime = 0;
            int Leaving = TimePast - Bag.NeedTime;
            if (Leaving >= 0)
            {
                tempLst.Add(Bag);
                TimePast = Leaving;
            }
            else
            {
                Bag.NeedTime = Mathf.Abs(Leaving);
                mWearTime = (int)HeartBeat.Instance.CurrentServerTime;
                break;
            }
        }
        // Entries are finished after the scan, because FinishWear removes them from LstItem.
        for (int i = 0; i < tempLst.Count; i++)
        {
            FinishWear(tempLst[i]);
        }
    }

    public void FinishWear(WearStruct.WearBag bag)
    {
        // The body returns on the first pass when the bag is queued; if the bag is not in LstItem,
        // nothing changes.
        for (int Index = LstItem.Count - 1; Index >= 0; Index--)
        {
            if (LstItem.Contains(bag))
            {
                // A nonzero card resource id marks equipment worn by a tower card; otherwise the
                // entry is a bag item.
                if (bag.mCardResID != 0)
                    FinishCardEquipt(bag);
                else
                    FinishBagEquipt(bag);
                LstItem.Remove(bag);
                string mess = bag.mItem.ItemObj.Name + "已修理完成";
                PopTips(mess, bag.mItem);
                return;
            }
        }
    }
    public void PopTips(string name, ItemCell itcl=null)
    {
        FloatingTipManager.Instance.PopMsgBox(name, null);
    }
    /// <summary>
    /// Moves one unit of the item index from BadItemList to ItemList, either adding to an existing
    /// stack or creating a count-1 cell. The damaged stack is removed when it reaches zero. Nothing
    /// happens if the index is not in BadItemList.
    /// </summary>
    public void FinishBagEquipt(WearStruct.WearBag bag)
    {
        if (SingleObj<ItemMgr>.Inst.BadItemList.ContainsKey(bag.mItem.Index))
        {
            if (SingleObj<ItemMgr>.Inst.ItemList.ContainsKey(bag.mItem.Index))
                SingleObj<ItemMgr>.Inst.ItemList[bag.mItem.Index].Count += 1;
            else
            {
                ItemCell cell = new ItemCell(bag.mItem.Index, 1, 0, 0, ITEM_TYPE.ITEM_TYPE_NONE);
                SingleObj<ItemMgr>.Inst.ItemList.Add(bag.mItem.Index, cell);
            }
            if (SingleObj<ItemMgr>.Inst.BadItemList[bag.mItem.Index].Count > 0)
                SingleObj<ItemMgr>.Inst.BadItemList[bag.mItem.Index].Count -= 1;
            if (SingleObj<ItemMgr>.Inst.BadItemList[bag.mItem.Index].Count == 0)
                SingleObj<ItemMgr>.Inst.BadItemList.Remove(bag.mItem.Index);
        }
    }

    /// <summary>
    /// Writes mMaxWear into the equipment entry found by card resource id and slot position, so the
    /// card's gear counts as repaired.
    /// </summary>
    public void FinishCardEquipt(WearStruct.WearBag bag)
    {
        EQUIP_ENCHANT_ATTR att;
        SingleObj<ItemMgr>.Inst.GetTowerEquipedInfoResId(bag.mCardResID).TryGetValue((ushort)bag.mEquiptPos, out att);
        att.iWear = (int)bag.mMaxWear;
    }
    /// <summary>
    /// For each bag in ClickBagList, every forging cost row of the requested type is scaled by
    /// WearUseScale / 10000. Example: 1000 at scale 5000 gives 500. The result is then multiplied
    /// by ly, derived from how much of mMaxWear is missing, and truncated to int.
    /// </summary>
    public int GetClkLstCost(ITEM_TYPE item)
    {
        int Cost = 0;
        foreach (var bag in ClickBagList)
        {
            for (int i = 0; i < bag.mItem.ItemObj.ConfigInfo.wResTypeNum; i++)
            {
                if (bag.mItem.ItemObj.ConfigInfo.astForgingResCostList[i].wType == (int)item)
                {
                    long NeedWear = bag.mItem.ItemObj.ConfigInfo.astForgingResCostList[i].dwNum * MonoSingleton<WearFixData>.Instance().WearUseScale / 10000;
                    float ly = (bag.mMaxWear - bag.mCurrentWear) / bag.mMaxWear;
                    Cost += (int)(NeedWear * ly);
                }
            }
        }
        return Cost;
    }

    /// <summary>
    /// Sums the DomUse of every bag selected for repair.
    /// </summary>
    public int GetClkLstDom()
    {
        int domi = 0;
        foreach (var bag in ClickBagList)
        {
            domi += bag.DomUse;
        }
        return domi;
    }
    public CSRepairData BagChangeRprData(List<WearStruct.WearBag> BagList)
    {
        // Card entries are keyed by resource id, so several slots of one card become one element.
        // Bag items are keyed by their list position, so each one stays separate.
        Dictionary<uint, CSRepairElement> ds = new Dictionary<uint, CSRepairElement>();
        CSRepairData CSRDT = new CSRepairData();
        for (int i = 0; i < BagList.Count; i++)
        {
            CSRepairElement CSRD = new CSRepairElement();
            if (BagList[i].mCardResID != 0)
            {
                // bType 0 marks a tower card element and bType 1 a bag item.
                CSRD.bType = 0;
                CSRD.dwResId = (uint)BagList[i].mCardResID;
                if (!ds.ContainsKey(CSRD.dwResId))
                    ds.Add(CSRD.dwResId, CSRD);
            }
            else
            {
                CSRD.bType = 1;
                CSRD.dwResId = BagList[i].mItem.Index;
                ds.Add((uint)i, CSRD);
            }
        }
        // Elements are copied into the array in the dictionary's enumeration order.
        CSRDT.bCnt = (byte)ds.Count;
        CSRDT.astElements = new CSRepairElement[ds.Count];
        int INDEX = 0;
        foreach (var data in ds.Values)
        {
            CSRDT.astElements[INDEX] = new CSRepairElement();
            CSRDT.astElements[INDEX].bType = data.bType;
            CSRDT.astElements[INDEX].dwResId = data.dwResId;
            INDEX++;
        }
        return CSRDT;
    }

    /// <summary>
    /// Sums NeedTime over ClickBagList, the entries shown on the repair screen.
    /// </summary>
    public int GetClkLstTime()
    {
        int time = 0;
        foreach (var bag in ClickBagList)
        {
            time += bag.NeedTime;
        }
        return time;
    }

    public void InitData(ComDtWorkshop cmddata)
    {
        GetConfig();
        Decode(cmddata);
    }

    public void Decode(ComDtWorkshop cmddata)
    {
        // The queue is rebuilt from scratch each time, and the head's countdown restarts from the
        // current server time.
        LstItem.Clear();
        mWearTime = (int)HeartBeat.Instance.CurrentServerTime;
        // dwTime is the server time the workshop data refers to. Elapsed time is taken from the
        // first entry, and any surplus carries into the next. Example: 50 elapsed with times 30
        // and 40 gives -20, then 20; later entries keep their full time.
        int TimePast = mWearTime - (int)cmddata.dwTime;
        for (int i = 0; i < cmddata.bCnt; i++)
        {
            ulong TowerResID = 0;
            string name = null;
            ItemCell cell = new ItemCell(
                (ushort)cmddata.astEquipments[i].dwResId,
                1, 0, 0, ITEM_TYPE.ITEM_TYPE_NONE);
            // Only card equipment gets a name, the tower name. Bag items keep a null name, which
            // NeedWearEquipe and SelectCard rely on.
            if (cmddata.astEquipments[i].dwTowerId != 0)
            {
                TowerResID = cmddata.astEquipments[i].dwTowerId;
                name = ResDataSingleton<TowerDataManager>.Instance().GetTowerName((ushort)TowerResID);
            }
            int Needtime = (int)cmddata.astEquipments[i].dwTime - TimePast;
            if (Needtime > 0)
                TimePast = 0;
            else
                TimePast = Mathf.Abs(Needtime);
            WearStruct.WearBag bag = new WearStruct.WearBag(
                cell,
                name,
                0,
                Needtime,
                TowerResID,
                cmddata.astEquipments[i].iIndex);
            LstItem.Add(bag);
        }
    }

    public void GetConfig()
    {
        // The first row seen for each dwLV is kept. The scales come from the last row whose
        // wWearUseScale is nonzero. The dictionary is not cleared, so repeated calls keep earlier
        // rows.
        WearFixCfg[] rf = Singleton<ResDataModule>.Instance().GetTdrData<WearFixCfg>("WearFixCfg.bin", null);
        foreach (var data in rf)
        {
            if (data.wWearUseScale != 0)
            {
                mWearUseScale = data.wWearUseScale;
                mWearTimeScale = data.wWearTimeScale;
            }
            if (!WearFixCfgData.ContainsKey(data.dwLV))
            {
                WearFixCfgData.Add(data.dwLV, data);
            }
        }
    }
    /// <summary>
    /// 获取维修所需的总时间
    /// </summary>
    /// <returns></returns>
    public int GetAllNeedTime()
    {
        int time=0;
       for (int i = 0; i < WearFixData.Instance().LstItem.Count; i++)
            time += WearFixData.Instance().LstItem[i].NeedTime;
        return time;
    }
    public void ReflashWearFixBar()
    {
        //将城市建筑牌子刷新
        foreach (ushort Resid in SingleObj<CityMgr>.Inst.BuildInfoList.Keys)
        {
            // Every building is refreshed so that city signs reflect the current repair state.
            SingleObj<CityMgr>.Inst.UpdateCity(Resid);
        }
    }
    public void UpdateData()
    {
        // WearFixMaxCount and WearFixMaxLv stay 0 until this runs.
        mWearFixMaxCount = SingleObj<CityMgr>.Inst.GetWearFixCount();
        mWearFixMaxLv = SingleObj<CityMgr>.Inst.GetWearFixMaxLv();
    }
    #region property
    public ItemCell ClickEquipt
    {
        get { return mClickEquipt; }
        set { mClickEquipt = value; }
    }

    public List<ItemCell> NeedWearEquipe
    {
        // Each read clears and refills the same list instance, so references held by callers
        // change too.
        get
        {
            if (mNeedWearEquipe == null )
                mNeedWearEquipe = new List<ItemCell>();
            else
                mNeedWearEquipe.Clear();
            foreach (var data in SingleObj<ItemMgr>.Inst.BadItemList.Values)
            {
                // A copy is used so that subtracting queued units leaves BadItemList untouched.
                // Example: 3 damaged with 2 queued lists 1.
                ItemCell citem = new ItemCell(data.Index, data.Count, data.Level, 0, ITEM_TYPE.ITEM_TYPE_NONE);
                for (int i = 0; i < LstItem.Count ; i++)
                {
                    if(citem.Index == LstItem[i].mItem.Index &&LstItem[i].mName==null)
                        if (citem.Count > 0)
                        {
                            citem.Count -= 1;
                        }
                }
                if (citem.Count > 0)
                {
                    if (!mNeedWearEquipe.Contains(citem))
                        mNeedWearEquipe.Add(citem);
                }
            }
            return mNeedWearEquipe;
        }
    }
    public List<TowerCard> NeedWearCard
    {
        // The list is rebuilt on each read, reusing the same instance. Owned cards are scanned
        // backwards, so they appear in reverse order.
        get
        {
            if (mNeedWearCard == null)
                mNeedWearCard = new List<TowerCard>();
            else
                mNeedWearCard.Clear();
            List<TowerCard> lst = CardPack.GetAllOwnedTowerCards();
            for (int i = lst.Count - 1; i >= 0; i--)
            {
                if (SelectCard(lst[i]) != null)
                    mNeedWearCard.Add(lst[i]);
            }
            return mNeedWearCard;
        }
    }
    /// <summary>
    /// Scans slots 0 to 5 and returns the card at its first slot whose wear is below the max wear
    /// of the tower's equipment for EnhanceLevel + 1. Returns null when no slot qualifies or when a
    /// queued entry already carries the card's name.
    /// </summary>
    private CardBase SelectCard(CardBase car)
    {
        for (ushort position = 0; position < 6; position++)
        {
            EQUIP_ENCHANT_ATTR att;
            SingleObj<ItemMgr>.Inst.GetTowerEquipedInfo(car.InstanceID).TryGetValue(position, out att);
            if (att != null && att.iWear < SingleObj<ItemMgr>.Inst.GetItemMaxWear(
                SingleObj<ItemMgr>.Inst.GetTowerEquipList(car.ResID, car.EnhanceLevel + 1)[position]))
            {
                for (int index = 0; index < LstItem.Count; index++)
                {
                    if (LstItem[index].mName == car.Name)
                    {
                        return null;
                    }
                }
                return car;
            }
        }
        return null;
    }
    /// <summary>
    /// Returns false while any queued entry belongs to that tower resource id.
    /// </summary>
    public bool CanFight(int TowerID)
    {
        foreach (var item in LstItem)
        {
            if ((int)item.mCardResID == TowerID)
                return false;
        }
        return true;
    }
    public int WearCurrentCount
    {
        get
        {
            // Always recomputed from the current queue length.
            mWearCurrentCount = LstItem.Count;
            return mWearCurrentCount;
        }
    }

    public List<WearStruct.WearBag> LstItem
    {
        get
        {
            // Created on first read; the setter can replace the whole queue.
            if (mlstItem == null)
                mlstItem = new List<WearStruct.WearBag>();
            return mlstItem;
        }
        set { mlstItem = value; }       
    }
    public Dictionary<uint, WearFixCfg> WearFixCfgData
    {
        get
        {
            if (mWearFixCfg == null)
                mWearFixCfg = new Dictionary<uint, WearFixCfg>();
            return mWearFixCfg;
        }
    }
    public int WearTimeScale
    {
        get { return mWearTimeScale; }
    }
    public int WearTime
    {
        get { return mWearTime; }
    }
    public int WearUseScale
    {
        get { return mWearUseScale; }
    }
    public int WearFixMaxCount
    {
        get { return mWearFixMaxCount; }
    }
    public int WearFixMaxLv
    {
        get
        {
            return mWearFixMaxLv;
        }
    }
    public int WearFixEquipmentCount
    {
        get 
        { 
            // Counts units of damaged bag equipment not yet queued. Each read of NeedWearEquipe
            // rebuilds that list.
            mWearFixEquipmentCount = 0;
            if (NeedWearEquipe != null)
            {
                foreach (var equip in NeedWearEquipe)
                {
                    mWearFixEquipmentCount += equip.Count;
                }
            }
            return mWearFixEquipmentCount; 
        }
    }
    #endregion
}
