/*
 * Loads monster configuration tables through the ResDataModule singleton and turns their rows into
 * runtime spawn-batch and monster-stat objects. Construction runs OnDataUpdated, which reads the
 * summon, PvP summon, call, parameter, colour and mesh tables into fields and passes itself to
 * every table read as the reload callback. Per-level batch rows and neutral rows are read lazily,
 * wrapped as ResBatchMonsterCryptoInfo, and cached in dictionaries keyed by level id, with neutral
 * rows also keyed by level and area. Several query methods go through LoadLevelMonsterData and
 * then convert rows with GetBatchInfoByLevel or BuildBatchMonsterInfo into spawn batches, or with
 * BuildMonsterParam into MonsterParam stat blocks that read the shared parameter table.
 * ClearLevelMonsterData drops the per-level caches, so the next request re-reads the batch tables.
 */
using Assets.Scripts.Common;
using Assets.Scripts.Scripts3D.Core.FSM;
using System.Collections.Generic;
using UnityEngine;


namespace Assets.Scripts.Framework.ResDataModule
{
    
    /// <summary>
    /// Resource-data singleton that holds monster tables. Level data is filled on demand by
    /// LoadLevelMonsterData or PreLoadLevelMonsterData and kept until ClearLevelMonsterData
    /// replaces the dictionaries.
    /// </summary>
    public class MonsterDataManager : ResDataSingleton<MonsterDataManager>
    {

        /// <summary>
        /// Every row of the summon table, wrapped in table order. Stays null until OnDataUpdated
        /// sees a non-empty summon table. GetSummonInfoByLevel uses positions in this array as
        /// batch indices.
        /// </summary>
        private ResBatchMonsterCryptoInfo[] m_SummonInfos;
        private ResBatchMonsterCryptoInfo[] m_PVPSummonInfos;
        /// <summary>
        /// Parameter rows addressed by a one-based index from a batch row. BuildMonsterParam reads
        /// entry wMonsterParamIndex - 1.
        /// </summary>
        private RESINFO.ResMonsterParamInfo[] m_MonsterParamInfos;
        /// <summary>
        /// Colour rows, each covering an inclusive range of born-cycle ids, scanned in order by
        /// GetMonsterColor.
        /// </summary>
        private RESINFO.ResMonsterColorInfo[] m_MonsterColorInfos;
        /// <summary>
        /// Flat copy of the call table. m_CallMonsterInfos holds the same rows grouped by group id.
        /// </summary>
        private RESINFO.ResCallMonsterInfo[] m_MonsterCallInfos;
        private RESINFO.EspedMonsterInfo[] m_MonsterEspedInfos;
        private RESINFO.BossMonsterInfo[] m_BossMonsterInfos;

        /// <summary>
        /// Cache of batch rows per level id. A key that is present means that level's rows have
        /// already been gathered, even when the list is empty.
        /// </summary>
        private Dictionary<int, List<ResBatchMonsterCryptoInfo>> m_LevelBatchInfos = new Dictionary<int, List<ResBatchMonsterCryptoInfo>>();
        /// <summary>
        /// Call rows grouped by wGroupId, in table order. Only OnDataUpdated fills it, and only
        /// when the call table is not empty.
        /// </summary>
        private Dictionary<int, List<RESINFO.ResCallMonsterInfo>> m_CallMonsterInfos = new Dictionary<int, List<RESINFO.ResCallMonsterInfo>>();
        /// <summary>
        /// Mesh-table rows grouped by the mesh name decoded from UTF-8 bytes. It is exposed through
        /// DicEspedMonsterInfos.
        /// </summary>
        private Dictionary<string, List<RESINFO.EspedMonsterInfo>> m_DicEspedMonsterInfos = new Dictionary<string, List<RESINFO.EspedMonsterInfo>>();

        /// <summary>
        /// Neutral rows cached per level id. Presence of a key is what stops
        /// LoadLevelNeutralSummonData from rebuilding that level.
        /// </summary>
        private Dictionary<int, List<ResBatchMonsterCryptoInfo>> m_NeutralSummonInfos = new Dictionary<int, List<ResBatchMonsterCryptoInfo>>();
        /// <summary>
        /// Neutral rows grouped by a packed key, level shifted left by 16 bits OR area. For
        /// example, level 3 and area 7 give 196608 | 7 = 196615.
        /// </summary>
        private Dictionary<int, List<ResBatchMonsterCryptoInfo>> m_NeutralSummonLAMap = new Dictionary<int, List<ResBatchMonsterCryptoInfo>>();

        public MonsterDataManager()
        {
            // The argument is not read, so null is enough. This first call loads every table field
            // and registers the reload callbacks.
            OnDataUpdated(null);
        }

