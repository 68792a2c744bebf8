/*
 * Builds two read-only tables for a PvP mode from binary resource files: level ids taken from the
 * level config, and display-ready reward brackets derived from the reward config. The constructor
 * fetches both files through ResDataModule and passes an update handler with each. Each handler
 * decodes the raw bytes and reruns the matching Reset method.
 */
using Assets.Scripts.Common;

namespace Assets.Scripts.Framework.ResDataModule
{
    /// <summary>
    /// One reward bracket covers ranks StartRank through EndRank. It holds a localized rank label
    /// and one string per award item, and each of those strings holds only the item's count.
    /// </summary>
    public class DotaPVPReward
    {
        public int StartRank;
        public int EndRank;
        public string RankStr;
        public string[] awardStr;
    }

    public class DotaPvPDataManager : ResDataSingleton<DotaPvPDataManager>
    {
        private int[] mLevelIds;
        private DotaPVPReward[] mRewardData;
        public DotaPVPReward[] RewardData
        {
            get { return mRewardData; }
        }

        public DotaPvPDataManager()
        {
            var mgr = Singleton<ResDataModule>.Instance();
            var data = mgr.GetTdrData<RESINFO.ResDotaPvPLevelConfig>("ResDotaPvPLevelConfig.bin", OnDotaPvpLevelConfigDataUpdated);
            var data2 = mgr.GetTdrData<RESINFO.ResDotaPVPRewardConfig>("ResDotaPVPRewardConfig.bin", OnDotaPvpRewardConfigDataUpdated);
            ResetDotaPvpLevelConfigData(data);
            ResetDotaPVPRewardConfigData(data2);
        }

        public void OnDotaPvpLevelConfigDataUpdated(byte[] inData)
        {
            var mgr = Singleton<ResDataModule>.Instance();
            var data = mgr.GetTdrData<RESINFO.ResDotaPvPLevelConfig>(inData);
            ResetDotaPvpLevelConfigData(data);
        }

        public void ResetDotaPvpLevelConfigData(RESINFO.ResDotaPvPLevelConfig[] inData)
        {
            // Only inData[0] is read, and any further rows are ignored. When the array is empty or
            // nLevelNum is zero or less, mLevelIds keeps its previous value, which is null before
            // any successful load.
            if (inData.Length > 0)
            {
                int levelCount = inData[0].nLevelNum;
                if (levelCount > 0)
                {
                    mLevelIds = new int[levelCount];
                    for (int i = 0; i < levelCount; i++)
                    {
                        // LevelID must hold at least nLevelNum entries, or this indexing throws.
                        mLevelIds[i] = inData[0].LevelID[i];
                    }
                }
            }
        }

        public void OnDotaPvpRewardConfigDataUpdated(byte[] inData)
        {
            var mgr = Singleton<ResDataModule>.Instance();
            var data = mgr.GetTdrData<RESINFO.ResDotaPVPRewardConfig>(inData);
            ResetDotaPVPRewardConfigData(data);
        }

        public void ResetDotaPVPRewardConfigData(RESINFO.ResDotaPVPRewardConfig[] inData)
        {
            string strFormat = Localization.Get("PVP_AwardRankText_Rank_Single");
            string secondStrFormat = Localization.Get("PVP_AwardRankText_Rank_Double");
            var rewardCount = inData.Length;
            mRewardData = new DotaPVPReward[rewardCount];
            for (int i = 0; i < rewardCount; i++)
            {
                var item = inData[i];
                var pvpItem = new DotaPVPReward();
                pvpItem.StartRank = (int)item.dwStartRank;
                pvpItem.EndRank = (int)item.dwEndRank;
                // A single-rank bracket such as 3 to 3 uses the single-rank format with 3 as its
                // argument. A range such as 4 to 10 uses the double format with 4 and 10.
                if (pvpItem.StartRank == pvpItem.EndRank)
                {
                    pvpItem.RankStr = string.Format(strFormat, item.dwEndRank);
                }
                else
                {
                    pvpItem.RankStr = string.Format(secondStrFormat, item.dwStartRank, item.dwEndRank);
                }
                pvpItem.awardStr = new string[item.bAwardCount];
                for (int j = 0; j < item.bAwardCount; j++)
                {
                    // From each of the first bAwardCount items, only dwCount is kept, as text.
                    pvpItem.awardStr[j] = item.astAwardItems[j].dwCount.ToString();
                }
                mRewardData[i] = pvpItem;
            }
        }

        public int[] GetLevelIds()
        {
            return mLevelIds;
        }
    }
}
