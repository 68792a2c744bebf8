/*
 * Keeps the college skill state. The constructor loads the level table, the skill definitions and
 * the per-level upgrade rows once from three config files. Learned skill levels arrive through
 * DecodeCollege and LvUp, and both paths notify BoomValueMgr when a level changes. The lookup
 * helpers read these tables, and GetCollegeRate and GetArmyTeamPlus add up the effect values of
 * each learned skill at its current level's upgrade row.
 */
using System.Collections.Generic;
using RESINFO;
using Assets.Scripts.Common;
using Assets.Scripts.Framework.ResDataModule;
using PkgCS;
public class CollegeMgr : SingleObj<CollegeMgr>
{
    private Dictionary<uint, CLGSkillConfig> mSkillList;//技能列表

    private List<CLGSkillUpConfig> mSkillUpList;

    #region new Fields

    /// <summary>
    /// Learned level per skill ID; a skill missing here counts as level 0 in GetSkillLevel.
    /// </summary>
    private Dictionary<uint, ushort> mSkillLevel;
    private Dictionary<ushort, CLGConfig> mCLGConfigs;
    #endregion
    public Dictionary<uint, ushort> SkillLevels
    {
        get { return mSkillLevel; }
    }
    public Dictionary<ushort, CLGConfig> CLGConfigs
    {
        get { return mCLGConfigs; }
    }

    /// <summary>
    /// LvUp raises the level of whichever skill LearningId holds at the moment it is called.
    /// </summary>
    public uint LearningId = 0;
    public uint LearnEndTime = 0;

    public CollegeMgr()
    {
        mSkillLevel = new Dictionary<uint, ushort>();
        mCLGConfigs = new Dictionary<ushort, CLGConfig>();

        CLGConfig[] clgConfigs = Singleton<ResDataModule>.Instance().GetTdrData<CLGConfig>("CLGConfig.bin");
        foreach (var item in clgConfigs)
        {
            // If several rows share a level, only the first is kept.
            if (!mCLGConfigs.ContainsKey(item.wLevel))
            {
                mCLGConfigs.Add(item.wLevel, item);
            }
        }

        //item skill
        mSkillList = new Dictionary<uint, CLGSkillConfig>();

        CLGSkillConfig[] clgSkillConfigs = Singleton<ResDataModule>.Instance().GetTdrData<CLGSkillConfig>("CLGSkillConfig.bin");

        foreach (var item in clgSkillConfigs)
        {
            // If several skills share an ID, only the first is kept.
            if (!mSkillList.ContainsKey(item.dwID))
            {
                mSkillList.Add(item.dwID, item);
            }
        }

        //skill item config
        mSkillUpList = new List<CLGSkillUpConfig>();
        // Upgrade rows are kept as a flat list, and GetSkillUpConfig searches them linearly by ID
        // and level.
        CLGSkillUpConfig[] clgSkillUpConfigs = Singleton<ResDataModule>.Instance().GetTdrData<CLGSkillUpConfig>("CLGSkillUpConfig.bin");

        foreach (var item in clgSkillUpConfigs)
        {
            mSkillUpList.Add(item);
        }
    }

    /// <summary>
    /// A first-time ID is added without notification. Only a changed level on an ID that already
    /// exists fires the boom value update.
    /// </summary>
    public void DecodeCollege(uint id, ushort lv)
    {
        bool hasChange = false;
        if (mSkillLevel.ContainsKey(id))
        {
            if (mSkillLevel[id] != lv) hasChange = true;
            mSkillLevel[id] = lv;
        }
        else mSkillLevel.Add(id, lv);
        if (hasChange)
        {
            SingleObj<BoomValueMgr>.Inst.OnBoomValueChange(BoomValueType.BVT_College, 0);
        }
    }

    /// <summary>
    /// Adds one to LearningId's level, or sets it to 1 if the skill was not learned yet, and always
    /// notifies BoomValueMgr.
    /// </summary>
    public void LvUp()
    {
        ushort lv = 0;
        if (mSkillLevel.TryGetValue(LearningId, out lv))
        {
            mSkillLevel[LearningId] = (ushort)(lv + 1);
        }
        else mSkillLevel.Add(LearningId, 1);

        SingleObj<BoomValueMgr>.Inst.OnBoomValueChange(BoomValueType.BVT_College, 0);
    }



    public ushort GetSkillLevel(uint id)
    {
        ushort lv = 0;
        mSkillLevel.TryGetValue(id, out lv);
        return lv;
    }

    /// <summary>
    /// Scans upward from level+1 for the first level that unlocks any skill, and returns all skills
    /// unlocking there. The scan stops at maxLv even if nothing was found. For example, level 3
    /// with unlocks only at 5 finds nothing at 4, then returns the level-5 skills.
    /// </summary>
    public List<CLGSkillConfig> GetNextSkills(ushort level, ushort maxLv)
    {
        ushort l = level;
        List<CLGSkillConfig> list = new List<CLGSkillConfig>();

        while (list.Count < 1)
        {
            ++l;

            foreach (var item in mSkillList.Values)
            {
                if (item.wUnlcokLv == l) list.Add(item);
            }
            if (l >= maxLv) break;
        }
        return list;
    }