        /// <summary>
        /// Runs from the constructor and again as the reload callback for each table. The call and
        /// group maps are cleared and rebuilt when their tables are not empty. The summon and
        /// PvP arrays are replaced only when their tables are not empty.
        /// </summary>
        public void OnDataUpdated(byte[] inData)
        {
            ResDataModule module = Singleton<ResDataModule>.Instance();
            // Every table read in this method passes OnDataUpdated as its callback, so a reload of
            // any one table reruns the whole method and rebuilds all fields it sets.
            RESINFO.ResBatchMonsterInfo[] tmpMonsterInfos = module.GetTdrData<RESINFO.ResBatchMonsterInfo>("ResSummonMonsterInfo.bin", OnDataUpdated);
            int index;
            if (tmpMonsterInfos.Length > 0)
            {
                m_SummonInfos = new ResBatchMonsterCryptoInfo[tmpMonsterInfos.Length];
                for (index = 0; index < tmpMonsterInfos.Length; index++)
                {
                    m_SummonInfos[index] = new ResBatchMonsterCryptoInfo();
                    // Summon rows are copied with the score adjustment turned off (false, 0). Only
                    // LoadLevelMonsterData ever applies an adjustment.
                    m_SummonInfos[index].CopyFrom(tmpMonsterInfos[index], false, 0);
                }
            }

            RESINFO.ResCallMonsterInfo[] tmpCallMonsterInfos = module.GetTdrData<RESINFO.ResCallMonsterInfo>("ResCallMonsterInfo.bin", OnDataUpdated);
            if (tmpCallMonsterInfos.Length > 0)
            {
                m_MonsterCallInfos = new RESINFO.ResCallMonsterInfo[tmpCallMonsterInfos.Length];
                // Clearing before the refill keeps a reload from appending a second copy of every
                // row to the group lists.
                m_CallMonsterInfos.Clear();

                for (index = 0; index < m_MonsterCallInfos.Length; index++)
                {
                    m_MonsterCallInfos[index] = tmpCallMonsterInfos[index];
                    // Rows sharing a wGroupId end up in one list in table order.
                    // GetCallMonsterInfoByGroupId returns that list as a whole.
                    if (!m_CallMonsterInfos.ContainsKey(tmpCallMonsterInfos[index].wGroupId))
                    {
                        m_CallMonsterInfos[tmpCallMonsterInfos[index].wGroupId] = new List<RESINFO.ResCallMonsterInfo>();
                    }
                    m_CallMonsterInfos[tmpCallMonsterInfos[index].wGroupId].Add(tmpCallMonsterInfos[index]);
                }
            }
            RESINFO.ResBatchMonsterInfo[] tmpPVPMonsterInfos = module.GetTdrData<RESINFO.ResBatchMonsterInfo>("ResPVPSummonMonsterInfo.bin", OnDataUpdated);
            if (tmpPVPMonsterInfos.Length > 0)
            {
                m_PVPSummonInfos = new ResBatchMonsterCryptoInfo[tmpPVPMonsterInfos.Length];
                for (index = 0; index < tmpPVPMonsterInfos.Length; index++)
                {
                    m_PVPSummonInfos[index] = new ResBatchMonsterCryptoInfo();
                    m_PVPSummonInfos[index].CopyFrom(tmpPVPMonsterInfos[index], false, 0);
                }
            }
            // Unlike the tables above, the parameter and colour arrays are assigned without a
            // length check, so an empty read replaces them with whatever the module returned.
            m_MonsterParamInfos = module.GetTdrData<RESINFO.ResMonsterParamInfo>("ResMonsterParamInfo.bin", OnDataUpdated);
            m_MonsterColorInfos = module.GetTdrData<RESINFO.ResMonsterColorInfo>("ResMonsterColorInfo.bin", OnDataUpdated);


            //预编译特效怪物模型
            RESINFO.EspedMonsterInfo[] tmpEspedMonsterInfo = module.GetTdrData<RESINFO.EspedMonsterInfo>("EspedMonsterInfo.bin", OnDataUpdated);
            if (tmpEspedMonsterInfo.Length > 0)
            {
                // Clearing mutates whatever dictionary is currently stored. A dictionary assigned
                // through the DicEspedMonsterInfos setter is emptied and refilled here as well.
                m_DicEspedMonsterInfos.Clear();
                for (index = 0; index < tmpEspedMonsterInfo.Length; index++)
                {
                    // The mesh name is decoded from UTF-8 bytes to form the key. Rows with the
                    // same name are appended in table order, so the first row for a name stays at
                    // position 0 of its list.
                    string meshName = StringUtility.UTF8BytesToString(tmpEspedMonsterInfo[index].szMeshName);
                    if (!m_DicEspedMonsterInfos.ContainsKey(meshName))
                    {
                        List<RESINFO.EspedMonsterInfo> listInfo = new List<RESINFO.EspedMonsterInfo>();
                        listInfo.Add(tmpEspedMonsterInfo[index]);
                        m_DicEspedMonsterInfos.Add(meshName, listInfo);
                    }
                    else
                    {
                        m_DicEspedMonsterInfos[meshName].Add(tmpEspedMonsterInfo[index]);
                    }
                }
            }

            //World boss
            RESINFO.BossMonsterInfo[] tmpBossMonsterInfos = module.GetTdrData<RESINFO.BossMonsterInfo>("BossMonsterInfo.bin", OnDataUpdated);
        }

        /// <summary>
        /// Appends every boss-table row to the caller's list without clearing it first. A null list
        /// returns at once, before the table is read.
        /// </summary>
        public void OnLoadBossMonster(List<RESINFO.BossMonsterInfo> li)
        {
            if (li == null)
            {
                return;
            }
            ResDataModule module = Singleton<ResDataModule>.Instance();
            // The table is fetched again on every call rather than kept in a field. Calling this
            // twice with the same list adds each row twice.
            RESINFO.BossMonsterInfo[] tmpBossMonsterInfos = module.GetTdrData<RESINFO.BossMonsterInfo>("BossMonsterInfo.bin", OnDataUpdated);
            for (int i = 0; i < tmpBossMonsterInfos.Length; i++)
            {
                li.Add(tmpBossMonsterInfos[i]);
            }
        }


        /// <summary>
        /// Replaces the four per-level dictionaries with new empty ones. Lists already handed to
        /// callers keep their rows. The summon arrays, the parameter and colour tables and the mesh
        /// dictionary are not affected.
        /// </summary>
        public void ClearLevelMonsterData()
        {
            m_LevelBatchInfos = new Dictionary<int, List<ResBatchMonsterCryptoInfo>>();
            m_NeutralSummonInfos = new Dictionary<int, List<ResBatchMonsterCryptoInfo>>();
            m_NeutralSummonLAMap = new Dictionary<int, List<ResBatchMonsterCryptoInfo>>();
            // The call-group map is refilled only by OnDataUpdated. After this line,
            // GetCallMonsterInfoByGroupId returns null and logs an error for every group until the
            // call table is reloaded with rows.
            m_CallMonsterInfos = new Dictionary<int, List<RESINFO.ResCallMonsterInfo>>();
        }

        /// <summary>
        /// Returns the stored group list itself, not a copy, so a caller that changes it changes
        /// the cached grouping. An unknown group logs an error and yields null.
        /// </summary>
        public List<RESINFO.ResCallMonsterInfo> GetCallMonsterInfoByGroupId(int id)
        {
            if (m_CallMonsterInfos.ContainsKey(id))
            {
                return m_CallMonsterInfos[id];
            }
            ssLogger.LogError("can not find in ResCallMonsterInfo ,GroupId = " + id);
            return null;
        }

        /// <summary>
        /// Fills the level cache for several levels in one pass over the batch table instead of one
        /// full scan per level. An empty id array does nothing.
        /// </summary>
        public void PreLoadLevelMonsterData(int[] levelIds)
        {
            if (this.m_LevelBatchInfos == null)
            {
                this.m_LevelBatchInfos = new Dictionary<int, List<ResBatchMonsterCryptoInfo>>();
            }

            if (levelIds.Length > 0)
            {
                ResDataModule module = Singleton<ResDataModule>.Instance();
                RESINFO.ResBatchMonsterInfo[] _ResBatchMonsterInfo = module.GetTdrData<RESINFO.ResBatchMonsterInfo>("ResBatchMonsterInfo.bin", OnDataUpdated);
                for (int j = 0; j < levelIds.Length; j++)
                {
                    int _levelId = levelIds[j];
                    // Each requested level gets a fresh empty list (capacity 50), replacing any
                    // cached one. A duplicate id just replaces its own list. A level that has no
                    // rows in the table still gets an empty cached list.
                    m_LevelBatchInfos[_levelId] = new List<ResBatchMonsterCryptoInfo>(50);
                }
                for (int i = 0; i < _ResBatchMonsterInfo.Length; i++)
                {
                    int levelId = _ResBatchMonsterInfo[i].wLevel;

                    List<ResBatchMonsterCryptoInfo> tarlist = null;
                    // Rows whose level was not requested are skipped by this lookup, so a single
                    // scan serves all requested levels.
                    if (m_LevelBatchInfos.TryGetValue(levelId, out tarlist))
                    {
                        ResBatchMonsterCryptoInfo _info = new ResBatchMonsterCryptoInfo();
                        // Preloaded rows are copied with no score adjustment. A later
                        // LoadLevelMonsterData finds the key already cached and returns these rows
                        // unchanged, even for an Anabasis-mode level.
                        _info.CopyFrom(_ResBatchMonsterInfo[i], false, 0);
                        tarlist.Add(_info);
                    }
                }
                _ResBatchMonsterInfo = null;
            }
        }

