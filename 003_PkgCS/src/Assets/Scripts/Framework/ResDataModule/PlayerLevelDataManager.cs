/*
 * Holds the player level table loaded from "LevelData.bin" and answers level-up questions against
 * it. OnDataUpdated rebuilds the table keyed by level and records the highest level present. It is
 * registered as the reload callback, so later data updates rebuild the table the same way.
 * NormalizeExp carries surplus or negative experience across level boundaries by using each
 * level's required experience.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Common;
using RESINFO;

namespace Assets.Scripts.Framework.ResDataModule
{
    class PlayerLevelDataManager : ResDataSingleton<PlayerLevelDataManager>
    {
        readonly Dictionary<uint, LevelData> mLevelData = new Dictionary<uint, LevelData>();

        uint mMaxLevel = 0;

        /// <summary>
        /// Clamps the requested level to the highest loaded level first. With a maximum of 50,
        /// asking for 80 returns level 50's row. A gap in the table gives null.
        /// </summary>
        public LevelData this[uint uLevel]
        {
            get
            {
                LevelData data = null;
                uint level = Math.Min(mMaxLevel, uLevel);
                mLevelData.TryGetValue(level, out data);
                return data;
            }
        }

        public int MaxLevel
        {
            get { return (int)mMaxLevel; }
        }

        public PlayerLevelDataManager()
        {
            // The constructor does the initial load. inData is ignored, because OnDataUpdated
            // always fetches the file itself.
            OnDataUpdated(null);
        }

        public void OnDataUpdated(byte[] inData)
        {
            LevelData[] result = Singleton<ResDataModule>.Instance().GetTdrData<LevelData>("LevelData.bin", OnDataUpdated);
            // A null result leaves the previous table and maximum unchanged.
            if (result != null)
            {
                mLevelData.Clear();
                mMaxLevel = 0;
                for (int i = 0; i < result.Length; i++)
                {
                    uint lv = (uint)(result[i].iLv);
                    mLevelData[lv] = result[i];
                    mMaxLevel = Math.Max(mMaxLevel, lv);
                }
            }
        }

        #region 升级相关

        public uint GetLevelUpExp(uint level)
        {
            LevelData levelData = null;
            mLevelData.TryGetValue(level, out levelData);

            // An unknown level reports 99999999, a requirement that ordinary experience amounts
            // will not reach.
            return levelData == null ? 99999999u : levelData.dwExp;
        }
        public uint GetHeartRecoveryLimit(uint level)
        {
            LevelData levelData;
            mLevelData.TryGetValue(level, out levelData);
            
            return levelData == null ? 0 : levelData.dwHeartRecoveryLimit;
        }

        /// <summary>
        /// 归一化经验
        /// </summary>
        /// <param name="level"></param>
        /// <param name="exp"></param>
        /// <returns></returns>
        public bool NormalizeExp(ref int level, ref int exp)
        {
            bool upgrade = false;

            LevelData levelData = null;
            if (exp == 0)
            {
                return upgrade;
            }

            if (exp > 0)
            {
                //升级
                while (mLevelData.TryGetValue((uint)level, out levelData))
                {
                    if (exp < levelData.dwExp)
                    {
                        break;
                    }
                    exp -= (int)levelData.dwExp;
                    level++;
                    upgrade = true;
                }
            }
            else
            {
                //降级
                while (level > 1 && exp < 0 && mLevelData.TryGetValue((uint)(level - 1), out levelData))
                {
                    exp += (int)levelData.dwExp;
                    level--;
                    upgrade = true;
                }
            }

            return upgrade;
        }

        #endregion
    }
}
