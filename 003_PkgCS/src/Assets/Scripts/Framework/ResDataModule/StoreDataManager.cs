/*
 * Keeps two lookup tables of store configuration: store base records keyed by store id, and active
 * patterns keyed by pattern id. Both are built from binary table data fetched through
 * ResDataModule. The constructor loads each table and registers a handler that decodes new bytes
 * and rebuilds the matching table. The query methods read store records and follow their pattern
 * ids into the second table.
 */
using System;
using Assets.Scripts.Common;
using ResDataModule = Assets.Scripts.Framework.ResDataModule.ResDataModule;

namespace Assets.Scripts.Framework.ResDataModule
{
    class StoreDataManager : ResDataSingleton<StoreDataManager>
    {
        /// <summary>
        /// Rebuilt wholesale by ResetStoreBaseInfoData, where a later record with the same
        /// dwStoreId replaces an earlier one.
        /// </summary>
        KV<uint, RESINFO.StoreBaseInfo> mDictStoreBaseInfo;
        KV<uint, RESINFO.StoreActivePattern> mDictStoreActivePattern;

        public StoreDataManager()
        {
            var resManager = Singleton<ResDataModule>.Instance();
            // The handler passed here receives new bytes, decodes them and calls the same reset
            // used below, so the first load and later updates fill the table the same way.
            var storeBaseInfos = resManager.GetTdrData<RESINFO.StoreBaseInfo>("StoreBaseInfo.bin", OnStoreBaseInfoUpdated);
            ResetStoreBaseInfoData(storeBaseInfos);

            var storeActivePatterns = resManager.GetTdrData<RESINFO.StoreActivePattern>("StoreActivePattern.bin", onStoreActivePatternUpdated);
            ReseStoreActivePatternData(storeActivePatterns);
        }

        public void OnStoreBaseInfoUpdated(byte[] inData)
        {
            var resManager = Singleton<ResDataModule>.Instance();
            RESINFO.StoreBaseInfo[] data = resManager.GetTdrData<RESINFO.StoreBaseInfo>(inData);
            ResetStoreBaseInfoData(data);
        }

        public void onStoreActivePatternUpdated(byte[] inData)
        {
            var resManager = Singleton<ResDataModule>.Instance();
            RESINFO.StoreActivePattern[] data = resManager.GetTdrData<RESINFO.StoreActivePattern>(inData);
            ReseStoreActivePatternData(data);
        }

        public void ResetStoreBaseInfoData(RESINFO.StoreBaseInfo[] data)
        {
            if (mDictStoreBaseInfo == null)
            {
                mDictStoreBaseInfo = new KV<uint, RESINFO.StoreBaseInfo>();
            }
            else
            {
                // Clearing instead of merging means a store missing from the new data can no
                // longer be found.
                mDictStoreBaseInfo.Clear();
            }
            for (int i = 0; i < data.Length; ++i)
            {
                mDictStoreBaseInfo[data[i].dwStoreId] = data[i];
            }
        }

        public void ReseStoreActivePatternData(RESINFO.StoreActivePattern[] data)
        {
            if (mDictStoreActivePattern == null)
            {
                mDictStoreActivePattern = new KV<uint, RESINFO.StoreActivePattern>();
            }
            else
            {
                mDictStoreActivePattern.Clear();
            }
            for (int i = 0; i < data.Length; ++i)
            {
                mDictStoreActivePattern[data[i].dwPatternId] = data[i];
            }
        }

        public RESINFO.StoreBaseInfo GetStoreBaseInfoById(uint storeId)
        {
            if (mDictStoreBaseInfo.ContainsKey(storeId))
            {
                return mDictStoreBaseInfo[storeId];
            }
            // Unknown ids give null, and each getter below checks for it before reading fields.
            return null;
        }

        public string GetStoreNameById(uint storeId)
        {
            var storeBaseInfo = GetStoreBaseInfoById(storeId);
            if (storeBaseInfo != null)
            {
                return StringUtility.UTF8BytesToString(storeBaseInfo.szStoreName);
            }
            return "";
        }

        public UInt32 GetUnlockLevelById(uint storeId)
        {
            var storeBaseInfo = GetStoreBaseInfoById(storeId);
            if (storeBaseInfo != null)
            {
                return storeBaseInfo.wUnlockLevel;
            }
            // An unknown store also yields 0, so callers cannot tell it apart from a store whose
            // unlock level is 0.
            return 0;
        }

        /// <summary>
        /// Walks the store's pattern ids in order and returns the value of the first pattern whose
        /// type is 1. For example, patterns 5 (type 2) and 7 (type 1, value 3) give 3. An unknown
        /// store or no matching pattern gives 0.
        /// </summary>
        public int GetActiveVipLv(uint storeId)
        {
            RESINFO.StoreBaseInfo storeBaseInfo = GetStoreBaseInfoById(storeId);
            RESINFO.StoreActivePattern pattern = null;
            if (storeBaseInfo != null)
            {
                // Only the first nActivePatternNum entries of astActivePatterns are read, and ids
                // without a pattern record are skipped.
                for (int i = 0; i < storeBaseInfo.nActivePatternNum; ++i)
                {
                    pattern = GetStoreActivePattern((uint)storeBaseInfo.astActivePatterns[i].nID);
                    if (pattern != null && pattern.nPatternType == 1)
                    {
                        return pattern.nPatternValue;
                    }
                }
            }
            return 0;
        }

        public bool IsStoreUnLock(uint storeId, int passedLv)
        {
            var storeBaseInfo = GetStoreBaseInfoById(storeId);
            // The comparison is inclusive. With wUnlockLevel 10, passedLv 10 gives true and 9
            // gives false. An unknown store is always locked.
            if (storeBaseInfo != null && storeBaseInfo.wUnlockLevel <= passedLv)
            {
                return true;
            }
            return false;
        }


        public RESINFO.StoreActivePattern GetStoreActivePattern(uint patternId)
        {
            if (mDictStoreActivePattern.ContainsKey(patternId))
            {
                return mDictStoreActivePattern[patternId];
            }
            return null;
        }
    }
}