        /// <summary>
        /// Returns the cached rows for a level, building them on the first request by scanning the
        /// whole batch table. The returned list is the cached one, shared by every caller.
        /// </summary>
        public List<ResBatchMonsterCryptoInfo> LoadLevelMonsterData(int levelId)
        {
            int l = levelId;
            if (this.m_LevelBatchInfos == null)
            {
                this.m_LevelBatchInfos = new Dictionary<int, List<ResBatchMonsterCryptoInfo>>();
            }
            bool needAdjustScore = false;
            int adjustScore = 0;
            // The adjustment applies only to levels whose crypto data exists and whose game mode
            // is BaseLevel.GameMode_Anabasis. It is computed on every call but is used only when
            // the level is not yet cached.
            if (ResDataSingleton<LevelDataManager>.Instance().LevelCryptoData.ContainsKey((ushort)l))
            {
                if (ResDataSingleton<LevelDataManager>.Instance().LevelCryptoData[(ushort)l].wGameMode == BaseLevel.GameMode_Anabasis)
                {
                    needAdjustScore = true;
                    // Rounds 80% of the player level to the nearest multiple of 5, with a minimum
                    // of 5. Level 23 gives 18.4, which rounds down to 15; the remainder 3.4 is
                    // above 2.5, so the result is 20. Level 2 gives 1.6, which rounds to 0 and is
                    // then raised to 5.
                    int _score_down_5 = ((int)(Singleton<PlayerGameInfo>.Instance().Level.Value * 0.8 / 5)) * 5;
                    if (Singleton<PlayerGameInfo>.Instance().Level.Value * 0.8 % 5 > 2.5)
                        adjustScore = _score_down_5 + 5;
                    else
                        adjustScore = _score_down_5;
                    if (adjustScore < 5)
                        adjustScore = 5;
                }
            }
            // Whichever player level is current at the first load decides the adjustment baked
            // into the cached rows. That value stays until ClearLevelMonsterData removes the
            // cache.
            if (!this.m_LevelBatchInfos.ContainsKey(l))
            {
                List<ResBatchMonsterCryptoInfo> lInfos = new List<ResBatchMonsterCryptoInfo>(50);
                ResDataModule module = Singleton<ResDataModule>.Instance();
                RESINFO.ResBatchMonsterInfo[] _ResBatchMonsterInfo = module.GetTdrData<RESINFO.ResBatchMonsterInfo>("ResBatchMonsterInfo.bin", OnDataUpdated);
                for (int i = 0; i < _ResBatchMonsterInfo.Length; i++)
                {
                    int levelId2 = _ResBatchMonsterInfo[i].wLevel;
                    if (l == levelId2)
                    {
                        ResBatchMonsterCryptoInfo _info = new ResBatchMonsterCryptoInfo();
                        // Only this path passes the Anabasis flag and score into CopyFrom. Every
                        // other copy in this class uses false and 0.
                        _info.CopyFrom(_ResBatchMonsterInfo[i], needAdjustScore, adjustScore);
                        lInfos.Add(_info);
                    }
                }
                this.m_LevelBatchInfos[l] = lInfos;
                _ResBatchMonsterInfo = null;
                return lInfos;
            }
            return this.m_LevelBatchInfos[l];
        }

        /// <summary>
        /// Same lazy per-level caching as LoadLevelMonsterData, but over the neutral table. It also
        /// fills the level/area map that GetNeutralSummonData reads.
        /// </summary>
        public List<ResBatchMonsterCryptoInfo> LoadLevelNeutralSummonData(int levelId)
        {
            if (this.m_NeutralSummonInfos == null)
            {
                this.m_NeutralSummonInfos = new Dictionary<int, List<ResBatchMonsterCryptoInfo>>();
            }
            if (!this.m_NeutralSummonInfos.ContainsKey(levelId))
            {
                List<ResBatchMonsterCryptoInfo> lInfos = new List<ResBatchMonsterCryptoInfo>(50);
                ResDataModule module = Singleton<ResDataModule>.Instance();
                RESINFO.ResBatchMonsterInfo[] _ResBatchMonsterInfo = module.GetTdrData<RESINFO.ResBatchMonsterInfo>("ResNeutralMonsterInfo.bin", OnDataUpdated);
                for (int i = 0; i < _ResBatchMonsterInfo.Length; i++)
                {
                    int levelId2 = _ResBatchMonsterInfo[i].wLevel;
                    if (levelId == levelId2)
                    {
                        ResBatchMonsterCryptoInfo _info = new ResBatchMonsterCryptoInfo();
                        _info.CopyFrom(_ResBatchMonsterInfo[i], false, 0);
                        lInfos.Add(_info);
                    }
                }

                //构建刷怪点分类map
                for (int i = 0; i < lInfos.Count; i++)
                {
                    ResBatchMonsterCryptoInfo info = lInfos[i];
                    // The area takes the low 16 bits and the level the bits above them.
                    // GetNeutralSummonData builds the same key from its arguments.
                    int key = info.wLevel << 16 | info.wArea;
                    if (!m_NeutralSummonLAMap.ContainsKey(key))
                    {
                        List<ResBatchMonsterCryptoInfo> tmpInfoes = new List<ResBatchMonsterCryptoInfo>();
                        tmpInfoes.Add(info);
                        m_NeutralSummonLAMap.Add(key, tmpInfoes);
                    }
                    else
                    {
                        m_NeutralSummonLAMap[key].Add(info);
                    }
                }
                this.m_NeutralSummonInfos[levelId] = lInfos;
                _ResBatchMonsterInfo = null;
                return lInfos;
            }
            return this.m_NeutralSummonInfos[levelId];
        }


