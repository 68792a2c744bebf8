/*
 * Keeps in-memory lookups of the VIP tables read from four binary resource files: base info per
 * VIP level, privilege price rows grouped by type, per-level bonus values, and tip texts keyed by
 * type. The constructor fetches each table from the shared ResDataModule and passes along an
 * update handler. Each handler re-parses new bytes and rebuilds its lookup through the same Reset
 * method, so the first load and later updates follow one path. Query methods read only these
 * dictionaries and the highest level seen. Most of them return 0, -1 or null when a level or type
 * has no row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Assets.Scripts.Common;

namespace Assets.Scripts.Framework.ResDataModule
{
	/************************************************************************/
	/* 加载data的VIPRes表，并提供相应的接口供外部调用获取游戏中VIP相关的
	data                                                                  */
	/************************************************************************/
    public class VipDataManager : ResDataSingleton<VipDataManager>
    {
        private RESINFO.VIPBaseInfo[] mArrVipBaseInfo;
        /// <summary>
        /// Base rows keyed by nVIPLev. ResetVipData fills it, and the level queries below expect
        /// that to have happened.
        /// </summary>
        private KV<int, RESINFO.VIPBaseInfo> mDictVipBaseInfo;
        /// <summary>
        /// Privilege rows grouped by nType. Each list is sorted by ascending nUsedNum, so position
        /// i holds the row for the (i+1)-th use.
        /// </summary>
        private KV<int, List<RESINFO.PrivilegeCfg>> mDictPriCfg;
        /// <summary>
        /// Highest nVIPLev seen by ResetVipData. getVipLvByDiamond starts its downward scan from
        /// this level.
        /// </summary>
        private int mVipLvMax = 0;

        private RESINFO.VIPAdd[] mArrVipAdd;
        private KV<int, RESINFO.VIPAdd> mDictVipAdd;

        private RESINFO.VIPText[] mArrVipText;
        /// <summary>
        /// Tip text per nType, decoded from UTF-8 once at load so getVipText can return ready
        /// strings.
        /// </summary>
        private Dictionary<int, string> mDictVipText;

        public VipDataManager()
        {
			// Each table is read with its update handler passed along; the handlers below re-parse
			// bytes and call the same Reset method used here.
			ResDataModule ResDataMod = Singleton<ResDataModule>.Instance();

			var vipBaseInfos = ResDataMod.GetTdrData<RESINFO.VIPBaseInfo>("VIPBaseInfo.bin", OnDataUpdated);
			ResetVipData(vipBaseInfos);
			
			var taskCfgs = ResDataMod.GetTdrData<RESINFO.PrivilegeCfg>("PrivilegeCfg.bin", onPriCfgDataUpdated);
			ResetPriData(taskCfgs);

			var VIPAdds = ResDataMod.GetTdrData<RESINFO.VIPAdd>("VIPAdd.bin", onVipAddDataUpdated);
			ResetVipAddData(VIPAdds);

            var VIPTexts = ResDataMod.GetTdrData<RESINFO.VIPText>("VIPText.bin", onVipTextDataUpdated);
            ResetVipTextData(VIPTexts);
        }

		///////////////////////////////////message handler/////////////////////////////
		public void OnDataUpdated(Byte[] inData)
		{
			// Update handlers parse the raw bytes into rows through ResDataModule and rebuild one
			// lookup, replacing its previous contents.
			ResDataModule ResDataMod = Singleton<ResDataModule>.Instance();
			var vipBaseInfos = ResDataMod.GetTdrData<RESINFO.VIPBaseInfo>(inData);
			ResetVipData(vipBaseInfos);
		}

		public void onPriCfgDataUpdated(Byte[] inData)
		{
			ResDataModule ResDataMod = Singleton<ResDataModule>.Instance();
			var taskCfgs = ResDataMod.GetTdrData<RESINFO.PrivilegeCfg>(inData);
			ResetPriData(taskCfgs);
		}

		public void onVipAddDataUpdated(Byte[] inData)
		{
			ResDataModule ResDataMod = Singleton<ResDataModule>.Instance();
			var VIPAdds = ResDataMod.GetTdrData<RESINFO.VIPAdd>(inData);
			ResetVipAddData(VIPAdds);
		}

		public void onVipTextDataUpdated(Byte[] inData)
		{
			ResDataModule ResDataMod = Singleton<ResDataModule>.Instance();
			var VIPTexts = ResDataMod.GetTdrData<RESINFO.VIPText>(inData);
			ResetVipTextData(VIPTexts);
		}

        /// <summary>
        /// Rebuilds the level lookup in place, and a later row with the same nVIPLev overwrites an
        /// earlier one. mVipLvMax is raised to the highest level seen and is not lowered by the
        /// Clear.
        /// </summary>
        public void ResetVipData(RESINFO.VIPBaseInfo[] data){
            if (mDictVipBaseInfo == null)
            {
                mDictVipBaseInfo = new KV<int, RESINFO.VIPBaseInfo>();
            }
            else
            {
                mDictVipBaseInfo.Clear();
            }

            for (int i = 0; i < data.Length; ++i)
            {
                mDictVipBaseInfo[data[i].nVIPLev] = data[i];
                if (data[i].nVIPLev > mVipLvMax) {
                    mVipLvMax = data[i].nVIPLev;
                }
            }
        }

        /// <summary>
        /// Groups rows by nType, then sorts each group by nUsedNum. Example: rows of one type with
        /// nUsedNum 3, 1, 2 end up ordered 1, 2, 3, so getPrivilegeCfgRow(type, 2) returns the row
        /// with nUsedNum 2.
        /// </summary>
        public void ResetPriData(RESINFO.PrivilegeCfg[] data){
            if (mDictPriCfg == null)
            {
                mDictPriCfg = new KV<int, List<RESINFO.PrivilegeCfg>>();
            }
            else
            {
                mDictPriCfg.Clear();
            }

            List<RESINFO.PrivilegeCfg> tmpList;
            int nType;
            for (int i = 0; i < data.Length; ++i)
            {
                nType = data[i].nType;
                if( mDictPriCfg.ContainsKey(nType) ){
                    tmpList = mDictPriCfg[nType];
                } else {
                    tmpList = new List<RESINFO.PrivilegeCfg>();
                }
                tmpList.Add(data[i]);

                // Writing the list back matters only for a newly created list; an existing one was
                // already changed in place.
                mDictPriCfg[nType] = tmpList;
            }

            foreach ( List<RESINFO.PrivilegeCfg> tmp in mDictPriCfg.Values) {
                // List.Sort is not stable, so rows with equal nUsedNum may end up in any order
                // among themselves.
                tmp.Sort(delegate (RESINFO.PrivilegeCfg m1, RESINFO.PrivilegeCfg m2) {
                    if (m1.nUsedNum < m2.nUsedNum)
                        return -1;
                    else if (m1.nUsedNum > m2.nUsedNum)
                        return 1;
                    else
                        return 0;
                });
            }
        }

        /// <summary>
        /// Keeps the raw array and maps nType to its decoded tip text. A null array leaves the map
        /// empty, and for a duplicate nType the last row wins.
        /// </summary>
        public void ResetVipTextData(RESINFO.VIPText[] data){
            mArrVipText = data;
            if (mDictVipText == null)
            {
                mDictVipText = new Dictionary<int, string>();
            }
            else
            {
                mDictVipText.Clear();
            }


            if (mArrVipText != null)
            {
                for (int j = 0; j < mArrVipText.Length; ++j)
                {
                    mDictVipText[mArrVipText[j].nType] = StringUtility.UTF8BytesToString(mArrVipText[j].szTips);
                }
            }
        }

        /// <summary>
        /// Maps nVIPLev to its bonus row. A null array leaves the map empty, and later duplicates
        /// overwrite earlier ones.
        /// </summary>
        public void ResetVipAddData(RESINFO.VIPAdd[] data){
            mArrVipAdd = data;
            if (mDictVipAdd == null)
            {
                mDictVipAdd = new KV<int, RESINFO.VIPAdd>();
            }
            else
            {
                mDictVipAdd.Clear();
            }
            if (mArrVipAdd != null)
            {
                for (int j = 0; j < mArrVipAdd.Length; ++j)
                {
                    mDictVipAdd[mArrVipAdd[j].nVIPLev] = mArrVipAdd[j];
                }
            }
        }

        /// <summary>
        /// Returns the diamond threshold for a listed level. An unlisted level below 1 gives -1,
        /// and an unlisted level of 1 or more gives 0. Example: with levels 1 to 10 listed, vipLv 0
        /// gives -1 and vipLv 15 gives 0.
        /// </summary>
        public int getNeedDiamondByVipLv(int vipLv) {
            if (mDictVipBaseInfo.ContainsKey(vipLv))
            {
                return mDictVipBaseInfo[vipLv].iDiamond;
            }
            else if (vipLv < 1)
            {
                return -1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Scans from the top level down and returns the first level whose threshold fits the
        /// amount. Example: thresholds 0, 100, 500 for levels 0, 1, 2 with 300 diamonds; level 2
        /// needs 500 and fails, so level 1 is returned. Each level from the maximum down to 0 is
        /// looked up directly, so each one needs a row.
        /// </summary>
        public int getVipLvByDiamond(int DiamondNum) {
            for (int lv = getVipLevelMax;  lv >= 0 ; --lv)
            {
                if (mDictVipBaseInfo[lv].iDiamond <= DiamondNum) {
                    return lv;
                }
            }

            return 0;
        }

        /// <summary>
        /// Searches the first nPrivilegeNum entries of the level's privilege array and returns
        /// nNumCanUse of the first entry with the given type. An unknown level returns 0 silently,
        /// while a known level without that type logs a warning and returns 0.
        /// </summary>
        public int getVipPrivilegeTimes(int vipLv, int type) {
            if (mDictVipBaseInfo.ContainsKey(vipLv)) {
                for (int i = 0; i < mDictVipBaseInfo[vipLv].nPrivilegeNum; ++i)
                {
                    if (mDictVipBaseInfo[vipLv].astPrivileges[i].nType == type) {
                        return mDictVipBaseInfo[vipLv].astPrivileges[i].nNumCanUse;
                    }
                }

                ssLogger.LogWarning(string.Format("The vip privilege type({0}) is not exists in local config data for vip level {1}!", type, vipLv));
            }

            return 0;
        }

        public int getVipPrivilegeTimes(int vipLv, PkgCS.VIP_PRIVILEGE_TYPE eType)
        {
            return getVipPrivilegeTimes(vipLv, (int)eType);
        }

        /// <summary>
        /// Returns the level of the first base row, met while enumerating, that grants at least one
        /// use of the type, or -1 if none does. Which level is met first depends on the enumeration
        /// order of the lookup.
        /// </summary>
        public int getVipMinPrivilegeLvByType(int eType) {
            int lv = -1;
            foreach(var vipConfig in mDictVipBaseInfo.Values){
                for (int i = 0; i < vipConfig.nPrivilegeNum; ++i) {
                    if (vipConfig.astPrivileges[i].nType == eType && vipConfig.astPrivileges[i].nNumCanUse > 0) {
                        return vipConfig.nVIPLev;
                    }
                }
            }

            return lv;
        }

        public int getVipMinPrivilegeLvByType(PkgCS.VIP_PRIVILEGE_TYPE eType) {
            return getVipMinPrivilegeLvByType((int)eType);
        }

        /// <summary>
        /// Returns a level above nowVipLv whose allowance for the type is greater than the current
        /// one, taking the first such row met during enumeration. Example: level 2 allows 3 uses
        /// and level 4 allows 5, so 4 is returned unless another qualifying row comes first. If
        /// none qualifies, the current level is returned, raised to 1 when it is below 1.
        /// </summary>
        public int getVipNextPrivilegeLv(int eType, int nowVipLv = 1) {
            int lv = nowVipLv;
            int nowNumCanUse = getVipPrivilegeTimes(nowVipLv, eType);

            foreach(var vipConfig in mDictVipBaseInfo.Values){
                for (int i = 0; i < vipConfig.nPrivilegeNum; ++i) {
                    if ( vipConfig.astPrivileges[i].nType == eType && vipConfig.astPrivileges[i].nNumCanUse > nowNumCanUse && vipConfig.nVIPLev > nowVipLv) {
                        return vipConfig.nVIPLev;
                    }
                }
            }

            return lv < 1 ? 1 : lv;
        }

        public int getVipNextPrivilegeLv(PkgCS.VIP_PRIVILEGE_TYPE eType, int nowVipLv = 1) {
            return getVipNextPrivilegeLv((int)eType, nowVipLv);
        }

        /// <summary>
        /// Returns the row for the times-th use of a type from the sorted group, with times 1
        /// mapping to index 0. A times of 0 or less, a times larger than the group, or an unknown
        /// type gives null.
        /// </summary>
        public RESINFO.PrivilegeCfg getPrivilegeCfgRow(int nType, int times = 1) {
            if (mDictPriCfg.ContainsKey(nType)) {
                if (mDictPriCfg[nType].Count() >= times)
                {
                    int index = times - 1;
                    if (index < 0) {
                        return null;
                    }

                    return mDictPriCfg[nType][index];
                }
            }

            return null;
        }

        public RESINFO.PrivilegeCfg getPrivilegeCfgRow(PkgCS.VIP_PRIVILEGE_TYPE nType, int times = 1) {
            return getPrivilegeCfgRow((int)nType, times);
        }

        /// <summary>
        /// Returns the price for that use, or 0 when no row matches, so a missing row looks the
        /// same as a row priced at 0.
        /// </summary>
        public int getAttribPrice(int eType, int times = 1) {
            var cfg = getPrivilegeCfgRow(eType, times);
            if (cfg != null) {
                return cfg.iPrice;
            }

            return 0;
        }
        public int getAttribPrice(PkgCS.VIP_PRIVILEGE_TYPE eType, int times = 1)
        {
            return getAttribPrice((int)eType, times);
        }

        public int getVipLevelMax
        {
            get{
                return mVipLvMax;
            }
        }

		/// <summary>
		/// Bonus lookups by level; an unlisted level yields 0 here.
		/// </summary>
		public int getHeartRecSpeedAdd(int vipLv)
		{
            RESINFO.VIPAdd vipInfo;
            if (!mDictVipAdd.TryGetValue(vipLv, out vipInfo))
			{
				return 0;
			}
			return vipInfo.nHeartRecSpeedAdd;
		}
		
        public int getHeartRecLimitAdd(int vipLv)
        {
            RESINFO.VIPAdd vipInfo;
            if (!mDictVipAdd.TryGetValue(vipLv, out vipInfo))
            {
                return 0;
            }
            return vipInfo.nHeartRecLimitAdd;
        }

        /// <summary>
        /// Returns null when the level has no bonus row.
        /// </summary>
        public RESINFO.VIPAdd getVipAddByLv(int vipLv)
		{
            RESINFO.VIPAdd vipInfo;
            if (!mDictVipAdd.TryGetValue(vipLv, out vipInfo))
			{
				return null;
			}
			return vipInfo;

		}
		
		/// <summary>
		/// Returns null when there is no text for the type.
		/// </summary>
		public string getVipText(int eType) 
		{
			string vipText;
            if (!mDictVipText.TryGetValue(eType, out vipText))
			{
				return null;
			}
			return vipText;
		}

        /// <summary>
        /// Returns null for an unlisted level.
        /// </summary>
        public RESINFO.VIPBaseInfo getVIPBaseInfo(int vipLv) {
            if (mDictVipBaseInfo.ContainsKey(vipLv))
            {
                return mDictVipBaseInfo[vipLv];
            }
            return null;
        }

        //增加了编队数量的VIP等级 大于目前等级
        public int GetCanAddArmyTeamNumVipLevel()
        {
            // Walks upward one level at a time from the current level and returns the first level
            // whose troop limit bonus beats the current one. Returning 0 means no higher level
            // adds troops. Example: the current level 2 adds 5, level 3 adds 5 and level 4 adds 6,
            // so 4 is returned.
            int iLevel = PlayerVipInfo.CurrentVipLv;
            // If the current tier has no bonus row, cur is null and counts as no troop bonus.
            var cur = getVipAddByLv(iLevel);
            // The loop stops at the first level with no bonus row, so a gap in the table hides
            // every level above it.
            while (true)
            {
                ++iLevel;
                var Next = getVipAddByLv(iLevel);
                if (Next == null)
                    break;

                if (Next.nTroopsLimitAdd > (cur != null ? cur.nTroopsLimitAdd : 0))
                    return iLevel;
            }

            return 0;
        }
    }
}
