/*
 * Holds WearBag, one entry in the repair list. On construction it derives its repair time, diamond
 * cost and four resource costs from the item's config, the repair scale factors on WearFixData and
 * a college skill rate. Every derived value scales with the missing fraction of wear, (max −
 * current) / max.
 */
using System;
using UnityEngine;
using PkgCS;
using Assets.Scripts.GameSystem;
using Assets.Scripts.Common;
using System.Linq;
using LuaFramework;

public class WearStruct
{
    public class WearBag
    {
        public ItemCell mItem;
        public string mName;
        public int mCurrentWear;
        public float mMaxWear;
        public ulong mCardResID;
        public int mEquiptPos;
        public int NeedTime;//维修满需要的时间
        public int DomUse;
        public int GoldcoinUse;
        public int WoodUse;
        public int IronUse;
        public int CrystalUse;
        /// <summary>
        /// NdTm of -1 means the time is computed here; any other value is taken as given, and
        /// DomUse then stays at 0.
        /// </summary>
        public WearBag(ItemCell item, string name, int wear,int NdTm = -1, ulong ResID = 0,  int EquiptPos = 0)
        {
            mEquiptPos = EquiptPos;
            mCardResID = ResID;
            NeedTime = NdTm;
            mItem = item;
            mName = name;
            mCurrentWear = wear;
            // mMaxWear must be set before the calls below, since each divides by it.
            mMaxWear = item.ItemObj.ConfigInfo.fWear;
            if (NdTm == -1)
            {
                NeedTime = GetWearTime();
                DomUse = GetDmdTime();
            }

            GoldcoinUse = GetCost(ITEM_TYPE.ITEM_TYPE_GOLDCOIN);
            WoodUse = GetCost(ITEM_TYPE.ITEM_TYPE_WOOD);
            IronUse = GetCost(ITEM_TYPE.ITEM_TYPE_IRON);
            CrystalUse = GetCost(ITEM_TYPE.ITEM_TYPE_CRYSTAL);
        }
        /// <summary>
        /// Scales and rates are in 1/10000 units. Example: max 100 and current 40 give 0.6; forge
        /// time 1000 at scale 10000 gives 1000; a college rate of 2000 gives 0.8; the result is
        /// (int)(0.6 × 1000 × 0.8) = 480.
        /// </summary>
        public int GetWearTime()
        {
            float wearpercent = (mMaxWear - mCurrentWear)/mMaxWear;
            float neetime = (SingleObj<ItemMgr>.Inst.GetItemConfig(mItem.Index, true).fForgeTime
                * MonoSingleton<WearFixData>.Instance().WearTimeScale) / 10000f;
            float colla = 1 - SingleObj<CollegeMgr>.Inst.GetCollegeRate(ABSKILL_FUNC_DEF.ABSKILL_FUNC_WEAR_PLUS)/10000f;
            return (int)(wearpercent * neetime *colla);
        }
        public int GetDmdTime()
        {
            // The diamond cost is NeedTime times the city's diamond ratio, truncated by the int
            // cast.
            return (int)(NeedTime *SingleObj<CityMgr>.Inst.CityConfig.fRatioDiamond);
        }
        /// <summary>
        /// 费用
        /// </summary>
        public int GetCost(ITEM_TYPE item)
        {
            // Only the first wResTypeNum cost entries are scanned, and the first matching type
            // wins. A type that isn't found returns -1, which the constructor stores as is.
            // Example: 500 units at scale 10000 with 60% of wear missing costs 300.
            for(int i =0;i < mItem.ItemObj.ConfigInfo.wResTypeNum;i++)
            {
                if(mItem.ItemObj.ConfigInfo.astForgingResCostList[i].wType == (int)item)
                {
                    float resCost = (long)mItem.ItemObj.ConfigInfo.astForgingResCostList[i].dwNum * 
                        MonoSingleton<WearFixData>.Instance().WearUseScale / 10000L;
                    float wearpercent = (mMaxWear - mCurrentWear) / mMaxWear;
                    return (int)(resCost * wearpercent);
                }
            }
            return -1;
        }
    }
}