        /// <summary>
        /// The load call is made only for its side effect of filling the level/area map the first
        /// time. Its return value is not needed. An area with no rows gives null, not an empty
        /// list.
        /// </summary>
        public List<ResBatchMonsterCryptoInfo> GetNeutralSummonData(int levelId, int areaId)
        {
            LoadLevelNeutralSummonData(levelId);
            int key = (levelId << 16) | areaId;
            if (m_NeutralSummonLAMap.ContainsKey(key))
            {
                return m_NeutralSummonLAMap[key];
            }
            return null;
        }

        /// <summary>
        /// Builds a stat block from a batch row. The hit points are chosen by levelDifficulty, and
        /// extra settings are pulled from the shared parameter table when the row points at one.
        /// </summary>
        public MonsterParam BuildMonsterParam(ResBatchMonsterCryptoInfo resMonsterInfo, int levelDifficulty)
        {
            MonsterParam param = new MonsterParam();
            param.BatchIndex = resMonsterInfo.wIndex;
            param.AttackInterval = resMonsterInfo.iAttackInterval;
            param.AttackPoint = resMonsterInfo.iAttackPoint;
            param.AttackPercent = 0;
            param.GetCoin = resMonsterInfo.iGetCoin;
            param.GetTime = resMonsterInfo.iGetTime;
            // Hp and MaxHp both take the entry at levelDifficulty, so difficulty works as a direct
            // index into the row's Hp values.
            param.Hp = resMonsterInfo.Hp[levelDifficulty].Value;
            param.MaxHp = resMonsterInfo.Hp[levelDifficulty].Value;
            param.Speed = resMonsterInfo.fSpeed;
            param.AutoCampGroup = false;
            param.sightRange = resMonsterInfo.alertRange;
            param.HpIncParam = new List<int>();
            param.iBuffHit = resMonsterInfo.iBuffHit;
            param.FleeHpPercent = resMonsterInfo.iFleeHpPercent;
            param.FleeSpeed = resMonsterInfo.fFleeSpeed;
            param.IQ = resMonsterInfo.iIQ;
            param.aiName = resMonsterInfo.baseai;
            param.meshName = resMonsterInfo.meshName;
            // The bundle name reuses the mesh name, so a model is expected to live in a bundle
            // named after it.
            param.bundleName = resMonsterInfo.meshName;
            param.Category = resMonsterInfo.iMonsterCategory;
            param.scale = resMonsterInfo.fScale;
            param.ai = (EFSMAI)resMonsterInfo.MonsterFSMAI;
            param.MonsterLevel = resMonsterInfo.wMonsterLevel;
            param.IconName = resMonsterInfo.IconName;
            param.stName = resMonsterInfo.stName;
            // Copies three trigger entries field by field into the existing param.tri slots.
            for (int i = 0; i < 3; i++)
            {
                param.tri[i].argument = resMonsterInfo.tri[i].argument;
                param.tri[i].Prob = resMonsterInfo.tri[i].Prob;
                param.tri[i].type = resMonsterInfo.tri[i].type;
            }
            // The copy length follows param.skillList, so the row's skillsId must hold at least
            // that many entries.
            for (int i = 0; i < param.skillList.Length; i++)
            {
                param.skillList[i] = resMonsterInfo.skillsId[i];
            }

            // Indices 0 to 8 are cast to EAttackExtType, so each array slot matches one extended
            // attack type. The attack and penetration loops below use the same mapping.
            for (int i = 0; i < 9; i++)
            {
                param.DefenceExts[i] = resMonsterInfo.GetDefenceExtValue((EAttackExtType)i);
            }
            //物理暴击
            param.physicalCrit = resMonsterInfo.iPhysicalCrit;
            //魔法暴击
            param.magicalCrit = resMonsterInfo.iMagicalCrit;
            for (int i = 0; i < 9; i++)
            {
                param.AttackExts[i] = resMonsterInfo.GetAttackExtValue((EAttackExtType)i);
            }
            //攻击穿透
            for (int i = 0; i < 9; i++)
            {
                param.AttackExtsPenetration[i] = resMonsterInfo.GetAttackExtPenetrationValue((EAttackExtType)i);
            }

            //属性抗性
            for (int i = 0; i < 5; i++)
            {
                param.ResistanceExts[i] = resMonsterInfo.GetResistanceValue((ResistanceType)i);
            }

            param.attackRage = resMonsterInfo.attatckRange;

            // A parameter index of 0 means no parameter row. AutoCampGroup then stays false and
            // HpIncParam stays empty.
            if (resMonsterInfo.wMonsterParamIndex != 0)
            {
                // The index is one-based. An index of 3 with only two parameter rows gives 2 < 2,
                // which is false, so a warning is logged and the defaults are kept.
                if (resMonsterInfo.wMonsterParamIndex - 1 < m_MonsterParamInfos.Length)
                {
                    RESINFO.ResMonsterParamInfo paramInfo = m_MonsterParamInfos[resMonsterInfo.wMonsterParamIndex - 1];
                    param.AutoCampGroup = paramInfo.bAutoCampGroup == 0 ? false : true;
                    int[] hpIncParams = paramInfo.HpIncParam;
                    // Zero entries are dropped. A parameter row with HpIncParam [10, 0, 20] yields
                    // the list [10, 20].
                    for (int i = 0; i < hpIncParams.Length; i++)
                    {
                        if (hpIncParams[i] != 0)
                        {
                            param.HpIncParam.Add(hpIncParams[i]);
                        }
                    }
                }
                else
                {
                    ssLogger.LogWarning("Monster Param Index error, batch index:{0}", param.BatchIndex);
                }
            }

            return param;
        }

