/*
 * Converts raw passive-skill rows from RESINFO into wrapped per-level records, grouped by skill
 * id. PassiveSkillTableCrypto.CopyFrom walks the row array and hands each
 * LevelPassiveSkillDataCrypto a start index. That object takes the contiguous run of rows sharing
 * the start row's iSkillID and returns the index where the next run begins. Each row becomes one
 * PassiveSkillDataCrypto, which stores its numeric fields through IntSimpleCryptoWrapper objects
 * and copies the bullet block into its own ResBulletDataCrypto. All levels of one skill must
 * therefore sit next to each other in the source array.
 */
using UnityEngine;
using System.Collections.Generic;
using RESINFO;
using ETowerSkillType = PkgCS.ResETowerSkillType;

//被动技能数据类
[System.Serializable]
public class PassiveSkillDataCrypto : DetailSkillDataCrypto
{
    /// <summary>
    /// Each scalar is kept in its own wrapper and read or written only through the matching
    /// property, so every access goes through the wrapper's Value.
    /// </summary>
    private IntSimpleCryptoWrapper _skillType = new IntSimpleCryptoWrapper();
    private IntSimpleCryptoWrapper _probability = new IntSimpleCryptoWrapper();
    private IntSimpleCryptoWrapper _critRatio = new IntSimpleCryptoWrapper();
    private IntSimpleCryptoWrapper _BuffID = new IntSimpleCryptoWrapper();
    private IntSimpleCryptoWrapper _statusIndex = new IntSimpleCryptoWrapper();
    private IntSimpleCryptoWrapper _hpDamage = new IntSimpleCryptoWrapper();
    private IntSimpleCryptoWrapper _hpPercentDamage = new IntSimpleCryptoWrapper();
    private IntSimpleCryptoWrapper _mpDamage = new IntSimpleCryptoWrapper();
    private IntSimpleCryptoWrapper _time = new IntSimpleCryptoWrapper();
    private IntSimpleCryptoWrapper _speedFactor = new IntSimpleCryptoWrapper();
    private IntSimpleCryptoWrapper _defenceFactor = new IntSimpleCryptoWrapper();

    /// <summary>
    /// All six slots are created in the constructor, so CopyFrom and ExtraParam never meet a null
    /// entry.
    /// </summary>
    private readonly IntSimpleCryptoWrapper[] _extraParams = new IntSimpleCryptoWrapper[6];
    public readonly ResBulletDataCrypto bullet = new ResBulletDataCrypto();

    public PassiveSkillDataCrypto()
    {
        for (int i = 0; i < 6; i++)
        {
            _extraParams[i] = new IntSimpleCryptoWrapper();
        }
    }

    public ETowerSkillType skillType
    {
        get { return (ETowerSkillType)_skillType.Value; }
        set { _skillType.Value = (int)value; }
    }

    public int probability
    {
        get { return _probability.Value; }
        set { _probability.Value = value; }
    }

    public int critRatio
    {
        get { return _critRatio.Value; }
        set { _critRatio.Value = value; }
    }

    /// <summary>
    /// The unsigned id is cast to int for storage and cast back to uint when read.
    /// </summary>
    public uint BuffID
    {
        get { return (uint)_BuffID.Value; }
        set { _BuffID.Value = (int)value; }
    }

    public int statusIndex
    {
        get { return _statusIndex.Value; }
        set { _statusIndex.Value = value; }
    }

    public int hpDamage
    {
        get { return _hpDamage.Value; }
        set { _hpDamage.Value = value; }
    }

    public int hpPercentDamage
    {
        get { return _hpPercentDamage.Value; }
        set { _hpPercentDamage.Value = value; }
    }

    public int mpDamage
    {
        get { return _mpDamage.Value; }
        set { _mpDamage.Value = value; }
    }

    public int time
    {
        get { return _time.Value; }
        set { _time.Value = value; }
    }

    public int speedFactor
    {
        get { return _speedFactor.Value; }
        set { _speedFactor.Value = value; }
    }

    public int defenceFactor
    {
        get { return _defenceFactor.Value; }
        set { _defenceFactor.Value = value; }
    }

    /// <summary>
    /// Valid indexes are 0 to 5; any other index throws from the array access.
    /// </summary>
    public int ExtraParam(int idx)
    {
        return _extraParams[idx].Value;
    }

    public void CopyFrom(ResPassiveSkillData data)
    {
        // Sets the inherited flag directly rather than through the base CopyFrom: any nonzero
        // bValid gives true, zero gives false.
        IsValid = data.bValid != 0 ? true : false;
        skillType = (ETowerSkillType)data.dwSkillType;
        probability = data.iProbability;
        critRatio = data.iCritRatio;
        BuffID = data.dwBuffID;
        statusIndex = data.iStatusIndex;
        hpDamage = data.iHpDamage;
        hpPercentDamage = data.iHpPercentDamage;
        mpDamage = data.iMpDamage;
        time = data.iTime;
        speedFactor = data.iSpeedFactor;
        defenceFactor = data.iDefenceFactor;
        // Reads ExtParam[0] through ExtParam[5], so the source row must carry at least six extra
        // parameters.
        for (int i = 0; i < 6; i++)
        {
            _extraParams[i].Value = data.ExtParam[i];
        }

        bullet.CopyFrom(data.stBullet);
    }
}

//被动技能等级表
[System.Serializable]
public class LevelPassiveSkillDataCrypto
{
    private IntSimpleCryptoWrapper _skillId = new IntSimpleCryptoWrapper();

    public int skillId
    {
        get { return _skillId.Value; }
        set { _skillId.Value = value; }
    }

    /// <summary>
    /// Requires startIdx &lt; skillData.Length, because the start row is read before the loop.
    /// Returns the index of the first row with a different id, or Length if the run reaches the
    /// end. Example: ids [7,7,7,9,9] from 0 copies rows 0 to 2 as levels 1 to 3 and returns 3.
    /// </summary>
    public int CopyFrom(ResPassiveSkillData[] skillData, int startIdx)
    {
        skillId = skillData[startIdx].iSkillID;
        // A fresh list is created on each call, so calling again on the same object drops the
        // levels copied earlier.
        data = new List<PassiveSkillDataCrypto>();
        for (var i = startIdx; i < skillData.Length; ++i)
        {
            if (skillData[i].iSkillID != skillId)
            {
                return i;
            }
            PassiveSkillDataCrypto perData = new PassiveSkillDataCrypto();
            perData.CopyFrom(skillData[i]);
            data.Add(perData);
        }

        return skillData.Length;
    }

    public List<PassiveSkillDataCrypto> data;
}

//被动技能数据表
[System.Serializable]
public class PassiveSkillTableCrypto
{
    /// <summary>
    /// Entries follow the order in which runs appear in the source. An id split into two separate
    /// runs yields two entries.
    /// </summary>
    public List<LevelPassiveSkillDataCrypto> dataTable = new List<LevelPassiveSkillDataCrypto>();

    public void CopyFrom(RESINFO.ResPassiveSkillData[] skillData)
    {
        // The list is cleared rather than replaced, so any code holding this list sees it emptied
        // and refilled.
        dataTable.Clear();
        int length = skillData.Length;
        int i = 0;
        while (i < length)
        {
            TCryptoSeed.Update();
            LevelPassiveSkillDataCrypto levelData = new LevelPassiveSkillDataCrypto();
            // The start row always matches its own id, so each call advances i by at least one and
            // the loop ends. For ids [7,7,9], i goes 0 → 2 → 3.
            i = levelData.CopyFrom(skillData, i);
            dataTable.Add(levelData);
        }
    }
}