    void GetUnlockLvSkills(ushort level)
    {

    }

    public void UpdateSkillForm()
    {
        if (CollegeForm.Instance != null)
            CollegeForm.Instance.OnSkillUpdate();

    }

    public CLGSkillConfig GetSkillConfig(uint id)
    {
        CLGSkillConfig config = null;
        mSkillList.TryGetValue(id, out config);
        return config;
    }

    public string GetSkillConfigName(uint id)
    {
        CLGSkillConfig config = null;
        mSkillList.TryGetValue(id, out config);
        // Skill names are stored as UTF-8 bytes; an unknown ID gives null.
        if (config != null) return StringUtility.UTF8BytesToString(config.szName);
        return null;
    }

    public List<CLGSkillConfig> GetSkillsByType(BUILDING_ABSKILL_DEF type)
    {
        List<CLGSkillConfig> list = new List<CLGSkillConfig>();
        foreach (CLGSkillConfig item in mSkillList.Values)
        {
            if (item.wType == (ushort)type) list.Add(item);
        }
        return list;
    }

    /// <summary>
    /// Levels below 1 are read as 1, so a skill at level 0 gets its first upgrade row.
    /// </summary>
    public CLGSkillUpConfig GetSkillUpConfig(uint id, ushort level)
    {
        if (level < 1) level = 1;
        foreach (CLGSkillUpConfig item in mSkillUpList)
        {
            if (item.dwID == id && item.wLevel == level) return item;
        }
        return null;
    }

    //军团人数：+x
    public uint GetCanAddArmyTeamNumSkill()
    {
        // For each military skill, walks its upgrade rows above the current level until a level
        // has no row. Returns the first skill ID whose coming rows include an army team size
        // effect, or 0 when none do.
        List<CLGSkillConfig> skillList = GetSkillsByType(BUILDING_ABSKILL_DEF.ABSKILL_TYPE_MILITARY);
        foreach (CLGSkillConfig item in skillList)
        {
            ushort lv = GetSkillLevel(item.dwID);
            while (true)
            {
                CLGSkillUpConfig upConfig = GetSkillUpConfig(item.dwID, ++lv);
                if (upConfig == null) break;
                for (int i = 0; i < upConfig.wEffectNum; ++i)
                {
                    SkillEffectConfig effect = upConfig.astEffectList[i];
                    if (effect.wKey == (ushort)ABSKILL_FUNC_DEF.ABSKILL_FUNC_ARMY_TEAM_NUM)
                    {
                        return item.dwID;
                    }
                }
            }
        }
        return 0;
    }

    public float GetCollegeRate(ABSKILL_FUNC_DEF buildType)
    {
        ABSKILL_FUNC_DEF type = buildType;
        uint fRatio = 0; //万分比
        // Adds up dwValue of every matching effect in each learned skill's current-level row.
        // Skills with no row for their level are skipped, and the total is returned as a float
        // without scaling.
        foreach (uint id in SingleObj<CollegeMgr>.Inst.SkillLevels.Keys)
        {
            CLGSkillUpConfig config = SingleObj<CollegeMgr>.Inst.GetSkillUpConfig(id, SingleObj<CollegeMgr>.Inst.SkillLevels[id]);
            if (config == null)
            {
                continue;
            }
            for (int i = 0; i < config.wEffectNum; ++i)
            {
                if (config.astEffectList[i].wKey == (ushort)type)
                {
                    fRatio += config.astEffectList[i].dwValue;
                }
            }
        }
        return fRatio;
    }

    public void GetArmyTeamPlus(out int value, out int rateEx)
    {
        value = 0;
        rateEx = 0;
        ABSKILL_FUNC_DEF type = ABSKILL_FUNC_DEF.ABSKILL_FUNC_ARMY_PLUS;
        foreach (uint id in SingleObj<CollegeMgr>.Inst.SkillLevels.Keys)
        {
            CLGSkillUpConfig config = SingleObj<CollegeMgr>.Inst.GetSkillUpConfig(id, SingleObj<CollegeMgr>.Inst.SkillLevels[id]);
            if (config == null)
            {
                continue;
            }
            for (int i = 0; i < config.wEffectNum; ++i)
            {
                if (config.astEffectList[i].wKey == (ushort)type)
                {
                    // wKeyType 0 adds to rateEx and 1 adds to value; other key types are ignored.
                    if (0 == config.astEffectList[i].wKeyType)
                        rateEx += (int)config.astEffectList[i].dwValue;
                    else if (1 == config.astEffectList[i].wKeyType)
                        value += (int)config.astEffectList[i].dwValue;
                }
            }
        }
    }
}
