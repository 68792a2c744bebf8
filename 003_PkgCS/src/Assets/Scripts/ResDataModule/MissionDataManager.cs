/*
 * Indexes the mission table two ways: by level and difficulty to the positions of that pair's
 * missions, and by mission id to a single position. Both maps hold indexes into mData, so
 * ResetData clears them and replaces mData together. The constructor passes OnDataUpdated to the
 * module so that new bytes rebuild all three.
 */
using Assets.Scripts.Framework.ResDataModule;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Common;

namespace Assets.Scripts.ResDataModule
{
    public class MissionDataManager : ResDataSingleton<MissionDataManager>
    {
        /// <summary>
        /// The key comes from MakeLevelKey. Each value lists mission indexes in table order.
        /// </summary>
        Dictionary<uint, List<int>> mLevelIDToMissionIndexMap;
        Dictionary<ushort, int> mMissionIDToMissionIndexMap;
        RESINFO.ResMissionConfig[] mData;

        public MissionDataManager()
        {
            mLevelIDToMissionIndexMap = new Dictionary<uint, List<int>>();
            mMissionIDToMissionIndexMap = new Dictionary<ushort, int>();
            var module = Singleton<Assets.Scripts.Framework.ResDataModule.ResDataModule>.Instance();
            RESINFO.ResMissionConfig[] inData = module.GetTdrData<RESINFO.ResMissionConfig>("ResMissionConfig.bin",
                OnDataUpdated);
            ResetData(inData);
        }

        public void ResetData(RESINFO.ResMissionConfig[] inData)
        {
            mLevelIDToMissionIndexMap.Clear();
            mMissionIDToMissionIndexMap.Clear();
            mData = inData;
            for (int i = 0; i < mData.Length; ++i)
            {
                RESINFO.ResMissionConfig mission = mData[i];
                uint key = MakeLevelKey(mission.wLID, mission.wDifficulty);
                if (mLevelIDToMissionIndexMap.ContainsKey(key))
                {
                    mLevelIDToMissionIndexMap[key].Add(i);
                }
                else
                {
                    List<int> infoList = new List<int>(3);
                    infoList.Add(i);
                    mLevelIDToMissionIndexMap.Add(key, infoList);
                }
                // On a repeated mission id the first row's index is kept and a warning is logged.
                if (!mMissionIDToMissionIndexMap.ContainsKey(mission.wID))
                {
                    mMissionIDToMissionIndexMap.Add(mission.wID, i);
                }
                else
                {
                    ssLogger.LogWarning("重复的任务ID:{0}", mission.wID);
                }
            }
        }

        public IEnumerable<RESINFO.ResMissionConfig> GetLevelMission(ushort levelId, ushort difficult)
        {
            uint key = MakeLevelKey(levelId, difficult);
            // Returns null rather than an empty sequence when the pair has no missions.
            if (!mLevelIDToMissionIndexMap.ContainsKey(key))
                return null;
            List<int> infoList = mLevelIDToMissionIndexMap[key];
            // Select is deferred, so mData is read when the caller enumerates, not here.
            IEnumerable<RESINFO.ResMissionConfig> missions =
                infoList.Select(x => mData[x]);
            return missions;
        }

        public RESINFO.ResMissionConfig GetMissionByID(ushort mid)
        {
            if (mMissionIDToMissionIndexMap.ContainsKey(mid))
            {
                var index = mMissionIDToMissionIndexMap[mid];
                return this.mData[index];
            }
            else
            {
                return null;
            }

        }

        public void OnDataUpdated(byte[] inData)
        {
            Assets.Scripts.Framework.ResDataModule.ResDataModule module = Singleton<Assets.Scripts.Framework.ResDataModule.ResDataModule>.Instance();
            RESINFO.ResMissionConfig[] newData = module.GetTdrData<RESINFO.ResMissionConfig>(inData);

            ResetData(newData);
        }

        uint MakeLevelKey(ushort levelId, ushort difficult)
        {
            // Difficulty goes in the upper 16 bits and the level id in the lower 16, so distinct
            // pairs never collide. For example, level 12 with difficulty 2 gives 2 × 65536 + 12 =
            // 131084.
            return ((uint)difficult << 16) + levelId;
        }
    }
}
