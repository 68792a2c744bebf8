/*
 * Loads the Anabasis config tables once, when the singleton is built, and answers lookups against
 * them. The constructor reads four binary tables through ResDataModule. The step table stays a
 * flat list, while the buff, global and award rows are indexed by their id or type field. Step
 * lookups scan that list for one id and difficulty and return a fresh dictionary keyed by step,
 * and the box lookup narrows that result to award type 1. The other getters are single dictionary
 * reads that give null, zero or empty values when the key is missing.
 */
using UnityEngine;
using Assets.Scripts.Common;
using Assets.Scripts.Framework.ResDataModule;
using RESINFO;
using PkgCS;
using System.Collections.Generic;

public class AnabasisMgr : SingleObj<AnabasisMgr>
{
    List<AnabasisConfig> mConfigList = null;
    Dictionary<uint, AnabasisBuffConfig> mBuffConfigList = null;

    public List<AnabasisBuff> BuffInfoList = new List<AnabasisBuff>();
    public Dictionary<ulong, int> TowerHpList = new Dictionary<ulong, int>();
    public Dictionary<ushort, AnabasisGlobalConfig> GlobalConfigList = new Dictionary<ushort, AnabasisGlobalConfig>();
    public Dictionary<uint, AnabasisAwardConfig> AwardConfig = new Dictionary<uint, AnabasisAwardConfig>();

    //巴别塔宝箱激活步数
    public byte BoxActiveStep = 0;

    public AnabasisMgr()
    {
        BoxActiveStep = 0;

        // configs
        var configs = Singleton<ResDataModule>.Instance().GetTdrData<AnabasisConfig>("AnabasisConfig.bin", null);
        // The step table stays a list because lookups match on id, difficulty and step together
        // rather than on one key.
        mConfigList = new List<AnabasisConfig>(configs);

        mBuffConfigList = new Dictionary<uint, AnabasisBuffConfig>();
        var buffconfigs = Singleton<ResDataModule>.Instance().GetTdrData<AnabasisBuffConfig>("AnabasisBuffConfig.bin", null);
        foreach (var item in buffconfigs)
        {
            // Dictionary.Add throws on a repeated key, so each buff dwId must appear only once;
            // the same holds for the global wType and the award dwId below.
            mBuffConfigList.Add(item.dwId, item);
        }

        //巴别塔全局配置表
        var globalconfig = Singleton<ResDataModule>.Instance().GetTdrData<AnabasisGlobalConfig>("AnabasisGlobalConfig.bin", null);
        foreach (var item in globalconfig)
        {
            GlobalConfigList.Add(item.wType, item);
        }

        var awardconfig = Singleton<ResDataModule>.Instance().GetTdrData<AnabasisAwardConfig>("AnabasisAwardConfig.bin", null);
        foreach (var item in awardconfig)
        {
            AwardConfig.Add(item.dwId, item);
        }
    }

    //获取难度表配置
    public Dictionary<ushort, AnabasisConfig> GetAnabasisConfig(uint index, byte diff)
    {
        Dictionary<ushort, AnabasisConfig> dic = new Dictionary<ushort, AnabasisConfig>();
        foreach (var item in mConfigList)
        {
            // Example: index 3 and diff 1 keep only rows with dwId 3 and wType 1; if two of those
            // share wStepId 5, the later row replaces the earlier one.
            if (item.dwId == index && item.wType == diff)
            {
                if (dic.ContainsKey(item.wStepId))
                    dic[item.wStepId] = item;
                else
                    dic.Add(item.wStepId, item);
            }
        }

        // Returns an empty dictionary when nothing matches; every call builds a new one by
        // scanning the whole list.
        return dic;
    }

    //宝箱类型唯一
    public Dictionary<ushort, AnabasisConfig> GetStepBox(uint index, byte diff)
    {
        Dictionary<ushort, AnabasisConfig> dic = new Dictionary<ushort, AnabasisConfig>();
        foreach (var item in GetAnabasisConfig(index, diff).Values)
        {
            if (item.dwAwardType == 1)
            {
                if (dic.ContainsKey(item.wStepId))
                    dic[item.wStepId] = item;
                else
                    dic.Add(item.wStepId, item);
            }
        }

        return dic;
    }


    //buff配置表
    public AnabasisBuffConfig GetAnabasisBuff(uint index)
    {
        AnabasisBuffConfig ret = null;

        // TryGetValue leaves ret null for an unknown id, so callers receive null.
        mBuffConfigList.TryGetValue(index, out ret);

        return ret;
    }

    /// <summary>
    /// An unknown id leaves sIcon empty and cost zero; a known id with a cost type other than 1 or 2
    /// sets cost but leaves sIcon empty.
    /// </summary>
    public void GetBoxCostIcon(uint id, out string sIcon, out uint cost)
    {
        sIcon = string.Empty;
        cost = 0;
        AnabasisAwardConfig config = null;
        if (AwardConfig.TryGetValue(id, out config))
        {
            cost = config.dwCost;

            if (config.wCostType == (int)EM_CURRENCY_TYPE.CURRENCY_GOLD)
                sIcon = "interface_054";
            else if (config.wCostType == (int)EM_CURRENCY_TYPE.CURRENCY_DIAMOND)
                sIcon = "interface_053";
        }
    }

    //获取开放难度
    public ushort GetUnlockLv(EXPEDITION_DIFFICULTY_DEF diff)
    {
        ushort ret = 0;
        AnabasisGlobalConfig config = null;
        // The difficulty enum is cast to ushort and matched against the global table's wType; a
        // difficulty with no row returns 0.
        if (GlobalConfigList.TryGetValue((ushort)diff, out config))
        {
            ret = config.wLevel;
        }

        return ret;
    }
}
