/*
 * Keeps the player's level progress in static state: one LevelRecord per level in a list where
 * level n sits at index n-1, per-area score totals, a mission bitset, the saved tower selection
 * and the best score. Update rebuilds everything from a server snapshot after Reset, and
 * UpdateLevelRecordInfo folds in one finished run. Both end in RefreshLevelProgress, whose
 * per-difficulty pass counts feed LevelPassCount, IsLevelAvailable and the hard-mode unlock rules.
 * Mission n is stored as bit (n-1)%8 of byte (n-1)/8.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Common;
using Assets.Scripts.Framework.ResDataModule;
using Assets.Scripts.ResDataModule;
using PkgCS;
using RESINFO;

namespace Assets.Scripts.Info
{
    /// <summary>
    /// 关卡的记录
    /// </summary>
    public class LevelRecord
    {
        /// <summary>
        /// Each of these three-entry arrays is indexed by difficulty; an Evaluate of 0 means that
        /// difficulty of the level is not passed.
        /// </summary>
        public uint[] Evaluate = new uint[3];
        public uint MaxScore = 0; //最高得分
        public bool[] IsClearAllItem = new bool[3];
        public uint[] LeftThroughNum = new uint[3]; //剩余通关次数

        /// <summary>
        /// 这个关卡是否通关
        /// </summary>
        public bool IsLevelPassed { get { return Evaluate != null && Evaluate[0] != 0; } }

        public LevelRecord()
        {
        }

        public LevelRecord(OneLevelStage data)
        {
            Evaluate[0] = data.szStar[0];
            Evaluate[1] = data.szStar[1];
            Evaluate[2] = data.szStar[2];
            MaxScore = data.dwScore;
            // Convert.ToBoolean turns any non-zero value into true.
            IsClearAllItem[0]=Convert.ToBoolean(data.szIsClearAll[0]);
            IsClearAllItem[1]=Convert.ToBoolean(data.szIsClearAll[1]);
            IsClearAllItem[2]=Convert.ToBoolean(data.szIsClearAll[2]);
            LeftThroughNum[0] = data.ThroughNum[0];
            LeftThroughNum[1] = data.ThroughNum[1];
            LeftThroughNum[2] = data.ThroughNum[2];
        }
    }

    public class AreaRecord
    {
        public uint MaxScore = 0; //最高得分
    }

    /// <summary>
    /// 所有关卡的记录
    /// </summary>
    public class LevelRecordInfo
    {
        public const int MISSION_MAX = 8192; /*关卡任务最多的个数*/

        private static List<uint> m_selectTowerData = new List<uint>();
        public static List<uint> SelectTowerData
        {
            get { return m_selectTowerData; }
            set { m_selectTowerData = value; } 
        }
        public delegate void OnLevelRecordUpdate();
        public static OnLevelRecordUpdate LevelRecordUpdateDelg;
        /// <summary>
        /// 8192 / 8 + 1 = 1025 bytes, enough to hold a bit for every mission id from 1 to 8192.
        /// </summary>
        public static byte[] MissionRecord = new byte[MISSION_MAX / 8 + 1];
        private static readonly List<LevelRecord> mAllLevelRecords = new List<LevelRecord>();
        private static readonly int[] mLevelPassCount = new int[3];
        private static readonly List<AreaRecord> mAllAreaRecords = new List<AreaRecord>();
        private static uint mLevelBestScore;
        /// <summary>
        /// Returned by GetLevelRecord for every level that has no record, so all such lookups share
        /// this one object.
        /// </summary>
        private static readonly LevelRecord EmptyRecord = new LevelRecord();

        /*
         * 已经通过的关卡数量
         */
        public static int LevelPassCount { get { return mLevelPassCount[0]; } }

        /// <summary>
        /// Sum of the leading pass counts of all difficulties.
        /// </summary>
        public static int AllDiffLevelPassCount
        {
            get
            {
                int nRet = 0;
                for (int index = 0; index < mLevelPassCount.Length; ++index)
                {
                    nRet += mLevelPassCount[index];
                }
                return nRet;
            }
        }

        /// <summary>
        /// Returns the live array, not a copy.
        /// </summary>
        public static int[] LevelPassCountArray { get { return mLevelPassCount; } }

        /// <summary>
        /// 所有关卡的最高得分
        /// </summary>
        public static uint LevelBestScore { get { return mLevelBestScore; } }

        /// <summary>
        /// Compares the easy-mode pass count with the unlock level from the global config.
        /// </summary>
        public static bool EndlessModeEnable { get { return LevelPassCount >= GlobalConfig.Instance().ResData.wEndlessModeUnlockLevelID; } }

        public static int UnlockedAreaCount
        {
            get
            {
                // Area id of the level just after the last recorded one; with 12 records this asks
                // for the area of level 13.
                return LevelDataManager.Instance().GetLevelAreaID((ushort)(mAllLevelRecords.Count + 1));
            }
        }

        /*
         * 获得某一关卡的记录
         */
        public static LevelRecord GetLevelRecord(int levelID)
        {
            // Level IDs are 1-based. Unknown levels get a shared empty record, so callers that
            // write (see SetLevelBlockCleared) create the level's own record first.
            if (levelID > 0 && mAllLevelRecords.Count >= levelID)
            {
                return mAllLevelRecords[levelID - 1];
            }
            return EmptyRecord;
        }

        /// <summary>
        /// 确认这个levelID是否可以被进入
        /// </summary>
        /// <param name="levelID">关卡ID levelID的从1开始的</param>
        /// <returns>true可以，false不行</returns>
        public static bool IsLevelAvailable(int levelID, int diff)
        {
            // A level is open up to one past the pass count of its difficulty: with 5 passed
            // levels, ids up to 6 pass this check. diff must be 0 to 2 to index the array.
            if (levelID < 0 || levelID > LevelPassCountArray[diff] + 1)
            {
                return false;
            }

            // Harder difficulties also depend on the easy pass count through IsHardLevelUnlocked.
            if (diff != (int)LevelDifficultyType.EASY && !IsHardLevelUnlocked(levelID))
            {
                return false;
            }

            // Rejects levels whose area id is beyond the number of areas the global config opens.
            if( GlobalConfig.Instance().OpenAreaCount < LevelDataManager.Instance().GetLevelAreaID((ushort)levelID) )
            {
                return false;
            }

            // A level without config data, or one whose minimum player level is above the
            // player's, cannot be entered.
            ResLevelCryptoConfig pLevelConfig = LevelDataManager.Instance().GetLevelConfig((ushort)levelID);
            if(pLevelConfig == null)
            {
                return false;
            }
            if (Singleton<PlayerGameInfo>.Instance().Level.Value < pLevelConfig.wMinPlayerLv)
            {
                return false;
            }


            return true;
        }

        public static bool IsHardLevelUnlocked(int levelID)
        {
            return LevelPassCount >= GetHardLevelUnlockCondition(levelID);
        }

        /// <summary>
        /// Returns the larger of levelID and wHaldUnlockLevelID: with that value at 10, level 4
        /// needs 10 easy passes and level 15 needs 15.
        /// </summary>
        public static int GetHardLevelUnlockCondition(int levelID)
        {
            if (levelID > GlobalConfig.Instance().ResData.wHaldUnlockLevelID)
            {
                return levelID;
            }
            return GlobalConfig.Instance().ResData.wHaldUnlockLevelID;
        }

        public static int GetHardLevelUnlockLevelCnt()
        {
            int nFinLevel = LevelPassCount;
            // Returns 0 until the easy pass count reaches wHaldUnlockLevelID.
            if (nFinLevel < GlobalConfig.Instance().ResData.wHaldUnlockLevelID)
            {
                return 0;
            }

            // Returns the pass count itself when it equals GetAreaEndLevelCnt of its own area,
            // else GetAreaEndLevelCnt of the area before. With values 10 and 20 for areas 1 and 2,
            // 15 passes fall in area 2; 20 is not 15, so the result is 10.
            ushort nArea = LevelDataManager.Instance().GetLevelAreaID((ushort)nFinLevel);
            int nFinLevelCnt = LevelDataManager.Instance().GetAreaEndLevelCnt(nArea);
            if (nFinLevelCnt == nFinLevel)
            {
                return nFinLevel;
            }

            return LevelDataManager.Instance().GetAreaEndLevelCnt((ushort)(nArea - 1));
        }

        /// <summary>
        /// 判断一个关卡任务是否完成
        /// </summary>
        /// <param name="missionId">基于1的关卡任务ID</param>
        /// <returns></returns>
        public static bool IsMissionFinished(int missionId)
        {
            // Ids outside 1..MISSION_MAX read as unfinished instead of indexing past the array.
            if (missionId <= 0 || missionId > MISSION_MAX)
                return false;

            // Mission 10 gives byte 1, bit 1, mask 2.
            int nElementIndex = (missionId - 1) / 8;
            int nBitIndex = (missionId - 1) % 8;
            int nMask = 1 << nBitIndex;
            int nBit = MissionRecord[nElementIndex];
            return (nBit & nMask) != 0;
        }

        public static bool IsLevelMissionFinished(int levelID, int difficult)
        {
            IEnumerable<ResMissionConfig> missionGroup = MissionDataManager.Instance().GetLevelMission((ushort)levelID, (ushort)difficult);
            // A level with no mission group counts as not finished. An empty group counts as
            // finished, because the loop never finds an unfinished mission.
            if (missionGroup != null)
            {
                foreach (var pMission in missionGroup)
                {
                    if (!IsMissionFinished(pMission.wID))
                    {
                        return false;
                    }
                }
                return true;
            }
            return false;
        }

        public static bool IsAnyLevelMissionFinished(int levelID, int difficult)
        {
            IEnumerable<ResMissionConfig> missionGroup = MissionDataManager.Instance().GetLevelMission((ushort)levelID, (ushort)difficult);
            // Null and empty groups both give false.
            if (missionGroup != null)
            {
                foreach (var pMission in missionGroup)
                {
                    if (IsMissionFinished(pMission.wID))
                    {
                        return true;
                    }
                }
                return false;
            }
            return false;
        }

        public static int GetLevelMissionFinishedCount(int levelID, int difficult)
        {
            int nRet = 0;
            // Counts finished missions; 0 when the level has no mission group.
            IEnumerable<ResMissionConfig> missionGroup = MissionDataManager.Instance().GetLevelMission((ushort)levelID, (ushort)difficult);
            if (missionGroup != null)
            {
                foreach (var pMission in missionGroup)
                {
                    if (IsMissionFinished(pMission.wID))
                    {
                        ++nRet;
                    }
                }
            }
            return nRet;
        }
        /// <summary>
        /// 获取Level是否通关
        /// </summary>
        public static bool IsLevelBlockCleared(int levelID, int difficult)
        {
            // Unknown levels read the shared empty record; difficult must be 0 to 2.
            LevelRecord uLevelRecord = GetLevelRecord(levelID);
            return uLevelRecord.IsClearAllItem[difficult];
        }

        /// <summary>
        /// 设置关卡通关
        /// </summary>
        /// <param name="levelID"></param>
        public static void SetLevelBlockCleared(int levelID,int difficult)
        {
            // Without this check, a non-positive id would skip the padding and the write would
            // land on the shared empty record.
            if (levelID <= 0)
            {
                return;
            }
            while (mAllLevelRecords.Count < levelID) //把中间没有数据的补上
            {
                mAllLevelRecords.Add(new LevelRecord());
            }
            LevelRecord uLevelRecord = GetLevelRecord(levelID);
            uLevelRecord.IsClearAllItem[difficult]=true;
        }

        public static void SetLevelBlockNotCleared(int levelID, int difficult)
        {
            // There is no padding here: for an unknown level the write lands on the shared empty
            // record.
            LevelRecord uLevelRecord = GetLevelRecord(levelID);
            uLevelRecord.IsClearAllItem[difficult] = false;
        }

        /// <summary>
        /// 设置一个关卡任务任务状态
        /// </summary>
        /// <param name="missionId">基于1的关卡任务ID</param>
        /// <returns></returns>
        public static void SetMissionRecord(int missionId, bool isFinished)
        {
            if (missionId <= 0 || missionId > MISSION_MAX)
                return;

            // Setting ORs the bit in; clearing ANDs with its inverse, so other missions in the
            // same byte keep their state. Mission 10 is cleared with mask 0xFD on byte 1.
            int nElementIndex = (missionId - 1) / 8;
            int nBitIndex = (missionId - 1) % 8;
            byte mask = 0;
            if (isFinished)
            {
                mask = (byte)(1 << nBitIndex);
                MissionRecord[nElementIndex] |= mask;
            }
            else
            {
                mask = (byte)~(1 << nBitIndex);
                MissionRecord[nElementIndex] &= mask;
            }
        }

        public static void Reset()
        {
            mAllLevelRecords.Clear();
            mAllAreaRecords.Clear();
            // A new zeroed array replaces the old one instead of clearing it in place.
            MissionRecord = new byte[MISSION_MAX / 8 + 1];
            SelectTowerData.Clear();
            // With the lists empty, this sets every pass count to 0. mLevelBestScore is left as it
            // was.
            RefreshLevelProgress();
        }
        
        public static void Update(LevelStageData recordData, QuestData questData)
        {
            // Reset comes first so that records, bits and tower ids from before do not mix with
            // the snapshot.
            Reset();
            //通关记录
            for (int i = 0; i < recordData.wLevelCount; ++i)
            {
                OneLevelStage levelData = recordData.astLevelList[i];
                // The i-th server entry becomes the record of level i+1.
                mAllLevelRecords.Add(new LevelRecord(levelData));
            }
            mLevelBestScore = recordData.dwBestScore;

            //area记录
            for (int i = 0; i < recordData.wAreaNum; ++i)
            {
                AreaData areaData = recordData.astAreaList[i];
                mAllAreaRecords.Add(new AreaRecord { MaxScore = areaData.dwTotalScore });
            }

            //任务记录
            for (int i = 0; i < questData.wCount; i++)
            {
                // wCount must not exceed 1025, the length of the bitset.
                MissionRecord[i] = questData.szFinishByte[i];
            }

            if (LevelRecordUpdateDelg != null)
            {
                // Listeners are called at this point, before the tower ids are added and before
                // RefreshLevelProgress runs.
                LevelRecordUpdateDelg();
            }
            //选塔数据
            for (int i = 0; i < recordData.stStageSelectTowerInfo.bSaveTowerIdCnt; i++)
            {
                SelectTowerData.Add(recordData.stStageSelectTowerInfo.SaveTowerIdList[i]);
            }
            RefreshLevelProgress();
        }

        /*
         * 修改一个关卡的信息
         */
        public static void UpdateLevelRecordInfo(int levelID, uint difficulty, uint score, uint evaluate)
        {
            while (mAllLevelRecords.Count < levelID) //把中间没有数据的补上
            {
                mAllLevelRecords.Add(new LevelRecord());
            }
            LevelRecord levelRecord = mAllLevelRecords[levelID - 1];
            // addScore is only the rise over the old best: a best of 800 and a score of 1000 give
            // 200, while a score of 700 gives 0, so MaxScore ends as the maximum.
            uint addScore = score > levelRecord.MaxScore ? score - levelRecord.MaxScore : 0;
            levelRecord.MaxScore += addScore;
            // difficulty must be 0 to 2; the higher rating is kept.
            levelRecord.Evaluate[difficulty] = Math.Max(levelRecord.Evaluate[difficulty], evaluate);

            // The area total grows by the same amount as the level's best score; the area list is
            // padded so that area n sits at index n-1.
            if (addScore != 0)
            {
                ushort areaID = LevelDataManager.Instance().GetLevelAreaID((ushort)levelID);
                while (mAllAreaRecords.Count < areaID) //把中间没有数据的补上
                {
                    mAllAreaRecords.Add(new AreaRecord());
                }
                mAllAreaRecords[areaID - 1].MaxScore += addScore;
            }

            mLevelBestScore = Math.Max(score, mLevelBestScore);
            RefreshLevelProgress();
        }

        /// <summary>
        /// Each difficulty's pass count is the number of leading records with a non-zero Evaluate
        /// for it. Easy ratings 3, 2, 0, 1 give 2: the pass on the fourth level does not count past
        /// the gap.
        /// </summary>
        private static void RefreshLevelProgress()
        {
            for (int i = 0; i < (int)LevelDifficultyType.MAX_DIFFICULT; ++i)
            {
                mLevelPassCount[i] = mAllLevelRecords.Count;
                for (int j = 0; j < mAllLevelRecords.Count; ++j)
                {
                    if (mAllLevelRecords[j].Evaluate[i] == 0)
                    {
                        mLevelPassCount[i] = j;
                        break;
                    }
                }
            }
        }
    }
}