        /// <summary>
        /// Builds a stat block for a called monster. Most numbers come from table strings evaluated
        /// by FsmConstFunc.AnalysisData at SkillLV, which defaults to 1. Appearance, AI and
        /// triggers come straight from the row.
        /// </summary>
        public MonsterParam BuildMonsterParam(RESINFO.ResCallMonsterInfo resMonsterInfo, int SkillLV = 1)
        {
            MonsterParam param = new MonsterParam();
            param.BatchIndex = resMonsterInfo.wIndex;
            param.AttackPercent = 0;
            param.GetCoin = resMonsterInfo.nGetCoin;
            // Hp and MaxHp are evaluated from the same string at the same level, so the monster
            // starts at full health.
            param.Hp = FsmConstFunc.AnalysisData(resMonsterInfo.szHp, SkillLV);
            param.MaxHp = FsmConstFunc.AnalysisData(resMonsterInfo.szHp, SkillLV);
            param.Speed = resMonsterInfo.fSpeed;
            param.AutoCampGroup = false;
            param.sightRange = resMonsterInfo.fAlertRange;
            param.HpIncParam = new List<int>();
            param.iBuffHit = FsmConstFunc.AnalysisData(resMonsterInfo.szBuffHit, SkillLV);
            param.attackRage = resMonsterInfo.fAttackRange;
            param.aiName = StringUtility.UTF8BytesToString(resMonsterInfo.szAI);
            param.meshName = StringUtility.UTF8BytesToString(resMonsterInfo.szMeshName);
            param.bundleName = StringUtility.UTF8BytesToString(resMonsterInfo.szMeshName); 
            param.Category = resMonsterInfo.iMonsterCategory;
            param.scale = resMonsterInfo.fScale;
            // Skill ids are stored as signed values in the table and cast to uint for the skill
            // list.
            param.IconName = StringUtility.UTF8BytesToString(resMonsterInfo.szIconName);
            //技能
            param.skillList[0] = (uint)resMonsterInfo.iSkill0;
            param.skillList[1] = (uint)resMonsterInfo.iSkill1;
            param.skillList[2] = (uint)resMonsterInfo.iSkill2;
            param.skillList[3] = (uint)resMonsterInfo.iSkill3;
            param.skillList[4] = (uint)resMonsterInfo.iSkill4;
            param.attackRage = resMonsterInfo.fAttackRange;

            //防御部分
            //物理暴击
            param.physicalCrit = FsmConstFunc.AnalysisData(resMonsterInfo.szPhysicalCrit, SkillLV);
            //魔法暴击
            param.magicalCrit = FsmConstFunc.AnalysisData(resMonsterInfo.szMagicCrit, SkillLV);
            // Array slots follow the EAttackExtType order used elsewhere in this class, each slot
            // filled from its own named column.
            param.DefenceExts[0] = FsmConstFunc.AnalysisData(resMonsterInfo.szPhysicalDefence, SkillLV);
            param.DefenceExts[1] = FsmConstFunc.AnalysisData(resMonsterInfo.szMagicDefence, SkillLV);
            param.DefenceExts[2] = FsmConstFunc.AnalysisData(resMonsterInfo.szFlameDefence, SkillLV);
            param.DefenceExts[3] = FsmConstFunc.AnalysisData(resMonsterInfo.szIceDefence, SkillLV);
            param.DefenceExts[4] = FsmConstFunc.AnalysisData(resMonsterInfo.szStormDefence, SkillLV);
            param.DefenceExts[5] = FsmConstFunc.AnalysisData(resMonsterInfo.szFlashDefence, SkillLV);
            param.DefenceExts[6] = FsmConstFunc.AnalysisData(resMonsterInfo.szPureDefence, SkillLV);
            param.DefenceExts[7] = FsmConstFunc.AnalysisData(resMonsterInfo.szPoisonDefence, SkillLV);
            param.DefenceExts[8] = FsmConstFunc.AnalysisData(resMonsterInfo.szChaosAttackPoint, SkillLV);
            param.AttackExts[8] = FsmConstFunc.AnalysisData(resMonsterInfo.szChaosAttackPoint, SkillLV);

            //攻击部分
            param.AttackExts[0] = FsmConstFunc.AnalysisData(resMonsterInfo.szPhysicalAttackPoint, SkillLV);
            param.AttackExts[1] = FsmConstFunc.AnalysisData(resMonsterInfo.szMagicAttackPoint, SkillLV);
            param.AttackExts[2] = FsmConstFunc.AnalysisData(resMonsterInfo.szFlameAttackPoint, SkillLV);
            param.AttackExts[3] = FsmConstFunc.AnalysisData(resMonsterInfo.szIceAttackPoint, SkillLV);
            param.AttackExts[4] = FsmConstFunc.AnalysisData(resMonsterInfo.szStormAttackPoint, SkillLV);
            param.AttackExts[5] = FsmConstFunc.AnalysisData(resMonsterInfo.szFlashAttackPoint, SkillLV);
            param.AttackExts[6] = FsmConstFunc.AnalysisData(resMonsterInfo.szPureAttackPoint, SkillLV);
            param.AttackExts[7] = FsmConstFunc.AnalysisData(resMonsterInfo.szPoisonAttackPoint, SkillLV);

            //攻击穿透
            param.AttackExtsPenetration[8] = 0;
            param.AttackExtsPenetration[0] = FsmConstFunc.AnalysisData(resMonsterInfo.szPhysicalPenetration, SkillLV);
            param.AttackExtsPenetration[1] = FsmConstFunc.AnalysisData(resMonsterInfo.szMagicPenetration, SkillLV);
            param.AttackExtsPenetration[2] = FsmConstFunc.AnalysisData(resMonsterInfo.szFlamePenetration, SkillLV);
            param.AttackExtsPenetration[3] = FsmConstFunc.AnalysisData(resMonsterInfo.szIcePenetration, SkillLV);
            param.AttackExtsPenetration[4] = FsmConstFunc.AnalysisData(resMonsterInfo.szStormPenetration, SkillLV);
            param.AttackExtsPenetration[5] = FsmConstFunc.AnalysisData(resMonsterInfo.szFlashPenetration, SkillLV);
            param.AttackExtsPenetration[6] = FsmConstFunc.AnalysisData(resMonsterInfo.szPurePenetration, SkillLV);
            param.AttackExtsPenetration[7] = FsmConstFunc.AnalysisData(resMonsterInfo.szPoisonPenetration, SkillLV);

            //属性抗性
            param.ResistanceExts[0] = FsmConstFunc.AnalysisData(resMonsterInfo.szStunDefense, SkillLV);
            param.ResistanceExts[1] = FsmConstFunc.AnalysisData(resMonsterInfo.szSlowDefense, SkillLV);
            param.ResistanceExts[2] = FsmConstFunc.AnalysisData(resMonsterInfo.szSilenceDefense, SkillLV);
            param.ResistanceExts[3] = FsmConstFunc.AnalysisData(resMonsterInfo.szConfusionDefense, SkillLV);
            param.ResistanceExts[4] = FsmConstFunc.AnalysisData(resMonsterInfo.szBanishDefense, SkillLV);

            param.tri[0].argument = resMonsterInfo.iArgument1;
            param.tri[0].Prob = resMonsterInfo.iProb1;
            param.tri[0].type = resMonsterInfo.iType1;
            param.tri[1].argument = resMonsterInfo.iArgument2;
            param.tri[1].Prob = resMonsterInfo.iProb2;
            param.tri[1].type = resMonsterInfo.iType2;
            param.tri[2].argument = resMonsterInfo.iArgument3;
            param.tri[2].Prob = resMonsterInfo.iProb3;
            param.tri[2].type = resMonsterInfo.iType3;

            // The alive time is truncated toward zero, so a value of 7.9 becomes 7.
            param.ActivityTime = (int)resMonsterInfo.fAliveTime;
            param.ai = (EFSMAI)resMonsterInfo.iFSMAI;

            return param;
        }

        /// <summary>
        /// Builds a called monster for a PvP request. Hit points, buff hit, the second skill and
        /// every combat array come from the request, while looks, AI, triggers and alive time come
        /// from the table row.
        /// </summary>
        public MonsterParam BuildMonsterParam(RESINFO.ResCallMonsterInfo resMonsterInfo, PkgCS.CSRTPvpCallMonsterReq req)
        {
            MonsterParam param = new MonsterParam();
            param.BatchIndex = resMonsterInfo.wIndex;
            param.AttackPercent = 0;
            param.GetCoin = resMonsterInfo.nGetCoin;
            param.Hp = req.iHp;
            param.MaxHp = req.iHp;
            param.Speed = resMonsterInfo.fSpeed;
            param.AutoCampGroup = false;
            param.sightRange = resMonsterInfo.fAlertRange;
            param.HpIncParam = new List<int>();
            param.iBuffHit = req.iBuffHit;
            param.attackRage = resMonsterInfo.fAttackRange;
            param.aiName = StringUtility.UTF8BytesToString(resMonsterInfo.szAI);
            param.meshName = StringUtility.UTF8BytesToString(resMonsterInfo.szMeshName);
            param.bundleName = StringUtility.UTF8BytesToString(resMonsterInfo.szMeshName);
            param.Category = resMonsterInfo.iMonsterCategory;
            param.scale = resMonsterInfo.fScale;
            //技能
            param.skillList[0] = (uint)resMonsterInfo.iSkill0;
            // Only skill slots 0 and 1 are written here: slot 0 from the row and slot 1 from the
            // request. Other slots keep whatever a new MonsterParam holds.
            param.skillList[1] = (uint)req.iSkill;
            param.IconName = StringUtility.UTF8BytesToString(resMonsterInfo.szIconName);
            int i = 0;

            //防御部分
            for (i = 0; i < 9; i++)
            {
                // Request values are cast to int. Nine defence, nine attack and nine penetration
                // entries plus five resistances are read, so the request arrays must be at least
                // that long.
                param.DefenceExts[i] = (int)req.DefendPoints[i];
            }

            //攻击部分
            for (i = 0; i < 9; i++)
            {
                param.AttackExts[i] = (int)req.AttackPoints[i];
            }

            //攻击穿透
            for (i = 0; i < 9; i++)
            {
                param.AttackExtsPenetration[i] = (int)req.AttackPenetration[i];
            }

            //属性抗性
            for (i = 0; i < 5; i++)
            {
                param.ResistanceExts[i] = (int)req.Resistances[i];
            }

            param.tri[0].argument = resMonsterInfo.iArgument1;
            param.tri[0].Prob = resMonsterInfo.iProb1;
            param.tri[0].type = resMonsterInfo.iType1;
            param.tri[1].argument = resMonsterInfo.iArgument2;
            param.tri[1].Prob = resMonsterInfo.iProb2;
            param.tri[1].type = resMonsterInfo.iType2;
            param.tri[2].argument = resMonsterInfo.iArgument3;
            param.tri[2].Prob = resMonsterInfo.iProb3;
            param.tri[2].type = resMonsterInfo.iType3;

            param.ActivityTime = (int)resMonsterInfo.fAliveTime;
            param.ai = (EFSMAI)resMonsterInfo.iFSMAI;

            return param;
        }

        /// <summary>
        /// Returns one stat block per batch row of the level, in row order, all built at the same
        /// difficulty. Spawn flags are not checked here.
        /// </summary>
        public List<MonsterParam> GetMonsterParamTable(int level, int difficult)
        {
            List<MonsterParam> list = new List<MonsterParam>();
            List<ResBatchMonsterCryptoInfo> resBatchMonsterCryptoInfoArray = LoadLevelMonsterData(level);

            for (var i = 0; i < resBatchMonsterCryptoInfoArray.Count; i++)
            {
                var monsterInfo = resBatchMonsterCryptoInfoArray[i];
                MonsterParam param = BuildMonsterParam(monsterInfo, difficult);
                list.Add(param);
            }

            return list;
        }

        /// <summary>
        /// Adds up wMonsterCnt over every row of the level regardless of spawn flags or difficulty.
        /// A level with no rows gives 0.
        /// </summary>
        public uint GetLevelMonsterCount(int level)
        {
            List<ResBatchMonsterCryptoInfo> resBatchMonsterCryptoInfoArray = this.LoadLevelMonsterData(level);
            uint monsterCount = 0;
            for (var i = 0; i < resBatchMonsterCryptoInfoArray.Count; i++)
            {
                var monsterInfo = resBatchMonsterCryptoInfoArray[i];
                monsterCount += monsterInfo.wMonsterCnt;
            }
            return monsterCount;
        }

        /// <summary>
        /// Collects the distinct prefab indices used by the level, in first-seen order.
        /// </summary>
        public List<int> GetMonstersByLevel(int level)
        {
            List<ResBatchMonsterCryptoInfo> resBatchMonsterCryptoInfoArray = this.LoadLevelMonsterData(level);
            List<int> monsters = new List<int>();
            for (var i = 0; i < resBatchMonsterCryptoInfoArray.Count; i++)
            {
                var prefebIndex = resBatchMonsterCryptoInfoArray[i].iPrefebIndex;
                // A zero maximum means the row uses a single prefab. Index 3 with maximum 5 adds
                // 3, 4 and 5; index 3 with maximum 0 adds only 3. A nonzero maximum below the
                // index adds nothing.
                int end = (resBatchMonsterCryptoInfoArray[i].iPrefebMaxIndex == 0) ? prefebIndex : resBatchMonsterCryptoInfoArray[i].iPrefebMaxIndex;
                for (int j = prefebIndex; j <= end; j++)
                {
                    if (!monsters.Contains(j))
                    {
                        monsters.Add(j);
                    }
                }
            }
            return monsters;
        }

        /// <summary>
        /// Indexes the summon table by absolute position. Out-of-range values log an error and give
        /// null rather than throwing.
        /// </summary>
        public ResBatchMonsterCryptoInfo GetSummonInfo(int idx)
        {
            if (idx < 0 || idx >= m_SummonInfos.Length)
            {
                ssLogger.LogError("Out of index");
                return null;
            }
            return m_SummonInfos[idx];
        }

        public ResBatchMonsterCryptoInfo GetPVPSummonInfo(int idx)
        {
            if (idx < 0 || idx >= m_PVPSummonInfos.Length)
            {
                ssLogger.LogError("Out of index");
                return null;
            }
            return m_PVPSummonInfos[idx];
        }

        /// <summary>
        /// Scans the level's rows for the first one whose wIndex equals idx. The match is by the
        /// row's own index field, not by list position.
        /// </summary>
        public ResBatchMonsterCryptoInfo GetBatchInfoByIndex(int levelId, int idx)
        {
            List<ResBatchMonsterCryptoInfo> resBatchMonsterCryptoInfoArray = LoadLevelMonsterData(levelId);
            for (var i = 0; i < resBatchMonsterCryptoInfoArray.Count; i++)
            {
                if (resBatchMonsterCryptoInfoArray[i].wIndex == idx)
                {
                    return resBatchMonsterCryptoInfoArray[i];
                }
            }
            return null;
        }

        public List<ResBatchMonsterCryptoInfo> GetBatchInfosByLevel(int levelID)
        {
            return LoadLevelMonsterData(levelID);
        }

        /// <summary>
        /// Returns the first row of the level flagged as a boss, or null if there is none.
        /// </summary>
        public ResBatchMonsterCryptoInfo GetBossBatchInLevel(int levelID)
        {
            List<ResBatchMonsterCryptoInfo> resBatchMonsterCryptoInfoArray = LoadLevelMonsterData(levelID);
            for (var i = 0; i < resBatchMonsterCryptoInfoArray.Count; i++)
            {
                var resInfo = resBatchMonsterCryptoInfoArray[i];
                if (resInfo.bIsBoss != 0)
                {
                    return resInfo;
                }
            }
            return null;
        }

        /// <summary>
        /// Copies spawn layout, movement, grouping and reward fields from a batch row.
        /// monsterParamIndex is stored exactly as the caller passes it; GetBatchInfoByLevel passes
        /// a position in the level list.
        /// </summary>
        public BatchMonsterInfo BuildBatchMonsterInfo(ResBatchMonsterCryptoInfo resMonsterInfo, int monsterParamIndex)
        {
            BatchMonsterInfo monsterInfo = new BatchMonsterInfo();
            monsterInfo.batchIndex = resMonsterInfo.wIndex;
            monsterInfo.lookLike = resMonsterInfo.iPrefebIndex;
            monsterInfo.lookLikeMax = resMonsterInfo.iPrefebMaxIndex;
            monsterInfo.monsterCnt = resMonsterInfo.wMonsterCnt;
            monsterInfo.offsetX = resMonsterInfo.wOffsetX;
            monsterInfo.offsetY = resMonsterInfo.wOffsetY;
            monsterInfo.radius = resMonsterInfo.wRadius;
            monsterInfo.monsterParamIndex = monsterParamIndex;
            monsterInfo.moveType = (EMonsterMoveType)resMonsterInfo.wMoveType;
            monsterInfo.pathIndex = resMonsterInfo.wPathIndex;
            monsterInfo.startWaypointIndex = resMonsterInfo.wWaypointIndex;
            monsterInfo.attackBasePoint = resMonsterInfo.wAttackBasePoint;
            monsterInfo.type = resMonsterInfo.wMonsterType;
            monsterInfo.group = resMonsterInfo.wGroup;
            monsterInfo.isBoss = (resMonsterInfo.bIsBoss == 0) ? false : true;
            monsterInfo.curGroupDelayMS = resMonsterInfo.iGroupDelay;
            monsterInfo.eachMonsterDelayMS = resMonsterInfo.wEachDelay;
            monsterInfo.monsterSpawnPointIndex = resMonsterInfo.bStartIndex;
            monsterInfo.destroyTowerEventDelay = resMonsterInfo.iDestroyTowerEventDelay;
            monsterInfo.destroyTowerNum = resMonsterInfo.wDestroyTowerNumber;
            monsterInfo.genProbability = resMonsterInfo.wGenProbability;
            monsterInfo.captureCoinRatio = resMonsterInfo.wCaptureCoinRatio;
            monsterInfo.antiAbility = resMonsterInfo.iAntiAbility;
            monsterInfo.antiStar = resMonsterInfo.iAntiStar;
            monsterInfo.pathNodeSpawnPathIndex = resMonsterInfo.chPathNodeSpawnPathIndex;
            // The reward flag is wrapped in a BoolCryptoWrapper and not stored as a plain value.
            monsterInfo.genReward = new BoolCryptoWrapper(resMonsterInfo.chGenReward);
            monsterInfo.useGroupColor = resMonsterInfo.chUseGroupColor;
            for (int i = 0; i < 9; i++)
            {
                monsterInfo.DefenceExts[i] = resMonsterInfo.GetDefenceExtValue((EAttackExtType)i);
            }
            return monsterInfo;
        }

        /// <summary>
        /// Builds spawn batches for one difficulty from the level's rows. Rows are kept only if
        /// their spawn flags include that difficulty, and consecutive kept rows with the same
        /// wBatch are grouped. A level with no rows yields null, while a level whose rows are all
        /// filtered out yields an empty list.
        /// </summary>
        public List<SpawnBatchInfo> GetBatchInfoByLevel(int level, int difficulty)
        {
            List<ResBatchMonsterCryptoInfo> resBatchMonsterCryptoInfoArray = LoadLevelMonsterData(level);
            if (resBatchMonsterCryptoInfoArray.Count == 0)
            {
                return null;
            }
            // Difficulty picks one bit of the row's flags. Difficulty 2 gives mask 4: a row with
            // flags 5 (binary 101) is kept, and a row with flags 3 (binary 011) is skipped.
            int spawnFlag = 1 << difficulty;
            // int.MinValue cannot equal a row's batch number, so the first kept row always starts
            // a group.
            int curBatch = int.MinValue;
            List<SpawnBatchInfo> spawnBatchInfoList = new List<SpawnBatchInfo>();
            SpawnBatchInfo spawnBatchInfo = null;
            for (int i = 0; i < resBatchMonsterCryptoInfoArray.Count; i++)
            {
                ResBatchMonsterCryptoInfo resMonsterInfo = resBatchMonsterCryptoInfoArray[i];
                if ((resMonsterInfo.chSpawnFlag & spawnFlag) == 0)
                {
                    continue;
                }
                int batch = resMonsterInfo.wBatch;
                // A new group starts whenever wBatch differs from the previous kept row. Batches
                // 1, 1, 2, 1 therefore form three groups, because a batch number that reappears
                // later is not merged back.
                if (curBatch != batch)
                {
                    curBatch = batch;
                    spawnBatchInfo = new SpawnBatchInfo();
                    spawnBatchInfoList.Add(spawnBatchInfo);
                    // batchIndex is the position of the group's first row in the whole level list,
                    // skipped rows included.
                    spawnBatchInfo.batchIndex = i;
                    spawnBatchInfo.bornCycleID = resMonsterInfo.iBornCycleID;
                    spawnBatchInfo.levelStartDelayMS = resMonsterInfo.iLevelStartDelay;
                    spawnBatchInfo.startDelayMS = resMonsterInfo.iStartDelay;
                    spawnBatchInfo.allDeadDelayMS = resMonsterInfo.iAllDeadDelay;
                    spawnBatchInfo.batchGold = resMonsterInfo.iBatchCoin;
                    List<BatchMonsterInfo> monsterInfoList = new List<BatchMonsterInfo>();
                    spawnBatchInfo.batchMonsterInfo = monsterInfoList;
                }

                if (spawnBatchInfo != null && spawnBatchInfo.batchMonsterInfo != null)
                {
                    // The row's position in the level list is passed as the monster parameter
                    // index. It lines up with the list order of GetMonsterParamTable.
                    BatchMonsterInfo monsterInfo = BuildBatchMonsterInfo(resMonsterInfo, i);
                    spawnBatchInfo.batchMonsterInfo.Add(monsterInfo);
                }
            }
            return spawnBatchInfoList;
        }

        /// <summary>
        /// Builds spawn batches from the summon table for one level. Every matching row becomes its
        /// own batch with one monster, and there is no difficulty filter and no grouping.
        /// </summary>
        public List<SpawnBatchInfo> GetSummonInfoByLevel(int level)
        {
            List<SpawnBatchInfo> spawnBatchInfos = new List<SpawnBatchInfo>();
            SpawnBatchInfo spawnBatchInfo;

            // -1 means "not yet found"; the first matching summon row sets the minimum.
            int minBatchIndex = -1;
            for (int i = 0; i < this.m_SummonInfos.Length; i++)
            {
                ResBatchMonsterCryptoInfo resMonsterInfo = this.m_SummonInfos[i];
                if (level == resMonsterInfo.wLevel)
                {
                    if (minBatchIndex == -1)
                    {
                        minBatchIndex = i;
                    }
                    spawnBatchInfo = new SpawnBatchInfo();
                    spawnBatchInfos.Add(spawnBatchInfo);
                    // batchIndex is the absolute position in m_SummonInfos, so
                    // GetSummonInfo(batchIndex) returns the same row.
                    spawnBatchInfo.batchIndex = i;
                    spawnBatchInfo.bornCycleID = resMonsterInfo.iBornCycleID;
                    spawnBatchInfo.levelStartDelayMS = resMonsterInfo.iLevelStartDelay;
                    spawnBatchInfo.startDelayMS = resMonsterInfo.iStartDelay;
                    spawnBatchInfo.allDeadDelayMS = resMonsterInfo.iAllDeadDelay;
                    spawnBatchInfo.batchGold = resMonsterInfo.iBatchCoin;
                    List<BatchMonsterInfo> monsterInfoList = new List<BatchMonsterInfo>();
                    spawnBatchInfo.batchMonsterInfo = monsterInfoList;

                    if (spawnBatchInfo != null && spawnBatchInfo.batchMonsterInfo != null)
                    {
                        // The parameter index is counted from the first matching row. Matches at
                        // positions 10, 11 and 14 give 0, 1 and 4.
                        BatchMonsterInfo monsterInfo = BuildBatchMonsterInfo(resMonsterInfo, i - minBatchIndex);
                        spawnBatchInfo.batchMonsterInfo.Add(monsterInfo);
                    }
                }
            }
            return spawnBatchInfos;
        }

        /// <summary>
        /// The first colour row whose inclusive cycle range contains cycleID decides the result. If
        /// that row's colour string is shorter than 6 characters, the search stops and the result
        /// is the fully transparent colour (0, 0, 0, 0), which is also returned when no range
        /// matches.
        /// </summary>
        public Color GetMonsterColor(int cycleID)
        {
            if (m_MonsterColorInfos != null)
            {
                for (int i = 0; i < m_MonsterColorInfos.Length; i++)
                {
                    var resInfo = m_MonsterColorInfos[i];
                    if (resInfo.iStartCycleID <= cycleID && resInfo.iEndCycleID >= cycleID)
                    {
                        string strColor = StringUtility.UTF8BytesToString(resInfo.szColorStr);
                        if (strColor.Length >= 6)
                        {
                            // NGUITools.ParseColor reads the string starting at offset 0, which is
                            // why at least six characters are required.
                            return NGUITools.ParseColor(strColor, 0);
                        }
                        break;
                    }
                }
            }

            return new Color(0, 0, 0, 0);
        }

        /// <summary>
        /// Adds a share of a tower's stats to an already built stat block. The additions go on top
        /// of the existing values instead of replacing them.
        /// </summary>
        public void InheritTowerAttribute(ref MonsterParam param, RESINFO.ResCallMonsterInfo callmonsterinfo, ActorInfo towerinfo)
        {
            // The HP share uses fHpPercent times the tower's maximum HP, rounded to the nearest
            // integer. For example, 0.25 of 1000 adds 250 to both Hp and MaxHp.
            param.Hp += Mathf.RoundToInt(callmonsterinfo.fHpPercent * towerinfo.GetMaxHp());
            param.MaxHp += Mathf.RoundToInt(callmonsterinfo.fHpPercent * towerinfo.GetMaxHp());
            param.physicalCrit += Mathf.RoundToInt(callmonsterinfo.fPropertyPercent * towerinfo.GetPhysicalCrit());
            param.magicalCrit += Mathf.RoundToInt(callmonsterinfo.fPropertyPercent * towerinfo.GetMagicalCrit());
            // Only attack types 0 to 7 are scaled here, using fPropertyPercent. Index 8 of the
            // three arrays is left as built.
            for (int i = 0; i < 8; i++)
            {
                param.AttackExts[i] += Mathf.RoundToInt(callmonsterinfo.fPropertyPercent * towerinfo.GetAttackExt((EAttackExtType)i));
                param.DefenceExts[i] += Mathf.RoundToInt(callmonsterinfo.fPropertyPercent * towerinfo.GetDefenceExt((EAttackExtType)i));
                param.AttackExtsPenetration[i] += Mathf.RoundToInt(callmonsterinfo.fPropertyPercent * towerinfo.GetAttackExtPenetration((EAttackExtType)i));
            }
            for (int i = 0; i < 5; i++)
            {
                param.ResistanceExts[i] += Mathf.RoundToInt(callmonsterinfo.fPropertyPercent * towerinfo.GetResistanceExt((ResistanceType)i));

            }
        }

        /// <summary>
        /// Exposes the live mesh dictionary, not a copy. An assigned dictionary is the one
        /// OnDataUpdated clears and refills on the next non-empty reload.
        /// </summary>
        public Dictionary<string, List<RESINFO.EspedMonsterInfo>> DicEspedMonsterInfos
        {
            get { return m_DicEspedMonsterInfos; }
            set { m_DicEspedMonsterInfos = value; }
        }
    }
}
